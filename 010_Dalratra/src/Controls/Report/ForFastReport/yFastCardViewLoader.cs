/*
 * Builds a report definition and a matching DataSet for a FastPreview, from either a given
 * DataTable or an XtrForm's controls and values, and loads both into the preview. ReLoad creates a
 * fresh yFastClass holding a centred title text object. GetDataSource then collects tables in
 * FRTools.GridsData, puts them in one DataSet and registers each one through CreateDataTable. The
 * serialized definition and the DataSet go to LoadSpecifiedTemplate, then PrepareReport. The
 * object overloads set MyView.TempToLoad from a stream or byte array before reloading and clear it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dalratra.Classes.Database;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class yFastCardViewLoader
    {
        FastPreview MyView;
        DataTable SubData;
        /// <summary>
        /// Replaced on every ReLoad and mirrored into yFastStatics.LastLoadedClass.
        /// </summary>
        public yFastClass reportDefinition;
        FastReportTools MyTools;
        Dalratra.Controls.Forms.XtrForm MyForm;

        /// <summary>
        /// Describes a table as a TableDataSource category with one Column child per DataColumn and
        /// appends it to ExtraDataSources, creating the definition and list when they are absent.
        /// </summary>
        private void CreateDataTable(DataTable _dt)
        {
            if (_dt == null) return;
            yFastCategory y1ds = new yFastCategory(FastObjectType.TableDataSource);
            y1ds.Name = _dt.TableName;
            foreach (DataColumn DCol in _dt.Columns)
            {
                yFastCategory y2ds = new yFastCategory(FastObjectType.Column);
                y2ds.Name = DCol.ColumnName;
                // Every column is declared as String, whatever the DataColumn's own type is.
                y2ds[FastColumn.DataType] = FastDataType.String;
                y1ds.AddControl(y2ds);
            }
            if (reportDefinition == null)
            {
                yFastStatics.LastLoadedClass = reportDefinition = new yFastClass();
                if (_dt == null) return;
            }
            if (reportDefinition.ExtraDataSources == null) reportDefinition.ExtraDataSources = new List<yFastCategory>();
            reportDefinition.ExtraDataSources.Add(y1ds);
        }
        /// <summary>
        /// Table mode: MyForm stays null, so GetDataSource skips the form branch and only adds this
        /// table.
        /// </summary>
        public yFastCardViewLoader(DataTable Db, FastPreview _fv) 
        { 
            SubData = null; 
            reportDefinition = null; 
            MyTools = null; 
            MyForm = null;
            SubData = Db; 
            MyView = _fv; 
        }

        /// <summary>
        /// Form mode: the data comes from the form's controls and its argument values.
        /// </summary>
        public yFastCardViewLoader(Dalratra.Controls.Forms.XtrForm _frm, FastPreview _fv)
        {
            SubData = null;
            reportDefinition = null;
            MyTools = null;
            MyForm = null;
            MyView = _fv;
            MyForm = _frm;
        }

        /// <summary>
        /// Created on first use and then kept, so GridsData belongs to this one instance across
        /// calls.
        /// </summary>
        private FastReportTools FRTools { get { if (MyTools == null) MyTools = new FastReportTools(); return MyTools; } }

        /// <summary>
        /// Doubles single quotes for use inside a SQL string literal, for example O'Neil becomes
        /// O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private int FormGetTable()
        {
            // Returns 0 for any form that is not a DataForm, which turns off the Name lookup in
            // GetDataSource.
            if (MyForm is Dalratra.Forms.InheritsDalratra.DataForm) return ((Dalratra.Forms.InheritsDalratra.DataForm)MyForm).MyTable;
            else return 0;
        }
        public DataSet GetDataSource()
        {
            DataSet DsResult = new DataSet();
            // Cleared so that tables from an earlier call are not added again.
            FRTools.GridsData = null;
            if (MyForm != null)
            {
                DataTable SourceData = FRTools.GetTableFromControls(MyForm);
                foreach (DataColumn Dc1 in SourceData.Columns)
                {
                    yFastCategory ycc2 = new yFastCategory(FastObjectType.Column);
                    ycc2.Name = Dc1.ColumnName;
                    ycc2[FastColumn.DataType] = FastDataType.String;
                    // reportDefinition must already exist here; ReLoad creates it before calling
                    // this method.
                    reportDefinition.AddValue(FastCategoryObject.TableDataSource, ycc2);
                }
                // One-row table of form arguments; each column added later is filled in on row 0.
                DataTable withArgumants = new DataTable();
                withArgumants.TableName = MyForm.Term("Arguments");
                DataColumn DcForArg = new DataColumn(MyForm.Term("Value"), typeof(System.String));
                withArgumants.Columns.Add(DcForArg);
                // Creates row 0 with only the first column set, from a Setting lookup keyed on the
                // current user.
                withArgumants.Rows.Add(Dalratra.Classes.Functions.GetString("AppName='" + EscapeSqlText(Dalratra.Classes.Statics.CurrentUser) + "'", DataAccessingType.Setting));
                DcForArg = new DataColumn(MyForm.Term("Name"), typeof(System.String));
                withArgumants.Columns.Add(DcForArg);
                if (!Dalratra.Classes.Functions.NoText(MyForm.CurrentGuide))
                {
                    int X1 = FormGetTable();
                    // Name is filled only when the form has a current guide and FormGetTable
                    // returns a positive number.
                    if (X1 > 0)
                    {
                        withArgumants.Rows[0][DcForArg] = Dalratra.Classes.Functions.GetString("ID='" + EscapeSqlText(MyForm.CurrentGuide) + "',grd=" + X1.ToString() + ".", DataAccessingType.Scalar);
                    }
                }
                DcForArg = new DataColumn(MyForm.Term("image"), typeof(System.String));
                withArgumants.Columns.Add(DcForArg);
                withArgumants.Rows[0][DcForArg] = DatabaseProperties.GeneralProperties.GetText("UserImageFolder");
                DcForArg = new DataColumn(MyForm.Term("sub"), typeof(System.String));
                withArgumants.Columns.Add(DcForArg);
                withArgumants.Rows[0][DcForArg] = DatabaseProperties.GeneralProperties.GetText("ProgramImagesFolder");
                if (MyForm.OtherValues != null && MyForm.OtherValues.Count > 0)
                {
                    foreach (ThreeStringsAndType rs in MyForm.OtherValues)
                    {
                        DcForArg = new DataColumn(MyForm.Term(rs.Value1), typeof(System.String));
                        withArgumants.Columns.Add(DcForArg);
                        if (withArgumants.Rows.Count == 0) withArgumants.Rows.Add(withArgumants.NewRow());
                        object Xy = null;
                        // A full select statement runs as it stands. Otherwise, with no key column
                        // in Value3, the statement is filtered by ID on the current guide, and
                        // with one it is filtered on that column.
                        if (Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.IsSelectStatement(rs.Value2)) Xy = Dalratra.Classes.Functions.GetObject(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(rs.Value2, MyForm), DataAccessingType.Scalar);
                        else
                            if (Dalratra.Classes.Functions.NoText(rs.Value3))
                        {
                            if (!Dalratra.Classes.Functions.NoText(MyForm.CurrentGuide)) Xy = Dalratra.Classes.Functions.GetObject(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(rs.Value2 + " where ID='" + EscapeSqlText(MyForm.CurrentGuide) + "'", MyForm), DataAccessingType.Scalar);
                        }
                        else
                        {
                            Xy = Dalratra.Classes.Functions.GetObject(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(rs.Value2 + " where " + rs.Value3 + "=@V_?V@", MyForm), DataAccessingType.Scalar);
                        }
                        // Xy stays null when the statement is not a select, Value3 is empty and
                        // the form has no current guide.
                        withArgumants.Rows[0][DcForArg] = Xy;
                    }
                }
                if (FRTools.GridsData == null) FRTools.GridsData = new List<DataTable>();
                FRTools.GridsData.Add(withArgumants);
                // Added to the DataSet directly rather than through GridsData, so its columns are
                // registered above and not through CreateDataTable.
                SourceData.TableName = Dalratra.Classes.ProgramLanguage.MainTerm("Sub");
                DsResult.Tables.Add(SourceData);
            }
            if (SubData != null)
            {
                if (FRTools.GridsData == null) FRTools.GridsData = new List<DataTable>();
                // A DataTable can belong to only one DataSet, so a table that already has one is
                // copied before it is added.
                FRTools.GridsData.Add(SubData.DataSet != null ? SubData.Copy() : SubData);
            }
            if (FRTools.GridsData != null)
            {
                foreach (DataTable INTables in FRTools.GridsData)
                {
                    try
                    {
                        // Add throws for a duplicate name or a table owned by another DataSet.
                        // Such a table is skipped and, because Add runs first, it is also not
                        // registered.
                        DsResult.Tables.Add(INTables);
                        CreateDataTable(INTables);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return DsResult;
        }

        public void ReLoad(string Lcc)
        {
            // Starts a new definition each time, so nothing from the previous load carries over.
            yFastStatics.LastLoadedClass = reportDefinition = new yFastClass();
            yFastControl yc = new yFastControl(FastControlObject.TextObject);
            yc.Name = "wingTXT";
            if (MyForm == null) yc.Text = Dalratra.Classes.ProgramLanguage.Term("MyWindow"); else yc.Text = MyForm.Text;
            yc.Size = new FastRectangle(50, 50, 30, 500);
            yc.VertAlign = FastVertAlign.Center;
            yc.HorzAlign = FastHorzAlign.Center;
            // The title shows the form's caption, or the MyWindow term when there is no form.
            reportDefinition.AddValue(FastCategoryObject.DataBand, yc);
            if (SubData != null)
            {
                // Points the data band at SubData's table, so that it matches the table name used
                // in the DataSet.
                if (reportDefinition.ReportDataBand[FastStaticDescription.name] != SubData.TableName) reportDefinition.ReportDataBand[FastStaticDescription.name] = SubData.TableName;
            }
            // Must come after the definition is created, because the form branch writes its
            // columns into it.
            DataSet ds = GetDataSource();
            string infoa = reportDefinition.ToString();
            MyView.LoadSpecifiedTemplate(infoa, ds, false);
            MyView.PrepareReport();
            // Clearing this means a template set for this load is not reused by a later one.
            MyView.TempToLoad = null;
        }
        public void ReLoad(Object BtLst)
        {
            // Other argument types leave TempToLoad unchanged.
            if (BtLst is Stream) { MyView.TempToLoad = (Stream)BtLst; }
            else if (BtLst is byte[])
            {
                spFilesTools sfl = new spFilesTools();
                MyView.TempToLoad = sfl.GetStreamFromBytes((byte[])BtLst);
            }
            // The "" argument is a string, so this calls the string overload and not this method
            // itself.
            ReLoad("");
            MyView.TempToLoad = null;
        }

        public void ReloadTemplate(Object BtLst)
        {
            // Unlike ReLoad(object), only byte arrays are accepted here; a Stream is ignored.
            if (BtLst is byte[])
            {
                spFilesTools sfl = new spFilesTools();
                MyView.TempToLoad = sfl.GetStreamFromBytes((byte[])BtLst);
            }
            ReLoad("");
            MyView.TempToLoad = null;
            // Refreshes the preview after the template has been cleared again.
            MyView.Refresh();
        }
    }
}
