/*
 * Lets a grid change the editor setup of a cell based on a key value in another column of the same
 * row. Callers register key conditions through AddKeyField, each linking a key column, a target
 * column, a value type, a card type and condition text. When the grid is double-clicked, the
 * conditions for the current column whose key matches that row's key-column value are looked up.
 * Each match is applied to the cell, and the column's Tag gets a matching column description.
 * AddKeyField must run before the double-clicks it is meant to affect.
 */
using System;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using System.Collections.Generic;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.Reports.Controls
{
    public class MultiTasksField
    {
        /// <summary>
        /// Grid whose events are handled and whose cells and columns are read and configured.
        /// </summary>
        private XtrEnterDataGrid myGridView;
        /// <summary>
        /// Every registered condition in insertion order; duplicates are kept.
        /// </summary>
        private List<ConditionInfo> ColInfos;
        /// <summary>
        /// Distinct key-column indices, one entry per column however many conditions use it.
        /// </summary>
        private List<int> tabInfos;
        /// <summary>
        /// Distinct target-column indices.
        /// </summary>
        private List<int> colInfos;

        /// <summary>
        /// Same as the full overload with empty condition text.
        /// </summary>
        public void AddKeyField(string _keyValue, string _colIx, string _mainIx, ValueType _vtp, ICardType _ctp)
        {
            AddKeyField(_keyValue, _colIx, _mainIx, _vtp, _ctp, "");
        }

        public void AddKeyField(string _keyValue, string _colIx, string _mainIx, ValueType _vtp, ICardType _ctp, string _cnd)
        {
            // Turns the column keys into column indices before registering.
            AddKeyField(_keyValue, myGridView.Cols[_colIx].Index, myGridView.Cols[_mainIx].Index, _vtp, _ctp, _cnd);
        }

        public void AddKeyField(string _keyValue, int _colIx, int _mainIx, ValueType _vtp, ICardType _ctp, string _cnd)
        {
            // IndexOf checks keep the index lists free of repeats, while ColInfos below still gets
            // one entry per call.
            if (tabInfos.IndexOf(_mainIx) < 0) tabInfos.Add(_mainIx);
            if (colInfos.IndexOf(_colIx) < 0) colInfos.Add(_colIx);
            ConditionInfo cnd = new ConditionInfo(_keyValue, "", _vtp, 0, _ctp);
            cnd.Index = _colIx;
            cnd.MainIndex = _mainIx;
            // Text01 later becomes StringParametr4 of the column description built in GetColInfo.
            cnd.Text01 = _cnd;
            ColInfos.Add(cnd);
        }

        public MultiTasksField(XtrEnterDataGrid _tv)
        {
            ColInfos = null;
            tabInfos = null;
            colInfos = null;
            myGridView = _tv;
            // Handlers are attached before the lists are created, which is fine because none can
            // fire inside the constructor.
            _tv.AfterCommitEdit += new iGAfterCommitEditEventHandler(OnAfterCommitEdit);
            _tv.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(OnEllipsisButtonClick);
            _tv.DoubleClick += new EventHandler(OnGridDoubleClick);
            ColInfos = new List<ConditionInfo>();
            tabInfos = new List<int>();
            colInfos = new List<int>();
        }

        void OnGridDoubleClick(object c, EventArgs e)
        {
            // Without a current cell there is no row or column to match, so the click is ignored.
            if (myGridView.CurCell == null) return;
            int row = myGridView.CurCell.Row.Index;
            int col = myGridView.CurCell.Col.Index;
            // Every returned condition has Index equal to col, so each one targets the clicked
            // cell.
            foreach (ConditionInfo i in GetCondition(row, col))
            {
                GridCellEditing.CellEditorHelper.ApplyCellCondition(myGridView.Cells[row, i.Index], i);
                // The Tag belongs to the whole column, so when several conditions match, the last
                // one's description is what stays there.
                myGridView.Cols[i.Index].Tag = GetColInfo(i);
            }
        }

        void OnEllipsisButtonClick(object c, iGEllipsisButtonClickEventArgs e)
        {
        }

        private void OnAfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
        }

        void ApplyCellValue(int c, int e)
        {
            if (ValidateColumn(e))
            {
                myGridView.SetBeforeCellEdit(c, e);
                XtrGridTools.SetCellValue(myGridView, c, e, true);
            }
        }

        XtrColInformations GetColInfo(ConditionInfo c)
        {
            XtrColInformations GetColInfo_result;
            GetColInfo_result = new XtrColInformations();
            GetColInfo_result.CardType = c.CardType;
            // None, Lines, Image and Combo leave ColType at whatever XtrColInformations starts
            // with.
            switch (c.ValueType)
            {
                case ValueType.Search:
                    GetColInfo_result.ColType = XtrColType.SearshData;
                    break;
                case ValueType.Number:
                    GetColInfo_result.ColType = XtrColType.Number;
                    break;
                case ValueType.CheckBox:
                    GetColInfo_result.ColType = XtrColType.CheckBox;
                    break;
                case ValueType.Date:
                    GetColInfo_result.ColType = XtrColType.Date;
                    break;
                case ValueType.Script:
                    GetColInfo_result.ColType = XtrColType.Script;
                    break;
                case ValueType.Time:
                    GetColInfo_result.ColType = XtrColType.TimeOnly;
                    break;
                case ValueType.None:
                    break;
                case ValueType.Lines:
                    break;
                case ValueType.Image:
                    break;
                case ValueType.Combo:
                    break;
            }
            GetColInfo_result.StringParametr4 = c.Text01;
            var ColInfosInfo = Dalratra.Classes.Functions.GetSearchInformation(GetColInfo_result.CardType);
            string fl = Dalratra.Classes.Statics.GetTypeFields(GetColInfo_result.CardType);
            // A non-empty type field list replaces the search field list Value1 before it is
            // copied and split below.
            if (fl.Length > 0) ColInfosInfo.Value1 = fl;
            GetColInfo_result.StringParametr1 = ColInfosInfo.Value3;
            GetColInfo_result.StringParametr2 = ColInfosInfo.Value2;
            GetColInfo_result.StringParametr3 = ColInfosInfo.Value1;
            // Splits the field list on commas and drops empty parts, so "A,,B" gives ["A","B"]. A
            // null Value1 leaves ListParametr1 unset.
            if (ColInfosInfo.Value1 != null) GetColInfo_result.ListParametr1 = ColInfosInfo.Value1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            GetColInfo_result.StringParametr7 = "";

            return GetColInfo_result;
        }
        List<ConditionInfo> GetCondition(int r, int c)
        {
            List<ConditionInfo> GetCondition_result = new List<ConditionInfo>();
            string val = "";
            foreach (ConditionInfo i in ColInfos)
            {
                // Each condition reads its own key column in row r, so conditions with different
                // key columns are checked against different cells.
                val = Functions.CString(myGridView[i.MainIndex, r]).ToUpper();
                // Both sides are upper-cased, so a key cell "abc" matches FldName "Abc".
                // Conditions for other target columns are skipped.
                if ((c == i.Index) && (i.FldName.ToUpper() == val)) GetCondition_result.Add(i);
            }
            return GetCondition_result;
        }

        List<ConditionInfo> GetConditionByKeyColumn(int _r, int _col)
        {
            string val = Functions.CString(myGridView[_col, _r]).ToUpper();
            var list = new List<ConditionInfo>();
            foreach (ConditionInfo ConditionInfosCondition in ColInfos)
            {
                if ((ConditionInfosCondition.MainIndex == _col) && (ConditionInfosCondition.FldName.ToUpper() == val)) list.Add(ConditionInfosCondition);
            }
            return list;
        }

        bool ValidateTables(int _col)
        {
            return tabInfos.IndexOf(_col) >= 0;
        }

        bool ValidateColumn(int _col)
        {
            return colInfos.IndexOf(_col) >= 0;
        }
    }
}
