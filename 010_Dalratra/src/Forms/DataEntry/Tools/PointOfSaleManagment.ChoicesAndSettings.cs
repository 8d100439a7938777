/*
 * Builds the sale and extra option lists, restores and saves per-record settings, writes grid row
 * values and guards changes of the stored type for the record identified by CurrentGuide. Every
 * query and statement here is assembled by joining StringPool entries around CurrentGuide, so that
 * field is the shared key that ties loading, saving and refreshing together. Datatable_Load reads
 * the header and body font settings and loads the tree. A cell value change or context change on
 * the grid runs CompaniesComputing, which saves those settings back, issues one statement per grid
 * row and then refreshes through CommptInfo and DatabaseValues.CheckBillType. UncheckAllStores and
 * UncheckNode clear the category tree recursively.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
	public partial class PointOfSaleManagment : FormDataEntryDalratra
	{
        /// <summary>
        /// 初始化选项列表
        /// </summary>
        private void InitDates()
        {
            // SaleOptions gets 34 single choices and two AddChoices calls, and the third argument
            // is true on only the first five single choices. Each text comes from StringPool by
            // index, so changing an index changes the text shown and not the code path.
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(21854), StringLookup.StringPool.GetString2(25644), true);
            // Here, as on several later lines, the same pool entry is passed as both the first and
            // second argument.
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22378), StringLookup.StringPool.GetString2(22378), true);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(26228), StringLookup.StringPool.GetString2(61626), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(27558), StringLookup.StringPool.GetString2(61658), true);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(26258), StringLookup.StringPool.GetString2(26258), true);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22354), StringLookup.StringPool.GetString2(61682), true);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(30260), StringLookup.StringPool.GetString2(61904), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(61930), StringLookup.StringPool.GetString2(61952), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(21970), StringLookup.StringPool.GetString2(79260), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22044), StringLookup.StringPool.GetString2(79292), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22000), StringLookup.StringPool.GetString2(79324), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22074), StringLookup.StringPool.GetString2(79350), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22024), StringLookup.StringPool.GetString2(69944), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(22098), StringLookup.StringPool.GetString2(79376), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(29916), StringLookup.StringPool.GetString2(31742), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(12624), StringLookup.StringPool.GetString2(12624), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(21882), StringLookup.StringPool.GetString2(25866), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(11838), StringLookup.StringPool.GetString2(79440), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(30344), StringLookup.StringPool.GetString2(79472), false);
            // AddChoices takes a single pool entry, unlike the two-argument AddChoice calls around
            // it.
            SaleOptions.AddChoices(StringLookup.StringPool.GetString2(79488));
            SaleOptions.AddChoices(StringLookup.StringPool.GetString2(52264));
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(61854), StringLookup.StringPool.GetString2(61878), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(29954), StringLookup.StringPool.GetString2(61816), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(11760), StringLookup.StringPool.GetString2(60344), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(30010), StringLookup.StringPool.GetString2(60188), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(30060), StringLookup.StringPool.GetString2(60032), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(30110), StringLookup.StringPool.GetString2(59876), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(30160), StringLookup.StringPool.GetString2(59720), false);
            // The handler is subscribed after 26 single choices have been added and before the
            // last eight.
            SaleOptions.ItemChecked += new ItemCheckedEventHandler(SaleOptions_ItemChecked);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(61976), StringLookup.StringPool.GetString2(61976), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(62002), StringLookup.StringPool.GetString2(62002), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(62028), StringLookup.StringPool.GetString2(62028), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(62054), StringLookup.StringPool.GetString2(62054), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(62080), StringLookup.StringPool.GetString2(62080), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(27494), StringLookup.StringPool.GetString2(79648), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(79680), StringLookup.StringPool.GetString2(79708), false);
            SaleOptions.AddChoice(StringLookup.StringPool.GetString2(62152), StringLookup.StringPool.GetString2(62152), false);
            // ExtraOptions gets 29 choices, and the third argument is true on seven of them.
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(22118), StringLookup.StringPool.GetString2(1201620), true);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(24018), StringLookup.StringPool.GetString2(1201652), true);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(23154), StringLookup.StringPool.GetString2(62210), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(23496), StringLookup.StringPool.GetString2(62902), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(23532), StringLookup.StringPool.GetString2(62978), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(24890), StringLookup.StringPool.GetString2(80250), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(24930), StringLookup.StringPool.GetString2(80296), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(24128), StringLookup.StringPool.GetString2(1201698), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(80436), StringLookup.StringPool.GetString2(63200), true);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(80618), StringLookup.StringPool.GetString2(63264), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(22876), StringLookup.StringPool.GetString2(1201760), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(82904), StringLookup.StringPool.GetString2(63342), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(80588), StringLookup.StringPool.GetString2(63118), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(62296), StringLookup.StringPool.GetString2(63152), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(22148), StringLookup.StringPool.GetString2(1201800), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(23920), StringLookup.StringPool.GetString2(1201850), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(24972), StringLookup.StringPool.GetString2(63316), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(63086), StringLookup.StringPool.GetString2(1201896), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(25656), StringLookup.StringPool.GetString2(1014486), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(25910), StringLookup.StringPool.GetString2(1201932), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(22656), StringLookup.StringPool.GetString2(767052), true);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(46470), StringLookup.StringPool.GetString2(1202058), true);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(29650), StringLookup.StringPool.GetString2(1202112), true);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(22180), StringLookup.StringPool.GetString2(1583444), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(22594), StringLookup.StringPool.GetString2(1583500), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(63454), StringLookup.StringPool.GetString2(1583562), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(26126), StringLookup.StringPool.GetString2(1583608), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(63648), StringLookup.StringPool.GetString2(1583708), false);
            ExtraOptions.AddChoice(StringLookup.StringPool.GetString2(24760), StringLookup.StringPool.GetString2(1202180), true);
            // The handler subscribed here has an empty body, so checking an extra option runs no
            // code in this class.
            ExtraOptions.ItemChecked += new ItemCheckedEventHandler(ExtraOptions_ItemChecked);
        }

        private void ExtraOptions_ItemChecked(object c, ItemCheckedEventArgs e)
        {
        }

        /// <summary>
        /// 保持首项选中
        /// </summary>
        private void SaleOptions_ItemChecked(object c, ItemCheckedEventArgs e)
        {
            // Any check change on SaleOptions sets the item keyed by pool entry 21854 back to
            // checked. This is the same entry passed first to the first SaleOptions choice, so
            // that choice stays checked even when it is the item the user just unchecked.
            SaleOptions.Items[StringLookup.StringPool.GetString2(21854)].Checked = true;
        }

        /// <summary>
        /// 加载设置、界面按钮状态
        /// </summary>
        private void Datatable_Load(object c, EventArgs e)
        {
            // Both font option groups read their button state keyed by CurrentGuide, mirroring the
            // SaveData calls in CompaniesComputing.
            headerFontOptions.LoadButtonData(CurrentGuide);
            bodyFontOptions.LoadButtonData(CurrentGuide);
            ProductFields.Invoke(searchOne, true, ProductFields.Enabled);
            // The tree is loaded last, after the font buttons and the ProductFields call.
            LoadTreeData();
        }

        /// <summary>
        /// 单元格值更改时更新数据
        /// </summary>
        private void dataGrid_CellValueChanged(object c, EventArgs e)
        {
            // Every cell edit triggers the full save-and-refresh pass, including one statement per
            // grid row.
            CompaniesComputing();
        }

        /// <summary>
        /// 上下文改变时更新数据
        /// </summary>
        private void dataGrid_ContextChanged(object c, EventArgs e)
        {
            // Runs the same pass as a cell edit, so either event leaves the stored data matching
            // the grid.
            CompaniesComputing();
        }

        /// <summary>
        /// 保存设置并更新数据
        /// </summary>
        private void CompaniesComputing()
        {
            // A Serial lookup for CurrentGuide that returns a value below 1, including 0, triggers
            // InsertValues with 51 before anything is saved. Otherwise the insert is skipped.
            if (Functions.GetNumber(StringLookup.StringPool.GetString2(1928) + CurrentGuide + StringLookup.StringPool.GetString2(1378), DataAccessingType.Serial) < 1)
                Functions.InsertValues(51, StringLookup.StringPool.GetString2(437736), StringLookup.StringPool.GetString2(1378) + CurrentGuide + StringLookup.StringPool.GetString2(1378));

            // 保存控件状态
            headerFontOptions.SaveData(CurrentGuide);
            // Saves the same two groups, under the same key, that Datatable_Load reads.
            bodyFontOptions.SaveData(CurrentGuide);

            // 更新每行的值
            foreach (iGRow row in entryGrid.Rows)
                Functions.ExcuteThis(string.Concat(new string[] { StringLookup.StringPool.GetString2(260596), 
                        Functions.CString(Functions.CNumber(row.Cells[StringLookup.StringPool.GetString2(18104)].Value)), 
                    StringLookup.StringPool.GetString2(150032), row.Key, StringLookup.StringPool.GetString2(1378) }));

            // CommptInfo runs only after all row statements, and CheckBillType runs after it, so
            // both see the values just written.
            CommptInfo();
            DatabaseValues.CheckBillType(CurrentGuide);
        }

        /// <summary>
        /// 获得数据类型
        /// </summary>
        private int GetBillType(int selectItem)
        {
            // When CurrentGuide has no text, the requested type is returned at once without any
            // lookup.
            if (!Functions.NoText(CurrentGuide))
            {
                // 获得现在的数据类型
                int selectedIndex = (int) Functions.GetNumber(StringLookup.StringPool.GetString2(1583754) + CurrentGuide + StringLookup.StringPool.GetString2(1378), DataAccessingType.Number);
                // The switch is blocked only when exactly one of the two types is 11. For example,
                // stored 11 with request 3 is checked, while stored 3 with request 5 skips
                // straight to returning 5.
                if (IsSpecialBillType(selectItem) != IsSpecialBillType(selectedIndex))
                {
                    // For stored 11 and request 3, an Amount lookup above 0 shows the message and
                    // keeps 11. A result of 0 lets 3 through.
                    if (Functions.GetNumber(StringLookup.StringPool.GetString2(1583854) + CurrentGuide + StringLookup.StringPool.GetString2(1378), DataAccessingType.Amount) > 0)
                    {
                        // 提示数据不可切换
                        Functions.MsgBox(StringLookup.StringPool.GetString2(869552));
                        // Returning the stored index lets the caller keep the current type after
                        // the message has been shown.
                        return selectedIndex;
                    }
                }
            }
            // Reached when the guide is empty, when both types are on the same side of 11, or when
            // the Amount lookup is not above 0.
            return selectItem;
        }

        /// <summary>
        /// 数据类型是否为 11
        /// </summary>
        private bool IsSpecialBillType(int c)
        {
            // Returns true only for 11. Both 10 and 12 give false.
            int e = c;
            if (e != 11)
            {
            }
            else
                return true;
            return false;
        }

        /// <summary>
        /// 树状图列表展开
        /// </summary>
        private void xtraAnderControl1_ExpandClick(object c, EventArgs e)
        {
            // Only sets the expand flag. Nothing here loads or refreshes data.
            expandControl.IsExpand = true;
        }

        /// <summary>
        /// 取消选中树状图的所有节点
        /// </summary>
        private void UncheckAllStores()
        {
            // InCheck is set to true for the whole walk and set back to false only after every
            // root node has been processed.
            categoryTree.InCheck = true;
            // Only root nodes are visited here, and UncheckNode reaches the nodes under them.
            for (int i = 0; i < categoryTree.Nodes.Count; i++)
                UncheckNode(categoryTree.Nodes[i]);
            categoryTree.InCheck = false;
        }

        /// <summary>
        /// 取消选中节点及其子节点
        /// </summary>
        private void UncheckNode(TreeNode node)
        {
            // Each node is cleared before its children, depth first, so the recursion goes as deep
            // as the tree does.
            node.Checked = false;
            for (int i = 0; i < node.Nodes.Count; i++)
                UncheckNode(node.Nodes[i]);
        }

        /// <summary>
        /// 刷新信息
        /// </summary>
        private void CommptInfo()
        {
            // The statement built around CurrentGuide runs before any of the per-node calls.
            Functions.ExcuteThis(StringLookup.StringPool.GetString2(83136) + CurrentGuide + StringLookup.StringPool.GetString2(1378));
            // Every root node starts ExecuteNodeTree with an empty string as its second argument.
            for (int i = 0; i < categoryTree.Nodes.Count; i++)
                ExecuteNodeTree(categoryTree.Nodes[i], "");
            // The bills query is rebuilt only after the statement and the tree walk have run.
            DatabaseVoids.BuildNewBillsQry(CurrentGuide);
        }
	}
}
