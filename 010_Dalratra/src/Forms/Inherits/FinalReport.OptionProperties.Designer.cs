using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : Dalratra.Controls.Forms.XtraForm
    {
        #region Methods
        private void OnFormLoad(object sender, EventArgs e)
        {
            AccessRules = Forms.Reports.ReportsTools.GetRepoRules( MyCommand );
            ReportGrid.Details.ColVisibleChanged += new Dalratra.Controls.EnterData.ColEventHandler( HandleFieldChecked );
            foreach( Forms.Reports.LinesStyle Ls in Forms.Reports.ReportsTools.GetLineStyles() )
            {
                SlotHolderAM.AttachHandler( ConditionDropDown.AddButton( "ط®ط·ظˆط· ظˆ ط®ط·ظˆط· نقطه چین" , Ls.Text , -1 , Ls , Ls.Icon ) , new EventHandler( OnLineStyleClicked ) , SlotHolderAM.Click );
            }
        }

        void OnLineStyleClicked( object sender , EventArgs e )
        {
            Classes.Voids.SetBold( ConditionDropDown , sender);
            Forms.Reports.LinesStyle Ls = (Forms.Reports.LinesStyle)Classes.Functions.GetTag( ( (System.Windows.Forms.Control)sender ) );
            PrintView.LinesStyle = Ls;
            Dalratra.Controls.GenaralControls.SpDropDown Sp = this.ConditionDropDown;
            var mFView = Ls.Icon;
            ChatRoom.SetDataSource( ConditionDropDown , mFView , ChatRoom.Private );
            ChatRoom.SetDataSource( Sp , mFView , ChatRoom.Muted );
        }
        

        void OnPlaceholderClick( object sender , EventArgs e )
        {
            
        }

        private void OnGeneralTabClick( object sender , EventArgs e )
        {
            LogEventData( 4 );
        }

        private void OnIdleEvent( object sender , EventArgs e )
        {
            
        }
        

        void SetReportImage( System.Drawing.Image i)
        {
            ChatRoom.SetDataSource( ImageButton , i , ChatRoom.Muted );
            ChatRoom.SetDataSource( ImageButton , i , ChatRoom.Private );
            PrintView.myView.ReportImage = i;
            if(IsRefreshing){
                ControlInitializer.Run( PrintView , ControlInitializer.Redraw );
                DatabaseProperties.SetFormImage( i , TextAccessor.ToUpperText( this , TextAccessor.Text ));
            }

        }

        private void OnShowImageClick( object sender , EventArgs e )
        {
            Dalratra.Controls.EnterData.ViewData.FrmShowPic frmS = new Dalratra.Controls.EnterData.ViewData.FrmShowPic();
            frmS.Pic.Image = PrintView.myView.ReportImage;
            Classes.Voids.PrepareForLanguage(frmS); 
            frmS.ShowDialog(this);
        }


        private void OnAlignNearClick( object sender , EventArgs e )
        {
            PrintView.myView.ImageAlignment = System.Drawing.StringAlignment.Near;
            ControlInitializer.Run( PrintView , ControlInitializer.Redraw );
        }

        private void OnAlignCenterClick( object sender , EventArgs e )
        {
            PrintView.myView.ImageAlignment = System.Drawing.StringAlignment.Center;
            ControlInitializer.Run( PrintView , ControlInitializer.Redraw );
        }

        private void OnAlignFarClick( object sender , EventArgs e )
        {
            PrintView.myView.ImageAlignment = System.Drawing.StringAlignment.Far;
            ControlInitializer.Run( PrintView , ControlInitializer.Redraw );
        }

        
        private void OnLoadImageClick( object sender , EventArgs e )
        {
            SetReportImage( ReceiptCodes.GetImage( ImageButton , ReceiptCodes.Cash ) );
        }
        #endregion
        #region AddConditons
        internal void AddField2( string FieldName , string Title , ValueType V )
        {
            AddFieldWithCardType( FieldName , Title , V , 0 , ICardType.None );
        }
        internal void AddFieldWithFlag( string FieldName , string Title , ValueType V , byte ThisCardType )
        {
            AddFieldWithCardType( FieldName , Title , V , ThisCardType , ICardType.None );
        }

        internal void AddFieldWithCardType( string FieldName , string Title , ValueType V , byte ThisCardType , ICardType CardType )
        {
            ConditionBuilder.AddField( FieldName , Classes.ProgramLanguage.Term( Title ) , V , ThisCardType , CardType);
        }
        public void AddCondition( string Fd , string Tp , object Vlu1 , object Vlu2 )
        {
            ConditionBuilder.AddCondition( Fd , Tp , Vlu1 , Vlu2 );
        }

        internal void WrapWithWildcards( ref string WheresClose , string ThisClause )
        {
            if( WheresClose.Length > 0 && ThisClause.Length > 0 )
                WheresClose = WheresClose + " AND " + ThisClause; else
            if( ThisClause.Length > 0 )
                WheresClose = WheresClose + " WHERE " + ThisClause;
        }
        #endregion
        #region Properties

        public bool LoadEnteries
        {
            get
            {
                return IsPrinting;
            }
            set
            {
                IsPrinting = value;
            }
        }

        public bool ReadTime
        {
            get
            {
                return IsLoading;
            }
            set
            {
                FromDate2.DateFormat = DateFormats.MinusShort;
                ClosingDate.DateFormat = DateFormats.MinusShort;
            }
        }

        internal void AddSubReport( string Rp , ref string U )
        {
            if( TextAccessor.ToUpperText( Rp , TextAccessor.Slot11 ).Length > 1 )
            {
                if( U.Length > 2 )
                    U = U + " AND "; else
                    U = @"";
                U = U + "(" + Rp + ")";
            }
        }

        internal bool IsDefaultCurrency()
        {
            return Classes.Functions.IsEqualString( DatabaseProperties.DefaultCurrency , CurrencySearch2.Value );
        }
        internal bool RateByDate
        {
            get
            {
                return this["ShowRateByDate"];
            }
        }

        internal double GetAmount()
        {
            return AmountField.Value;
        }
        public bool LoadBills
        {
            get
            {
                return IsExporting;
            }
            set
            {
                IsExporting = value;
            }
        }
        public bool WithReservedRules
        {
            get
            {
                return IsSaving;
            }
            set
            {
                IsSaving = value;
            }
        }
        internal string BuildCondition( string SearchTerm )
        {
            string Str = "";
            if( WithReservedRules && ( CheckBoxes["ArctcleTitleLogical"].Checked || CheckBoxes["ArcticalCodeLogical"].Checked ))
            {
                if( !CheckBoxes["Bill.SourceName"].Checked || !CheckBoxes["Red"].Checked )
                {
                    if( CheckBoxes["Bill.SourceName"].Checked && CheckBoxes["ArctcleTitleLogical"].Checked )
                        return "View_Multiple_And_Tickets.ticket_ID=" + SearchTerm + " And Accounts.Prince=View_Multiple_And_Tickets.Article_ID";
                    if( CheckBoxes["Red"].Checked && CheckBoxes["ArcticalCodeLogical"].Checked )
                        return "View_Multiple_And_Tickets.ticket_ID=" + SearchTerm + " And View_Multiple_And_Tickets.invoice_Id=Article_ID";
                    if( CheckBoxes["ArctcleTitleLogical"].Checked )
                        return "View_Multiple_And_Tickets.ticket_ID=" + SearchTerm + "";
                    if( CheckBoxes["ArcticalCodeLogical"].Checked )
                        return "View_Multiple_And_Tickets.ticket_ID=" + SearchTerm + StringTable.StringTable.GetString2( 129886 );
                    return "Research_Tools_System";
                }
            }
            if( !CheckBoxes["Bill.SourceName"].Checked && CheckBoxes["Red"].Checked )
            {
                Str = "View_Multiple_And_Tickets.ticket_ID=" + SearchTerm + " And View_Multiple_And_Tickets.is_Account=";
            } else if( CheckBoxes["Bill.SourceName"].Checked && !CheckBoxes["Red"].Checked )
                Str = "View_Multiple_And_Tickets.ticket_ID=" + SearchTerm + " ANd View_Multiple_And_Tickets.Article!=";
            return Str;
        }
        internal string BuildPostedCondition()
        {
            return BuildCondition( SelectedGuide );
        }
        internal string BuildDisplayField()
        {
            return AppendCondition( CurrentReportName );
        }

       

        public bool this[string OptionName]
        {
            get
            {
                if( CheckBoxes.Items.IndexOfKey( OptionName ) > -1 )
                    return CheckBoxes[OptionName].Checked; else
                    return false;
            }
        }

        public string PostedField
        {
            get
            {
                return SelectedGuide;
            }
            set
            {
                SelectedGuide = value;
            }
        }

        public bool ViewOptionsTab
        {
            get
            {
                return DateRangeControl.Visible;
            }
            set
            {
                DateRangeControl.Visible = value;
            }
        }


        public bool ViewFieldsTab
        {
            get
            {
                return FieldsTab.Visible;
            }
            set
            {
                FieldsTab.Visible = value;
            }
        }
        public bool ViewConstsTab
        {
            get
            {
                return TbConsts.Visible;
            }
            set
            {
                TbConsts.Visible = value;
            }
        }

        public bool ViewMainConstsTab
        {
            get
            {
                return TabPanel.Visible;
            }
            set
            {
                TabPanel.Visible = value;
            }
        }
        
        public bool ViewRefreshButton
        {
            get
            {
                return RefreshButton.Visible;
            }
            set
            {
                RefreshButton.Visible = value;
            }
        }

        public BillMovementType ShowOnlyBills
        {
            get
            {
                return MovementType;
            }
            set
            {
                MovementType = value;
            }
        }


        bool ValidateControl( Control C )
        {
            string Tgg = Classes.Functions.GetTag( C ) as string;
            if( Tgg != null )
            {
                if( StringMatcher.MatchesText( Tgg , "entersearch" , StringMatcher.EqualsOperation ) )
                {
                    if( ((Dalratra.Controls.EnterData.EnterBySearch)C).IsNeeded && ((Dalratra.Controls.EnterData.EnterBySearch)C).Value.Length > 0 || !((Dalratra.Controls.EnterData.EnterBySearch)C).IsNeeded )
                        return true;
                    ExpandParentSection( C ); return false;
                }
                if( StringMatcher.MatchesText( Tgg , "xtrsearch" , StringMatcher.EqualsOperation ) )
                {
                    if( ((Dalratra.Controls.EnterDataXtra.XtrSearchData)C).IsNeeded && ((Dalratra.Controls.EnterDataXtra.XtrSearchData)C).Value.Length > 0 || !((Dalratra.Controls.EnterDataXtra.XtrSearchData)C).IsNeeded )
                        return true;
                    ExpandParentSection( C ); return false;
                }
            }
            for( int I = 0 ; I < C.Controls.Count ; I++ )
            {
                if( !ValidateControl( C.Controls[I] ) )
                {
                    return false;
                }
            }
            return true;
        }


        internal void ExpandParentSection( Control Cn )
        {
            Control C;
            C = Classes.Functions.GetParent( Cn );
            if( !( C is Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl ) )
                C = Classes.Functions.GetParent( C );
            if( !( C is Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl ) )
                C = Classes.Functions.GetParent( C );
            if( !( C is Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl ) )
                return;
            var Section = ( Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl )C;
            Section.Expand = true;
            foreach( Control i in ConditionList.Controls )
            {
                if( i != Section && StringMatcher.MatchesText( TextAccessor.ToUpperText( i , TextAccessor.Slot02 ) , TextAccessor.ToUpperText( Section , TextAccessor.Slot02 ) , StringMatcher.Exact ) )
                    ((Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl)i).Expand = false;
            }
            TabPanel.Expand = true;

            ShowTip( Cn , Translator.Term( StringTable.StringTable.GetString2( 130024 ) ) );
        }

        public void ShowTip( Control Cr , string Stmnt )
        {
            HelpToolTip.Show( Stmnt , Cr , 3000 );
        }

        private bool ValidateDateRange()
        {
            bool R = ValidateControl( TbConsts ) && ValidateControl( TbMoreOptions );
            if( R )
            {
                if( FromDate2.DateValue > 0d && ClosingDate.DateValue > 0d && FromDate2.DateValue > ClosingDate.DateValue )
                {
                    TabPanel.Expand = true;
                    ShowTip( ClosingDate , Translator.Term( StringTable.StringTable.GetString2( 130060 ) ) );
                    return false;
                }
            }
            return R;
        }

        public bool ClearAllCols
        {
            get
            {
                return IsSearching;
            }
            set
            {
                IsSearching = value;
            }
        }

        public string DataSourceField
        {
            get
            {
                return SearchText;
            }
            set
            {
                SearchText = value;
            }
        }
        internal string JoinCheckedItems(string Tofield)
        {
            string R = "";
            foreach (System.Windows.Forms.ListViewItem i in BillSourceCheckBoxes.CheckedItems)
            {
                if( R.Length > 0 )
                    R += ",";
                R = R + Tofield + StringTable.StringTable.GetString2(18708) + ( TextAccessor.ToUpperText( i , TextAccessor.Text ) ?? "" ).Replace( "'" , "''" ) + "'";
            }
            return R;
        }
        internal string BuildCheckedColumnsList()
        {
            string R = "";
            foreach (System.Windows.Forms.ListViewItem i in BillSourceCheckBoxes.CheckedItems)
            {
                if( R.Length > 0 )
                    R += ",";
                R = R + SearchText + StringTable.StringTable.GetString2(18708) + ( TextAccessor.ToUpperText( i , TextAccessor.Text ) ?? "" ).Replace( "'" , "''" ) + "'";
            }
            return R;
        }
        #endregion

    }
}
