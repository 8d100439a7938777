/*
 * Runs a dialog where the user enters serial codes, with expiry and establish dates and notes, for
 * one item on one bill row. The caller first builds the form with the allowed quantity, the bill
 * side, the bill and store IDs and the item code, and then calls ShowSerials. ShowSerials collects
 * serials that other rows of the calling grid already hold for the same item, shows the form and
 * returns the list. FormWillBeLoad adds the grid columns, and FormLoaded then fills them from that
 * list. Each typed code is checked against other grid rows, against the collected serials and
 * against stock queries whose direction depends on the sign of BillSideType. OK rewrites the
 * shared list from the grid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.EnterData.RatedForms
{
   public class SerialsForm : Dalratra.Controls.Forms.XtrForm
   {
      # region Controls Definitions
        
      private IContainer components = null;
      /// <summary>
      /// Owned components are released only on an explicit dispose, never from the finalizer path.
      /// The base form is disposed afterwards either way.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
            components.Dispose();

         base.Dispose( disposing );
      }

      protected ObdavoButton BtnClose;
      protected ObdavoButton BtnOK;
      protected XtrEnterDataGrid GrdBills;
      private iGCellStyle iGridLibCellStyle1;
      private iGColHdrStyle iGridLibColHdrStyle1;
      private iGCellStyle iGridLibCellStyle2;
       /// <summary>
       /// XtrButton2 generates codes starting from text the user types. XtrButton1 generates them
       /// from the next code after one stored for the store. Both are hidden for a negative bill
       /// side.
       /// </summary>
       private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton2;
      private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton1;
       /// <summary>
       /// Designer layout. GrdBills_CellValueChanged is attached here, so it runs before
       /// GrdBills_CheckSerial, which the constructor attaches later to the same event.
       /// </summary>
       private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialsForm));
          this.BtnOK = new Dalratra.Controls.Ribbon.ObdavoButton();
          this.BtnClose = new Dalratra.Controls.Ribbon.ObdavoButton();
          this.GrdBills = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
          this.iGridLibCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
          this.iGridLibColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
          this.iGridLibCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
          this.XtrButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
          this.XtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
          ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.GrdBills)).BeginInit();
          this.SuspendLayout();
          // 
          // BtnOK
          // 
          this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.BtnOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
          this.BtnOK.EnglishText = "1640";
          this.BtnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.BtnOK.Location = new System.Drawing.Point(208, 318);
          this.BtnOK.MyCommand = "";
          this.BtnOK.Name = "BtnOK";
          this.BtnOK.Size = new System.Drawing.Size(125, 30);
          this.BtnOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage("NormalState", ((System.Drawing.Image)(resources.GetObject("resource")))) });
          this.BtnOK.StartLocation = new System.Drawing.Point(0, 0);
          this.BtnOK.TabIndex = 4;
          this.BtnOK.Text = "4109";
          this.BtnOK.Word = "4109";
          this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
          // 
          // BtnClose
          // 
          this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.BtnClose.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
          this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.BtnClose.EnglishText = "1600";
          this.BtnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.BtnClose.Location = new System.Drawing.Point(76, 318);
          this.BtnClose.MyCommand = "";
          this.BtnClose.Name = "BtnClose";
          this.BtnClose.Size = new System.Drawing.Size(125, 30);
          this.BtnClose.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] { new Elegant.Ui.ControlImage("NormalState", ((System.Drawing.Image)(resources.GetObject("resource")))) });
          this.BtnClose.StartLocation = new System.Drawing.Point(0, 0);
          this.BtnClose.TabIndex = 3;
          this.BtnClose.Text = "4312";
          this.BtnClose.Word = "4312";
          this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
          // 
          // GrdBills
          // 
          this.GrdBills.AfectRowSaveEvent = false;
          this.GrdBills.AllowAddRows = true;
          this.GrdBills.AllowDeleteRows = true;
          this.GrdBills.AllowUserToSortData = true;
          this.GrdBills.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.GrdBills.AutoLoadData = true;
          this.GrdBills.AutoSaveData = true;
          this.GrdBills.BackColor = System.Drawing.SystemColors.Window;
          this.GrdBills.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
          this.GrdBills.ClearOnNew = true;
          this.GrdBills.CurrencyField = "";
          this.GrdBills.DefaultCol.CellStyle = this.iGridLibCellStyle1;
          this.GrdBills.DefaultCol.ColHdrStyle = this.iGridLibColHdrStyle1;
          this.GrdBills.Font = new System.Drawing.Font("B Koodak", 8.5F);
          this.GrdBills.ForeColor = System.Drawing.SystemColors.WindowText;
          this.GrdBills.Header.Height = 20;
          this.GrdBills.IsNeeded = false;
          this.GrdBills.Location = new System.Drawing.Point(7, 7);
          this.GrdBills.MainField = "";
          this.GrdBills.MinRowsCount = 0;
          this.GrdBills.Name = "GrdBills";
          this.GrdBills.NeedToSetChange = true;
          this.GrdBills.RecordGuideField = "";
          this.GrdBills.RowTextCol.CellStyle = this.iGridLibCellStyle2;
          this.GrdBills.SaveinTable = "";
          this.GrdBills.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
          this.GrdBills.ShowControlOnHover = false;
          this.GrdBills.ShowNumbers = true;
          this.GrdBills.Size = new System.Drawing.Size(328, 269);
          this.GrdBills.SuppressHeaderMouseDown = true;
          this.GrdBills.TabIndex = 5;
          this.GrdBills.Tag = null;
          this.GrdBills.TreeLines.Color = System.Drawing.SystemColors.WindowText;
          this.GrdBills.UseProgramStyle = true;
          this.GrdBills.WindowKey = "";
          this.GrdBills.Word = "";
          this.GrdBills.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GrdBills_KeyUp);
          this.GrdBills.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.GrdBills_CellValueChanged);
          // 
          // XtrButton2
          // 
          this.XtrButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.XtrButton2.EnglishText = "4313";
          this.XtrButton2.Location = new System.Drawing.Point(22, 282);
          this.XtrButton2.MyCommand = Dalratra.Classes.FormCommand.None;
          this.XtrButton2.Name = "XtrButton2";
          this.XtrButton2.Size = new System.Drawing.Size(122, 29);
          this.XtrButton2.TabIndex = 6;
          this.XtrButton2.Text = "1619";
          this.XtrButton2.Word = "1619";
          this.XtrButton2.Click += new System.EventHandler(this.XtrButton2_Click);
          // 
          // XtrButton1
          // 
          this.XtrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.XtrButton1.EnglishText = "4314";
          this.XtrButton1.Location = new System.Drawing.Point(153, 282);
          this.XtrButton1.MyCommand = Dalratra.Classes.FormCommand.None;
          this.XtrButton1.Name = "XtrButton1";
          this.XtrButton1.Size = new System.Drawing.Size(180, 29);
          this.XtrButton1.TabIndex = 6;
          this.XtrButton1.Text = "4312";
          this.XtrButton1.Word = "4312";
          this.XtrButton1.Click += new System.EventHandler(this.XtrButton1_Click);
          // 
          // SerialsForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.BtnClose;
          this.ClientSize = new System.Drawing.Size(342, 357);
          this.Controls.Add(this.XtrButton2);
          this.Controls.Add(this.XtrButton1);
          this.Controls.Add(this.GrdBills);
          this.Controls.Add(this.BtnOK);
          this.Controls.Add(this.BtnClose);
          this.Font = new System.Drawing.Font("B Koodak", 8.5F);
          this.Name = "ChangeSerialSerialsForm";
          this.Text = "789";
          this.Word = "789";
          this.FormWillBeLoad += new System.EventHandler(this.SerialsForm_FormWillBeLoad);
          this.Load += new System.EventHandler(this.SerialsForm_Load);
          this.FormLoaded += new System.EventHandler(this.SerialsForm_FormLoaded);
          ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.GrdBills)).EndInit();
          this.ResumeLayout(false);

      }
      
      #endregion Controls Definitions

      # region Initialize Variables

      /// <summary>
      /// Maximum number of serial rows. New rows are allowed only while the row count stays below
      /// it.
      /// </summary>
      int NoRow = 0;
      /// <summary>
      /// The sign selects the stock rule. A positive side rejects a code that matches outgoing
      /// records (StockIO &lt; 0). Zero or negative requires a matching incoming record (StockIO
      /// &gt; 0) in the current store. A negative side also gets the code drop-down and the date
      /// lookup.
      /// </summary>
      int BillSideType = 0;
      string ItemCode = "" ;
      bool HasSerial = false ;
      /// <summary>
      /// Serials already entered for the same item on other rows of the calling grid. ShowSerials
      /// fills it, and codes in it are refused here.
      /// </summary>
      List<SerialDetails> ExistingSerials = new List<SerialDetails>(); 
      string CurrentBillID = "" ;
      string CurrentStoreID = "";
      /// <summary>
      /// The list shown when the form opens, rewritten by BtnOK_Click and returned by ShowSerials.
      /// When the caller passes a List&lt;SerialDetails&gt;, this is the caller's own object.
      /// </summary>
      List<SerialDetails> MyFirstSerialsList = new List<SerialDetails>();
      /// <summary>
      /// Copied from the calling grid's "IsInEvent" extra property. When true, both validation
      /// handlers return at once and ExistingSerials is not filled.
      /// </summary>
      bool IsInEvent = false;
      /// <summary>
      /// Text of the calling row's SerialDetails cell. XtrButton1 needs it to be non-empty.
      /// </summary>
      string MyCode = "";
      /// <summary>
      /// Set only for a negative bill side. GrdBills_CellValueChanged treats a non-null value as
      /// the signal to look up dates.
      /// </summary>
      Dalratra.Classes.TBReader RD = null;
      iGCol CodeCol = null;

      #endregion Initialize Variables

      /// <summary>
      /// HasSerial is read from Wh_Items before InitializeComponent. The validation handlers are
      /// attached after it, because GrdBills only exists once InitializeComponent has run.
      /// </summary>
      public SerialsForm( int ForQuantity , int BillSide , string BillID , string Itm , string StorID )
      {
         Dalratra.Classes.Translate.ReGenerateList( this );
         CtlsObjMgr.Catch_All_KeyDown_Events( this );

         CurrentStoreID = StorID ;
         CurrentBillID = BillID ;
         NoRow = ForQuantity ;
         BillSideType = BillSide ;
         // The item counts as serial-tracked when its IsSerial value is greater than zero.
         HasSerial = Functions.GetNumber( "SELECT IsSerial FROM Wh_Items WHERE Code = " + SqlText( Itm ) + " " , DataAccessingType.Grid ) > 0 ;
         ItemCode = Itm ;

         this.InitializeComponent();

         this.GrdBills.BeforeCommitEdit += new TenTec.Windows.iGridLib.iGBeforeCommitEditEventHandler( this.GrdBills_BeforeCommitEdit ) ;
         this.GrdBills.BeforeCellValueChange += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler( this.GrdBills_BeforeCellValueChange ) ;
         this.GrdBills.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler( this.GrdBills_CheckSerial ) ;

         // Hiding the two generate buttons frees the strip above OK and Close, so the grid grows
         // 35 pixels into it.
         if( BillSideType < 0 )
         {
            this.XtrButton2.Visible = false ;
            this.XtrButton1.Visible = false ;
            this.GrdBills.Height += 35 ;
         }
      }
      
      private void GrdBills_BeforeCellValueChange( Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c , Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e )
      {
      }

      /// <summary>
      /// Runs after a cell value has changed and clears the value again if it breaks a rule.
      /// Comparisons use invariant upper case, so "ab12" collides with "AB12" in another row:
      /// message 1767 appears and the changed cell is emptied.
      /// </summary>
      private void GrdBills_CheckSerial( Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c , Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e )
      {
         if( IsInEvent )
            return ;

         string TmpSerial = Functions.CString( GrdBills.Cells[ e.RowIndex , "Code" ].Value ).ToUpper( System.Globalization.CultureInfo.InvariantCulture ) ;

         TenTec.Windows.iGridLib.iGRow IGR ;

         foreach( TenTec.Windows.iGridLib.iGRow iGR in GrdBills.Rows )
         {
            IGR = (TenTec.Windows.iGridLib.iGRow)iGR ;

            if( IGR.Index != e.RowIndex )
            {
               if( !Functions.NoText( IGR.Cells["Code"].Value ) )
               {
                  if( Functions.CString( IGR.Cells["Code"].Value ).ToUpper( System.Globalization.CultureInfo.InvariantCulture ) == TmpSerial )
                  {
                     Functions.MsgBox( "1767" ) ;
                     GrdBills.Cells[ e.RowIndex , "Code" ].Value = null ;
                     return ;
                  }
               }
            }
         }

         // The remaining checks apply only to serial-tracked items.
         if( HasSerial )
         {
            foreach( SerialDetails SD in ExistingSerials )
            {
               if( !Functions.NoText( TmpSerial ) )
               {
                  if( SD.Serial.ToUpper( System.Globalization.CultureInfo.InvariantCulture ) == TmpSerial )
                  {
                     Functions.MsgBox( "1767" ) ;
                     GrdBills.CurCell.Value = null ;
                     return ;
                  }
               }
            }

            
            // Positive side: a count above zero means the code appears on an outgoing record that
            // still has remaining quantity or is a consumer item. Such a code is refused with
            // message 1968.
            if( BillSideType > 0 )
            {
               if( !Functions.NoText( TmpSerial ) )
               {
                  if( Functions.GetNumber( @"
SELECT  Count( * )  
FROM    Wh_BillDet 
         INNER JOIN Wh_UsedSerial On 
            Wh_BillDet.BillId = Wh_UsedSerial.BillId 
            And Wh_BillDet.BillDetId = Wh_UsedSerial.BillDetId 
         INNER JOIN Wh_Serial On 
            Wh_UsedSerial.WhSerialId = Wh_Serial.WhSerialId " + @" 
WHERE CONVERT( nvarchar(75) , Wh_Serial.SerialNo ) = " + SqlText( ItemCode ) + @" 
      AND IsSerialBased = 1 
      AND StockIO < 0 
      AND Wh_Serial.Code = " + SqlText( TmpSerial ) + @" 
      AND (RemainedQuantity > 0 
           OR IsConsumerItem = 1) " , DataAccessingType.Grid ) > 0 )
                  {
                     Functions.MsgBox( "1968" ) ;
                     GrdBills.Cells[ e.RowIndex , e.ColIndex ].Value = null ;
                  }
               }
            }
            else
            {
               // Other sides: the code must match at least one incoming record in the current
               // store that qualifies by remaining quantity, consumer flag or non-manual bill. A
               // count of zero gives message 1969 and clears the cell.
               if( !Functions.NoText( TmpSerial ) )
               {
                  if( !( Functions.GetNumber( @"
SELECT    Count( * ) 
FROM      Wh_BillDet 
            INNER JOIN Wh_UsedSerial On 
               Wh_BillDet.BillId = Wh_UsedSerial.BillId 
               And Wh_BillDet.BillDetId = Wh_UsedSerial.BillDetId 
            INNER JOIN Wh_Serial On 
               Wh_UsedSerial.WhSerialId = Wh_Serial.WhSerialId " + @" 
            INNER JOIN Wh_Bill On 
               Wh_BillDet.BillId = Wh_Bill.BillId 
WHERE     CONVERT( nvarchar(75) , Wh_Serial.SerialNo ) = " + SqlText( ItemCode ) + @"  
          AND Wh_Serial.WhId = " + SqlText( CurrentStoreID ) + @" 
          AND Wh_Serial.Code = " + SqlText( TmpSerial ) + @" 
          AND Wh_Serial.IsSerialBased = 1 
          AND StockIO > 0 
          AND (    (RemainedQuantity > 0 
                    OR IsConsumerItem = 1 ) 
                  OR ( Wh_Bill.IsManual = 0 
                       AND RemainedQuantity <= 0 
                     ) 
                 )
" , DataAccessingType.Grid ) > 0 ) )
                  {
                     Functions.MsgBox( "1969" ) ;
                     GrdBills.Cells[ e.RowIndex , e.ColIndex ].Value = null ;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Applies the same three checks to the edited text before it is committed. On failure it
      /// cancels the edit, so the cell keeps its old value. The duplicate scan compares against
      /// every row's stored value, the row being edited included.
      /// </summary>
      private void GrdBills_BeforeCommitEdit(object c, iGBeforeCommitEditEventArgs e)
      {
         if( IsInEvent )
            return ;

         foreach( iGRow iGR in GrdBills.Rows )
         {
            TenTec.Windows.iGridLib.iGRow IGR = (TenTec.Windows.iGridLib.iGRow)iGR;

            if( !Functions.NoText(IGR.Cells["Code"].Value ) )
            {
               if( Functions.CString( IGR.Cells["Code"].Value ).ToUpper( System.Globalization.CultureInfo.InvariantCulture ) == Functions.CString( e.NewText ).ToUpper( System.Globalization.CultureInfo.InvariantCulture ) )
               {
                  Functions.MsgBox( "1767" ) ;
                  GrdBills.CancelEditCurCell();
                  return ;
               }
            }
         }

         if( HasSerial )
         {
            foreach( SerialDetails SD in ExistingSerials )
            {
               if( !Functions.NoText(e.NewText ) )
               {
                  if( SD.Serial.ToUpper( System.Globalization.CultureInfo.InvariantCulture ) == e.NewText.ToUpper( System.Globalization.CultureInfo.InvariantCulture ) )
                  {
                     Functions.MsgBox( "1767" ) ;
                     GrdBills.CancelEditCurCell();
                     return ;
                  }
               }
            }


            if( BillSideType > 0 )
            {
               if( !Functions.NoText(e.NewText ) )
               {
                  if( Functions.GetNumber( @"
SELECT Count(*)  
FROM Wh_BillDet 
    INNER JOIN Wh_UsedSerial On 
       Wh_BillDet.BillId = Wh_UsedSerial.BillId 
       And Wh_BillDet.BillDetId = Wh_UsedSerial.BillDetId 
    INNER JOIN Wh_Serial On 
       Wh_UsedSerial.WhSerialId = Wh_Serial.WhSerialId " + @" 
WHERE Convert( nvarchar(75) , Wh_Serial.SerialNo ) = " + SqlText( ItemCode ) + @" 
      AND IsSerialBased = 1 
      AND StockIO < 0 
      AND Wh_Serial.Code = " + SqlText( e.NewText ) + @" 
      AND (RemainedQuantity > 0 OR IsConsumerItem = 1) "  , DataAccessingType.Grid ) > 0 )
                  {
                     Functions.MsgBox( "1968" ) ;
                     GrdBills.CancelEditCurCell();
                  }
               }
            }
            else
            {
               if( !Functions.NoText(e.NewText ) )
               {
                  if( !( Functions.GetNumber( @"
SELECT Count(*)  
FROM Wh_BillDet 
    INNER JOIN Wh_UsedSerial On 
       Wh_BillDet.BillId = Wh_UsedSerial.BillId 
       And Wh_BillDet.BillDetId = Wh_UsedSerial.BillDetId 
    INNER JOIN Wh_Serial On 
       Wh_UsedSerial.WhSerialId = Wh_Serial.WhSerialId " + @" 
    INNER JOIN Wh_Bill On 
       Wh_BillDet.BillId = Wh_Bill.BillId 
WHERE Convert( nvarchar(75) , Wh_Serial.SerialNo ) = " + SqlText( ItemCode ) + @" 
      AND Wh_Serial.WhId = " + SqlText( CurrentStoreID ) + @" 
      AND IsSerialBased = 1 
      AND StockIO > 0 
      AND Wh_Serial.Code = " + SqlText( e.NewText ) + @" 
      AND ((RemainedQuantity > 0 OR IsConsumerItem = 1) 
           OR (Wh_Bill.IsManual = 0 AND RemainedQuantity <= 0)) "  , DataAccessingType.Grid ) > 0 ) )
                  {
                     Functions.MsgBox( "1969" ) ;
                     GrdBills.CancelEditCurCell();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Call after the constructor. The form is shown from here, and the list is returned once
      /// ShowMeAsDialog returns. If OldList is not a List&lt;SerialDetails&gt;, a new empty list is
      /// returned unless OK filled it. MaxRecords caps the grid rows.
      /// </summary>
      public List<SerialDetails> ShowSerials(string Im, object OldList, int MaxRecords, XtrEnterDataGrid RelatedGrv, int CurRw)
      {
         MyCode = Functions.CString( RelatedGrv.Cells[ CurRw , "SerialDetails" ].Text ) ;

         this.GrdBills.MaxRowsCount = MaxRecords;

         object ops = RelatedGrv.GetExtraProperties("IsInEvent") ;
         if( ops is bool )
            IsInEvent = ( bool )ops ;

         if (OldList is List<SerialDetails>)
         {
            MyFirstSerialsList = (List<SerialDetails>)OldList;
         }

         if( !IsInEvent )
         {
             if( HasSerial )
             {
                // Skips CurRw. Matches rows whose SerialDetails text equals ItemCode in
                // current-culture upper case and whose Tag is set. The Tag is cast to a serial
                // list and appended to ExistingSerials.
                for( int i = 0 ; i < RelatedGrv.Rows.Count ; i++ )
                {
                    if( CurRw != i )
                    {
                        if( Functions.CString( RelatedGrv.Cells[ i , "SerialDetails" ].Text ).ToUpper() == ItemCode.ToUpper() )
                        {
                            if( !Functions.NoText( RelatedGrv.Rows[ i ].Tag ) )
                            {
                                System.Collections.Generic.List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails> SDs = ( System.Collections.Generic.List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails> )RelatedGrv.Rows[ i ].Tag ;
                                foreach( SerialDetails SD in SDs )
                                    ExistingSerials.Add( SD );
                            }
                        }
                    }
                }
             }
         }

         ShowMeAsDialog();

         return MyFirstSerialsList ;
      }

      private void BtnClose_Click(object c, System.EventArgs e)
      {
         this.Close();
      }

      /// <summary>
      /// Rebuilds the shared list in place. Rows with an empty Code are dropped, and dates are
      /// passed as the cells' display text. Closing any other way leaves the list as it came in.
      /// </summary>
      private void BtnOK_Click(object c, System.EventArgs e)
      {
          MyFirstSerialsList.Clear();

          for (int i = 0; i < GrdBills.Rows.Count; i++)
          {
              if (!Functions.NoText(GrdBills.Rows[i].Cells["Code"].Value))
              {
                  MyFirstSerialsList.Add(new Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails( GrdBills.Rows[i].Cells["Code"].Value , GrdBills.Rows[i].Cells["ExpiryDate"].Text , GrdBills.Rows[i].Cells["EstablishDate"].Text , GrdBills.Rows[i].Cells["Notes"].Value ));
              }
          }
 
          this.Close();
      }

      private void SerialsForm_FormLoaded(object c, System.EventArgs e)
      {
         TBReader Reader ;
         iGDropDownList DropDown ;

         // For a negative bill side, the Code column becomes a combo listing codes of
         // non-serial-based records for this item. The list is narrowed to the store when one is
         // given, and typing matches anywhere in the text. The reader is kept in RD, which lets
         // GrdBills_CellValueChanged look the dates up.
         if( BillSideType < 0 )
         {
            Reader = this.RD = Functions.GetTBReader( "SELECT Wh_Serial.Code FROM Wh_Serial WHERE SerialNo = " + SqlText( ItemCode ) + "  " + 
                                                            ( Functions.NoText( CurrentStoreID ) ? "" : ( @" AND WhId = " + SqlText( CurrentStoreID ) + " " ) ) + " AND SerialBased = 0 " , DataAccessingType.Grid) ;

            DropDown = new iGDropDownList();
            while( Reader.Read() )
            {
               if( !Functions.NoText( Reader[0] ) )
                  DropDown.Items.Add( Reader[0] );
            }
            DropDown.MaxVisibleRowCount = 15;
            DropDown.SearchAsType.MatchRule = TenTec.Windows.iGridLib.iGMatchRule.Contains;
            GrdBills.Cols["Code"].CellStyle.TypeFlags = TenTec.Windows.iGridLib.iGCellTypeFlags.ComboPreferValue;
            GrdBills.Cols["Code"].CellStyle.DropDownControl = DropDown;
         }
         
         // Walks the list backwards and inserts each entry at index 0, so the rows keep their
         // order. For [A, B, C], C is inserted, then B above it, then A, giving A, B, C.
         for ( int i = MyFirstSerialsList.Count - 1 ; i > -1 ; i-- )
         {
            iGRow IGR = GrdBills.Rows.Insert( 0 ) ;
            
            IGR.Cells["Code"].Value = MyFirstSerialsList[i].Serial ;
                        
            if( MyFirstSerialsList[i].ExpiryDate.HasValue )
               GrdBills["ExpiryDate", IGR.Index] = MyFirstSerialsList[i].ExpiryDate.Value ;

            if( MyFirstSerialsList[i].EstablishDate.HasValue )
               GrdBills["EstablishDate", IGR.Index] = MyFirstSerialsList[i].EstablishDate.Value ;


            IGR.Cells["Notes"].Value = MyFirstSerialsList[i].Notes ;
         }

         // With NoRow 3 and three loaded rows this is false, so the grid offers no new row.
         this.GrdBills.AllowAddRows = this.GrdBills.Rows.Count < NoRow;
         this.GrdBills.RefreshGrid();
         if (this.GrdBills.Rows.Count > 0)
            this.GrdBills.CurCell = this.GrdBills.Cells[this.GrdBills.Rows.Count - 1, 1];

         this.GrdBills.AllowAddRows = this.GrdBills.Rows.Count < NoRow;

         this.GrdBills.Select();
      }

      /// <summary>
      /// F4 always confirms. Enter confirms only once adding rows has been switched off, which the
      /// shown code does when the row count reaches NoRow.
      /// </summary>
      private void GrdBills_KeyUp(object c, KeyEventArgs e)
      {
         if( e.KeyCode == Keys.F4 )
            BtnOK_Click( c , e ) ;
         else if( ( e.KeyCode == Keys.Return ) && ( !GrdBills.AllowAddRows ) )
            BtnOK_Click( c , e ) ;
      }
      
      /// <summary>
      /// Shows the F4 shortcut on the OK button.
      /// </summary>
      private void SerialsForm_Load(object c, System.EventArgs e)
      {
          BtnOK.Text = BtnOK.Text + "-F4";
      }

      /// <summary>
      /// After every change this refreshes the grid and re-applies the NoRow limit on adding rows.
      /// Only the Code column continues past that point.
      /// </summary>
      private void GrdBills_CellValueChanged(Dalratra.Controls.EnterDataDalratra.XtrEditableGrid c , Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
      {
         GrdBills.RefreshGrid() ;
         GrdBills.AllowAddRows = GrdBills.Rows.Count < NoRow ;
         
         string Tmpi = GrdBills.Cols[ e.ColIndex ].Key ;
         

         if( Tmpi != null )             
         {
            if( !( Tmpi == "Code" ) )
            	return ;

            if( BillSideType < 0 )
            {
               if( this.RD != null )
               {
                  // For a negative side, the dates come from the first Wh_Serial row with this
                  // code and item that is not serial-based. If nothing matches, the row's dates
                  // are left as they were.
                  System.Data.DataTable DT = Functions.GetTable( "SELECT * FROM Wh_Serial WHERE Wh_Serial.Code = " + SqlText( GrdBills[ "Code" , e.RowIndex ] ) + " AND Wh_Serial.SerialNo = " + SqlText( ItemCode ) + " AND SerialBased = 0 " , DataAccessingType.Grid ) ;
                  if( DT != null )
                  {
                     if( DT.Rows.Count > 0 )
                     {
                        GrdBills["ExpiryDate",e.RowIndex] = DT.Rows[0]["ExpiryDate"] ;
                        GrdBills["EstablishDate",e.RowIndex] = DT.Rows[0]["EstablishDate"] ;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Overwrites the grid with exactly MaxRowsCount rows and writes S or its successors into
      /// column 1, setting both AuxValue and Value. The reader is opened only for serial-tracked
      /// items. The loop condition tests HasSerial first, so the null reader is never touched
      /// otherwise.
      /// </summary>
      private void CopySerials( string S )
      {
         Dalratra.Classes.TBReader SerialCodesReader = null;

         if( HasSerial )
         {
            SerialCodesReader = Functions.GetTBReader( "SELECT Code FROM Wh_UsedSerialView WHERE BillDetId = " + SqlText( CurrentBillID ) + " " , DataAccessingType.Grid);
         }

         this.GrdBills.Rows.Count = this.GrdBills.MaxRowsCount ;
         for ( int i = 0 ; i < GrdBills.MaxRowsCount ; i++ )
         {
            // Row 0 takes S unchanged. Each later row advances with CopyAndNewValue, and for
            // serial-tracked items keeps advancing while WH_Serial already holds that code. With a
            // cap of 3, rows 1 and 2 each get the next unused value.
            if( i > 0 )
            {
               do
               {
                  S = Functions.CopyAndNewValue(S);
               }
               while( HasSerial && SerialCodesReader.RecordExists("SELECT Code FROM WH_Serial WHERE Code = " + SqlText( S ) + " " ) ) ;
            }

            GrdBills.Cells[ i , 1 ].AuxValue = S ;
            GrdBills.Cells[ i , 1 ].Value = S ;
         }
         GrdBills.RefreshGrid() ;
      }

      /// <summary>
      /// Asks for a starting code and does nothing if the prompt is cancelled.
      /// </summary>
      private void XtrButton2_Click(object c, System.EventArgs e)
      {
          StringAndBool S = Functions.InpuBox("1660");
          if (!S.BoolValue)
              return;

          CopySerials(S.StringValue);
      }

      /// <summary>
      /// The columns must exist before FormLoaded fills cells by their keys "Code", "ExpiryDate",
      /// "EstablishDate" and "Notes".
      /// </summary>
      private void SerialsForm_FormWillBeLoad(object c, System.EventArgs e)
      {
          AddGridColumns();
      }

      private void AddGridColumns()
      {
         CodeCol = GrdBills.AddTextColumn( "Code" , "1660" , 200 , true ) ;
         GrdBills.AddDateColumn( "ExpiryDate" , "1586" , 75 , false , DatabaseProperties.ShortDateFormat ) ;
         GrdBills.AddDateColumn( "EstablishDate" , "1598" , 75 , false , DatabaseProperties.ShortDateFormat ) ;
         GrdBills.AddTextColumn( "Notes" ) ;
      }

      /// <summary>
      /// Needs MyCode. It reads the Code of a non-serial-based Wh_Serial record for MyCode in the
      /// current store and starts generation from DatabaseValues.NewCode of that code.
      /// </summary>
      private void XtrButton1_Click(object c, System.EventArgs e)
      {
         if( Functions.NoText( MyCode ) )
            return ;

         string Tmp = Functions.GetString( "SELECT Code FROM Wh_Serial WHERE SerialNo = " + SqlText( MyCode ) + " AND SerialBased = 0 AND WhId = " + SqlText( CurrentStoreID ) + " " , DataAccessingType.Grid) ;
         
         CopySerials( Dalratra.Classes.DatabaseValues.NewCode( Tmp ) ) ;
      }

      /// <summary>
      /// Builds a Unicode SQL literal with single quotes doubled, so "ab'c" becomes N'ab''c'. Every
      /// query in this form embeds its values through it.
      /// </summary>
      private static string SqlText( object Value )
      {
         return "N'" + Functions.CString( Value ).Replace( "'" , "''" ) + "'" ;
      }
   }
}
