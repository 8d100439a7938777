/*
 * Locks rows of a data-entry grid after each data load when a per-row condition holds. The
 * constructor stores the form, grid and condition, gives the grid a default key field when none is
 * set, and subscribes to the grid's DataLoaded event. On each load, the condition is turned into a
 * statement for every row. A statement that is not a SELECT is wrapped in a COUNT query on the
 * grid's save table, filtered by that row's key, and rows whose result reads as true are made
 * read-only.
 */
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Classes
{
    using System.Data;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;
    using Dalratra.Forms.DataEntry.Custumize.Tools;
    using Dalratra.Forms.InheritsXtra;

    public class TableRowLockConditionClass
    {
        private DataForm form;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid grid;
        private Strings4AndInt2 statementInfo;
        private string condition;

        public TableRowLockConditionClass(DataForm _Frm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _Tv, string _cnd)
        {
            this.statementInfo = default(Strings4AndInt2);
            this.form = _Frm;
            this.grid = _Tv;
            this.condition = _cnd;
            if (Functions.NoText(this.grid.RecordGuideField))
            {
                this.grid.RecordGuideField = "ID";
                // The show statement is rebuilt after the key field changes, because the handler
                // reads each loaded row's key by this field name.
                this.grid.ShowStatement = XtrGridTools.GetShowStatement(this.grid);
            }
            this.grid.DataLoaded += new TableDataLoadedEventHandler(this.OnGridDataLoaded);
        }

        private void OnGridDataLoaded(XtrEnterDataGrid c, DataTable e)
        {
            string statement = "";
            int num = 0;
            // An empty table gives num2 = -1, so the loop body never runs.
            int num2 = e.Rows.Count - 1;
            for (int i = num; i <= num2; i++)
            {
                statement = StatementsTools.GetStatement(this.form, this.condition, i, 0, this.grid, this.statementInfo);
                if (!StatementsTools.IsSelectStatement(statement))
                {
                    // For example, key 7 and condition "Qty>0" give: SELECT COUNT(*) FROM T WHERE
                    // ID=7 AND (Qty>0).
                    statement = "SELECT COUNT(*) FROM " + this.grid.SaveinTable + " WHERE " + this.grid.RecordGuideField + "=" + Functions.CString(e.Rows[i][this.grid.RecordGuideField]) + " AND (" + statement + ")";
                }
                if (Functions.GetBoolean(statement, 0))
                {
                    XtrGridTools.SetReadOnly(this.grid, i);
                }
            }
        }
    }
}
