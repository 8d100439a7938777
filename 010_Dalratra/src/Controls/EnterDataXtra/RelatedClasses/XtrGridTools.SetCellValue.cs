/*
 * Finishes an edit on one cell of an XtrEnterDataGrid by reading the column's Tag and branching on
 * its column type. Some types open a dialog (folder, font, script, image, file, XML popup), some
 * normalise the stored value (combo, date, time), and number types recalculate dependent cells.
 * The grid's InEdit and InRecalcRow flags are saved on entry, and InEdit is put back before every
 * return. RecalcRow uses InRecalcRow as a guard, so a recalculation started inside another returns
 * at once. ClearRow blanks a row, and SetComboCellValue turns a column key into an index for the
 * index-based overload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {

        /// <summary>
        /// Returns false when the column Tag is a PropertiesCollection or any other object that is
        /// not XtrColInformations. Otherwise it returns true, including when the Tag is empty.
        /// Paramter1 is only passed on to the unit and search helpers.
        /// </summary>
        public static bool SetCellValue( XtrEnterDataGrid Cr , int Rw , int Clw , bool Paramter1 )
        {
            // No case in the switch sets this to false, so false comes only from the early
            // returns.
            bool dRes = true;

            object value = Cr.Cols[ Clw ].Tag;

            // These are saved so each case can put the grid flags back. InEdit is restored just
            // before each return.
            bool inRec = Cr.InRecalcRow;
            bool inEd = Cr.InEdit;

            // InEdit is held true while the cell is processed, and the caller's value is restored
            // on each exit path.
            Cr.InEdit = true;
            if ( Functions.NoText( value ) )
            {
                Cr.InEdit = inEd;
                return dRes;
            }

            if ( value is PropertiesCollection )
            {
                // The current value is written back through WriteValue, but the method still
                // reports false for this column kind.
                WriteValue( Cr , Rw , Clw , Cr.Cells[ Rw , Clw ].Value );
                Cr.InEdit = inEd;
                return false;
            }


            if ( ! ( value is XtrColInformations ) )
            {
                Cr.InEdit = inEd;
                return false;
            }
            
            
            string dRs;
            Font fnt;
            FontDialog fntDlg;
            iGDropDownListItem vlItm;
            List<TowStringsValue> tvs;
            StringAndBool PShwFrmPrs;
            bool mvs;
            string xmlContent;
            ObjectsTree xtrTree;

            XtrColInformations clInf = (XtrColInformations) value;

            switch (clInf.ColType)
            {
                case XtrColType.FolderBrowser:
                    // The folder picker opens only on the ellipsis button, and an empty selection
                    // leaves the cell unchanged.
                    if ( Cr.EditingMode == GridEditingMode.EllipsisButtonClick )
                    {
                        dRs = Functions.GetFolderLocation();
                        if ( ! Functions.NoText( dRs ) )
                            Cr.Cells[Rw, Clw].Value = dRs;
                    }

                    break;

                case XtrColType.Font:
                    // The grid font is used as the starting font when the cell holds no Font.
                    // Cancelling the dialog leaves the cell as it was.
                    fnt = Cr.Font;
                    if (Cr.Cells[Rw, Clw].Value is Font)
                        fnt = (Font)Cr.Cells[Rw, Clw].Value;

                    fntDlg = new FontDialog { Font = fnt };
                    if (fntDlg.ShowDialog() == DialogResult.OK)
                        WriteValue( Cr , Rw , Clw , fntDlg.Font );

                break;

                case XtrColType.Como:
                    // AuxValue holds the chosen iGDropDownListItem. Its Text moves into Value and
                    // its Value replaces AuxValue, so afterwards AuxValue holds the underlying
                    // value rather than the list item. An empty AuxValue clears both.
                    if ( ! Functions.NoText( Cr.Cells[ Rw, Clw ].AuxValue ) )
                    {
                        vlItm = (iGDropDownListItem)Cr.Cells[Rw, Clw].AuxValue;
                        Cr.Cells[ Rw , Clw ].Value = vlItm.Text;
                        Cr.Cells[Rw, Clw].AuxValue = vlItm.Value;
                    }
                    else
                    {
                        iGCell cell = Cr.Cells[Rw, Clw];
                        cell.Value = null;
                        cell.AuxValue = null;
                    }

                    CheckNewRow(Cr);
                break;

                case XtrColType.ItemUnit:
                    SetUnitCellValue( Cr , Rw , Clw , clInf , Paramter1 );
                    CheckNewRow(Cr);
                    break;

                case XtrColType.Script:
                    // ObjectValue1 supplies the list handed to FormScriptEditor, and an empty one
                    // gives an empty list.
                    if ( ! Functions.NoText(clInf.ObjectValue1) )
                        tvs = (List<TowStringsValue>) clInf.ObjectValue1;
                    else
                        tvs = new List<TowStringsValue>();

                    PShwFrmPrs = new StringAndBool( "" , false );
                    
                    // BoolParametr1 chooses the JavaScript editor. Both editors start from the
                    // cell text, or from StringParametr1 when the cell is empty, and the cell is
                    // written only when the editor returns BoolValue true. Note that Cr[Clw, Rw]
                    // takes the column first, while Cells[Rw, Clw] takes the row first.
                    if ( clInf.BoolParametr1 )
                        PShwFrmPrs = new FrmJavascriptEditor().ShowMe(
                            Functions.NoText(Cr[Clw, Rw]) ? clInf.StringParametr1 : Functions.CString(Cr[Clw, Rw]) ,
                            Functions.CString(Cr.Cols[Clw].Text));
                    else
                        PShwFrmPrs = new FormScriptEditor(tvs).ShowMe(
                            Functions.CString(Cr.Cols[Clw].Text),
                            Functions.CString(Cr.Cols[Clw].Text),
                            Functions.NoText(Cr[Clw, Rw]) ? clInf.StringParametr1 : Functions.CString(Cr[Clw, Rw]),
                            Functions.CString(Cr.Cols[Clw].Key),
                            "");

                    if ( PShwFrmPrs.BoolValue )
                        Cr[Clw , Rw] = PShwFrmPrs.StringValue;

                    CheckNewRow(Cr);
                break;

                case XtrColType.SearshData:                    
                    
                    SetSearchCellValue( Cr , Rw , Clw , clInf , Paramter1 );
                    CheckNewRow(Cr);

                    dRes = true;
                    
                    CheckNewRow(Cr);
                break;

                case XtrColType.Date:     
                   
                    // Empty text stores a null DateTime?, and anything else is parsed by
                    // GetDateFromText before being written.
                    if (Functions.NoText(Cr.Cells[Rw, Clw].Value))
                        WriteValue(Cr, Rw, Clw, (DateTime?) null);
                    else
                        WriteValue(Cr, Rw, Clw, Functions.GetDateFromText(Functions.CString(Cr.Cells[Rw, Clw].Value)));
                    CheckNewRow(Cr);
                break;

                case XtrColType.TimeOnly:

                    // Same pattern as Date, but the text is converted with CTime.
                    if ( Functions.NoText(Cr.Cells[Rw, Clw].Value ) )
                        WriteValue( Cr , Rw , Clw , (DateTime?) null ); 
                    else
                        WriteValue( Cr , Rw , Clw , 
                            Functions.CTime(Functions.CString(Cr.Cells[Rw, Clw].Value)) );

                    CheckNewRow(Cr);
                break;

                case XtrColType.NumberView:
                    // The flag stays true through the RecalcCell loop below and is set back to the
                    // saved value afterwards.
                    Cr.InRecalcRow = true;
                    // StringParametr3 names another column. That column is set to 0 and every
                    // column in its RecalcCols list is zeroed before RecalcRow is called for it.
                    if (clInf.StringParametr3.Length > 0)
                    {
                        XtrColInformations x = 
                                    (XtrColInformations) Cr.Cols[clInf.StringParametr3].Tag;
                        Cr[clInf.StringParametr3, Rw] = 0;
                        foreach (string clm in x.RecalcCols.Split(new[] {','}))
                            WriteValue(Cr, Rw, Cr.Cols[clm].Index, 0);

                        RecalcRow(Rw, x, Cr);
                        Cr.InRecalcRow = inRec;
                    }

                    WriteValue(Cr, Rw, Clw, Cr.Cells[Rw, Clw].Value);
                    foreach (string clm in clInf.RecalcCols.Split(new[] {','}))
                        RecalcCell(Cr, clm, Rw);
                    Cr.InRecalcRow = inRec;
                    CheckNewRow(Cr);
                break;

                case XtrColType.Number:
                    
                    // Same reset of the column named by StringParametr3 as in NumberView, but here
                    // InRecalcRow is raised only when such a column exists.
                    if (clInf.StringParametr3.Length > 0)
                    {
                        Cr.InRecalcRow = true;
                        XtrColInformations x = (XtrColInformations) Cr.Cols[clInf.StringParametr3].Tag;
                        Cr[clInf.StringParametr3, Rw] = 0;
                        // Empty names from the split are skipped. For example, "Qty,Price," yields
                        // "Qty", "Price" and "", and only the first two are zeroed.
                        foreach (string clm in x.RecalcCols.Split(new[] {','}))
                            if ( ! Functions.NoText( clm ) )
                                WriteValue(Cr, Rw, Cr.Cols[clm].Index, 0);

                        RecalcRow(Rw, x, Cr);
                        Cr.InRecalcRow = inRec;
                    }

                    WriteValue(Cr, Rw, Clw, Cr.Cells[Rw, Clw].Value);
                    // The current flag is saved so the RecalcCell calls run with InRecalcRow true
                    // and the earlier state is put back afterwards.
                    mvs = Cr.InRecalcRow;
                    Cr.InRecalcRow = true;
                    foreach (string clm in clInf.RecalcCols.Split(new[] {','}))
                        if (clm.Length > 0)
                            RecalcCell(Cr, clm, Rw);
                    Cr.InRecalcRow = mvs;
                    CheckNewRow(Cr);
                break;

                case XtrColType.Image:
                    // Whatever BrowseImage returns is written straight into the cell.
                    WriteValue(Cr, Rw, Clw, Functions.BrowseImage());
                    CheckNewRow(Cr);
                break;

                case XtrColType.Attachment:
                    // The file picker opens only when BoolParametr1 is false. In either case the
                    // new-row check runs.
                    if ( ! clInf.BoolParametr1 )
                        WriteValue(Cr, Rw, Clw, Functions.GetLocalFile("*.*", "All files(*.*)|*.*"));
                    CheckNewRow(Cr);
                break;

                case XtrColType.MultiChoices:
                    // No value handling for this type, only the new-row check.
                    CheckNewRow(Cr);
                break;

                case XtrColType.XmlByPOPUP:
                    xmlContent = clInf.StringParametr1;
                    xtrTree = null;
                    // An existing tree is taken from AuxValue. Otherwise it is parsed from the
                    // cell text when that text is longer than five characters, and if neither
                    // applies the tree stays null.
                    if (Cr.Cells[Rw, Clw].AuxValue is ObjectsTree)
                        xtrTree = (ObjectsTree) Cr.Cells[Rw, Clw].AuxValue;
                    else if (Functions.CString(Cr.Cells[Rw, Clw].Value).Length > 5)
                        xtrTree = Functions.ObjectsTreeFromXMLString("", Functions.CString(Cr.Cells[Rw, Clw].Value));

                    // A case-insensitive "#select" marks StringParametr1 as a query. Grid
                    // parameters are substituted and the query result becomes the XML for the
                    // popup. This case does not call CheckNewRow.
                    if ( xmlContent.ToLower().IndexOf("#select") >= 0 )
                        xmlContent = Functions.GetString( Controls.ControlsLibraries.
                                        ReplaceParams( xmlContent ,  Cr ) , DataAccessingType.Query );

                    if ( !Functions.NoText(xmlContent) )
                        WriteValue(Cr, Rw, Clw,
                            Functions.POPUPWindow(xmlContent.Replace(StringTable.StringTable.GetString2(1378), ""), xtrTree, (XtrForm)Cr.FindForm()));
                    break;
                default:
                    // Any other type writes the value back and recalculates this column's
                    // dependents. InRecalcRow is then restored, because RecalcRow always leaves it
                    // false. The new-row check is skipped while ActiveNewRowEvent is set.
                    WriteValue( Cr , Rw , Clw , Cr.Cells[Rw, Clw].Value );
                    RecalcRow(Rw, clInf, Cr);
                    Cr.InRecalcRow = inRec;
                    if ( ! Cr.ActiveNewRowEvent )
                        CheckNewRow(Cr);
                break;
            }
            Cr.InEdit = inEd;
            return dRes;
        }

        public static void ClearRow( 
            int Rw , 
            XtrEnterDataGrid Cr  )
        {
            // The loop starts at 1, so column 0 is never cleared. Columns keyed ":::none:::" in
            // any letter case are also kept.
            for ( int c = 1 ; c < Cr.Cols.Count ; c++ )
            {
                if ( Functions.CString(Cr.Cols[c].Key).ToLower() != 
                    ":::none:::" )
                    Cr[ c , Rw ] = null;
            }
        }
        public static void RecalcRow( 
            int Rw , 
            XtrColInformations Tef , 
            XtrEnterDataGrid Cr )
        {
            // This guard makes nested calls return at once, for example when a RecalcCell started
            // by this method ends up here again.
            if ( Cr.InRecalcRow )
                return;

            switch ( Tef.ColType )
            {
                case XtrColType.Number:
                case XtrColType.NumberView:
                    // Only number column types raise the flag during their own dependent
                    // recalculation.
                    Cr.InRecalcRow = true;
                break;
            }

            if ( !Functions.NoText( Tef.RecalcCols ) )
                foreach( string clm in Tef.RecalcCols.Split(new[] {','}))
                {
                    // Empty entries produced by leading, trailing or doubled commas are ignored.
                    if ( clm.Length > 0 )
                    { RecalcCell(Cr, clm, Rw); }
                }

            // The flag is always reset to false rather than to its earlier value, so callers that
            // need the earlier state save and restore it themselves.
            Cr.InRecalcRow = false;
        }

        #region SpecialGridRegion

        public static void SetComboCellValue(
                    Dalratra.Controls.XtraControls.XtrGrid.xGrid Cr ,
                    string Fw ,
                    int Rw ,
                    object Vlu)
        {
            // The column key is resolved to its index, and the overload that takes the column
            // index before the row does the work.
            SetComboCellValue( Cr , Cr.Cols[ Fw ].Index , Rw , Vlu );
        }
        #endregion
    }
}
