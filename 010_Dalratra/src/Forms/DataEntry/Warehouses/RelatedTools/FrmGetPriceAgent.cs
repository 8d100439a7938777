/*
 * Shows a modal, read-only list of agent price rows for one agent, item and unit, and returns
 * amounts scaled by the chosen row's rate. GetPrice stores the three filters in fields, attaches
 * Init to FormWillBeLoad and opens the dialog. The designer's own FormWillBeLoad handler builds
 * the grid columns, and Init fills the disabled filter controls and loads the rows through
 * SetWhere. Accept stays disabled until a row is current, and on acceptance CheckClose writes four
 * products into mvRates, which GetPrice returns once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools {
	/// <summary>
	/// Класс, возвращающий цены представленные в разрезе по ценам выданным агенту
	/// для выбранной номенклатурной позиции
	/// </summary>
	public class FrmGetPriceAgent : Dalratra.Controls.Forms.FormOKCancel {
		// The help topic its designer sets; no help is opened by topic here, so it is only kept.
		public string HelpTopicId { get; set; }
		private string mvFiltredAgent;					//Фильтруемый агент
		private string mvFiltredItm;						//Фильтруемая номенклатура
		private int mvFiltredUnit;							//Фильтруемая единица измерения
		/// <summary>
		/// CheckClose fills keys 0 to 3 with the rate times the values in columns ML.fSt1[1829] and
		/// ML.fSt1[2268], the sum without VAT and the VAT sum; the entries stay unchanged if
		/// acceptance is cancelled.
		/// </summary>
		private IntAndDoubleCollection mvRates;	//коллекция значений возвращаемых цен и курсов
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid EMSPrG;
		private TenTec.Windows.iGridLib.iGCellStyle EMSPrGCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle EMSPrGColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle EMSPrGRowTextColCellStyle;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData FSAgnt;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData AkItm;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo FltUnt;

		/// <summary>
		///  Конструктор класса, создающий компоненты и инициализирующие свойства
		/// </summary>
		public FrmGetPriceAgent() {
			//
			// Требуется для поддержки конструктора формы Windows forms
			//
			InitializeComponent();
			mvFiltredAgent = "";
			mvFiltredItm = "";
			mvFiltredUnit = 0;
			mvRates = new IntAndDoubleCollection();
			components = null;
		}

		/// <summary>
		/// Функция, возвращающая коллекцию типов цен, курсов и текущей цены 
		/// по выбранному контрагенту, номенклатурной позиции и 
		/// единице измерения.
		/// </summary>
		public IntAndDoubleCollection GetPrice(string fAgnt,string fItm,int fUnt) {
			mvFiltredAgent = fAgnt;
			mvFiltredItm = fItm;
			mvFiltredUnit = fUnt;
			// Attached on each call and run when the dialog starts loading; it reads the three
			// fields above, so they must be set before ShowMeAsDialog.
			this.FormWillBeLoad+=new EventHandler(FrmGetPriceAgent_FormWillBeLoad);
			ShowMeAsDialog();
			return mvRates;
		}

		/// <summary>
		/// Обработчик начала загрузки формы
		/// </summary>
		private void FrmGetPriceAgent_FormWillBeLoad(object c,EventArgs e) {
			Init();
		}

		/// <summary>
		/// Процедура создания колонок грида
		/// </summary>
		private void CreateCols() {
			// SetWhere and CheckClose index cells by these same strings, so a caption change here
			// must be matched there.
			EMSPrG.AddTextColumn("Цена прихода");
			EMSPrG.AddDateColumn(ML.fSt1[3603],"@@c",100,false,DatabaseProperties.ShortDateFormat);
			EMSPrG.AddNumber(ML.fSt1[3160],ML.fSt1[3160],false,"","","0.00");
			EMSPrG.AddNumber(ML.fSt1[1120],ML.fSt1[1120],false,"","",DatabaseProperties.QuantityFormat);
			EMSPrG.AddNumber(ML.fSt1[1829],ML.fSt1[1829],false,"","",DatabaseProperties.ValuesFormat);
			EMSPrG.AddNumber(ML.fSt1[2268],ML.fSt1[2268],false,"","",DatabaseProperties.ValuesFormat);
			EMSPrG.AddNumber(ML.TrD00("Сумма без ндс"),ML.TrD00("Сумма без ндс"),false,"","",DatabaseProperties.ValuesFormat);
			EMSPrG.AddNumber(ML.TrD00("Сумма ндс"),ML.TrD00("НДС"),false,"","",DatabaseProperties.ValuesFormat);
			EMSPrG.AddNumber(ML.fSt1[2611],ML.fSt1[2611],false,"","",DatabaseProperties.ValuesFormat);
			EMSPrG.AddNumber(ML.fSt1[2368],ML.fSt1[2368],false,"","",DatabaseProperties.RateFormat);

		}

		private void Init() {
			FSAgnt.Value=mvFiltredAgent;
			AkItm.Value=mvFiltredItm;
			// Fixed unit choices 1 to 3; SetValue selects the one passed to GetPrice, and the
			// combo is disabled, so it only displays the filter.
			FltUnt.AddItem(1,ML.TrA00("Основная"));
			FltUnt.AddItem(2,ML.TrA00("Тарная"));
			FltUnt.AddItem(3,ML.TrA00("Расходная"));
			FltUnt.FormattingEnabled=false;
			FltUnt.SetValue(mvFiltredUnit);
	
			EMSPrG.EnterDataGridCurrentRowChanged += new EventHandler(EMSPrG_EnterDataGridCurrentRowChanged);
			EMSPrG.CellDoubleClick += new iGCellDoubleClickEventHandler(EMSPrG_DoubleClick);
			
			// Kept off until the grid reports a current row, so an empty result cannot be accepted
			// through the button.
			acceptButton.Enabled=false;
			
			SetWhere();
		}

		/// <summary>
		/// Double-clicking a cell requests acceptance without using the button.
		/// </summary>
		void EMSPrG_DoubleClick(object c, iGCellDoubleClickEventArgs e) {
			this.SetAccepted();
		}

		/// <summary>
		/// Обработчик смены текущей строки грида
		/// </summary>
		void EMSPrG_EnterDataGridCurrentRowChanged(object c, EventArgs e) {
			acceptButton.Enabled=(EMSPrG.CurRow!=null);
		}

		/// <summary>
		/// Экранирование кавычек в значении, подставляемом в запрос
		/// </summary>
		private static string SqlText(string value) {
			// Doubles each single quote, so a'b becomes a''b inside the quoted literal; null is
			// returned as null, which the string concatenation in SetWhere turns into an empty
			// literal.
			if (value==null)
				return null;
			return value.Replace("'","''");
		}

		/// <summary>
		/// Обновление данных в гриде
		/// </summary>
		private void SetWhere() {
			// Agent and item are inserted as quoted text through SqlText, while the unit is
			// appended as digits; for example, unit 2 gives AACUNT=2.
			String mySql="select "+
				"DT1100T.AACPRICEAGT, DT1100T.PLANDATE, DT1100T.PRICE, DT1100T.Q, "+
				"DT1100T.NDS, DT1100T.SUMWONDS, DT1100T.SUMWNDS, DT1100T.SUMWNDS, "+
				"DT1100T.CONTRATEAGT "+
				" from DT1100T where DT1100T.AACMC='"+SqlText(mvFiltredAgent)+"'"+
				" and DT1100T.AACITM='"+SqlText(mvFiltredItm)+"'"+
				" and DT1100T.AACUNT="+mvFiltredUnit.ToString();
			TBReader fQur=Dalratra.Classes.Functions.GetTBReader(mySql,DataAccessingType.ReadOnly);
			// Rows are allocated from the reader's count before reading, so each record is written
			// straight into the row at CurrentRowIndex.
			EMSPrG.Rows.Count=fQur.Count;
			EMSPrG.SetRowsNumbers();
			while (fQur.Read()) {
				if (ProgramLanguage.IsSecondLang)
					EMSPrG["Цена прихода",fQur.CurrentRowIndex]=fQur.IsNull("NlName","EnName");
				else
					EMSPrG["Цена прихода",fQur.CurrentRowIndex]=fQur["EnName"];
				EMSPrG[ML.fSt1[3603],fQur.CurrentRowIndex]=fQur[ML.fSt1[3603]];
				EMSPrG[ML.fSt1[3160],fQur.CurrentRowIndex]=fQur[ML.fSt1[3160]];
				EMSPrG[ML.fSt1[1120],fQur.CurrentRowIndex]=fQur[ML.fSt1[1120]];
				EMSPrG[ML.fSt1[1829],fQur.CurrentRowIndex]=fQur[ML.fSt1[1829]];
				EMSPrG[ML.fSt1[2268],fQur.CurrentRowIndex]=fQur[ML.TrA00("Цена без ндс")];
				EMSPrG[ML.TrD00("Сумма без ндс"),fQur.CurrentRowIndex]=fQur[ML.TrA00("Сумма без ндс")];
				EMSPrG[ML.TrD00("Сумма ндс"),fQur.CurrentRowIndex]=fQur[ML.TrA00("Сумма ндс")];
				EMSPrG[ML.fSt1[2611],fQur.CurrentRowIndex]=fQur[ML.fSt1[2611]];
				EMSPrG[ML.fSt1[2368],fQur.CurrentRowIndex]=fQur[ML.fSt1[2368]];
			}
		}

		private bool CheckClose() {
			if (EMSPrG.CurRow==null)
				return(false);
			int Row=EMSPrG.CurRow.Index;
			// The rate from column ML.fSt1[2368] multiplies every stored value; for example, a
			// rate of 1.5 and a value of 100 store 150.
			Double rat=Dalratra.Classes.Functions.CNumber(EMSPrG[ML.fSt1[2368],Row]);
			mvRates[0]=rat*Dalratra.Classes.Functions.CNumber(EMSPrG[ML.fSt1[1829],Row]);
			mvRates[1]=rat*Dalratra.Classes.Functions.CNumber(EMSPrG[ML.fSt1[2268],Row]);
			mvRates[2]=rat*Dalratra.Classes.Functions.CNumber(EMSPrG[ML.TrD00("Сумма без ндс"),Row]);
			mvRates[3]=rat*Dalratra.Classes.Functions.CNumber(EMSPrG[ML.TrD00("Сумма ндс"),Row]);
			return(true);
		}

		/// <summary>
		/// Cancelling keeps the dialog open when there is no current row, so mvRates is only
		/// written from an actual row.
		/// </summary>
		private void binderPriceAgent_Accepted(object c, System.ComponentModel.CancelEventArgs e) {
			if(!CheckClose())
				e.Cancel=true;
		}

		/// <summary>
		/// Hooked to FormWillBeLoad in InitializeComponent, which runs in the constructor before
		/// GetPrice attaches Init.
		/// </summary>
		private void FrmGetPriceAgent_Load(object sender, EventArgs e) {
			CreateCols();
		}

		/// <summary>
		/// Стандартная процедура освобождения ресурсов
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Makes the grid read-only with no adding or deleting of rows, disables the three filter
        /// controls, and attaches the column builder and the acceptance check.
        /// </summary>
        private void InitializeComponent() {
            this.EMSPrG = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.EMSPrGCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.EMSPrGColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.EMSPrGRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.FSAgnt = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.AkItm = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.FltUnt = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EMSPrG)).BeginInit();
            this.SuspendLayout();
            // 
            // EMSPrG
            // 
            this.EMSPrG.AfectRowSaveEvent = false;
            this.EMSPrG.AllowAddRows = false;
            this.EMSPrG.AllowDeleteRows = false;
            this.EMSPrG.AllowUserToSortData = true;
            this.EMSPrG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.EMSPrG.AutoLoadData = true;
            this.EMSPrG.AutoSaveData = true;
            this.EMSPrG.BackgroundColor = System.Drawing.Color.White;
            this.EMSPrG.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.EMSPrG.ClearOnNew = true;
            this.EMSPrG.CurrencyField = "";
            this.EMSPrG.DefaultCol.CellStyle = this.EMSPrGCellStyle;
            this.EMSPrG.DefaultCol.ColHdrStyle = this.EMSPrGColHdrStyle;
            this.EMSPrG.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EMSPrG.Header.Height = 19;
            this.EMSPrG.IsNeeded = true;
            this.EMSPrG.Location = new System.Drawing.Point(12, 60);
            this.EMSPrG.MainField = "";
            this.EMSPrG.MinRowsCount = 0;
            this.EMSPrG.Name = "EMSPrG";
            this.EMSPrG.NeedToSetChange = true;
            this.EMSPrG.ReadOnly = true;
            this.EMSPrG.RecordGuideField = "";
            this.EMSPrG.RowTextCol.CellStyle = this.EMSPrGRowTextColCellStyle;
            this.EMSPrG.SaveinTable = "";
            this.EMSPrG.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.EMSPrG.ShowNumbers = true;
            this.EMSPrG.Size = new System.Drawing.Size(607, 231);
            this.EMSPrG.TabIndex = 3;
            this.EMSPrG.TreeCol = null;
            this.EMSPrG.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.EMSPrG.UseProgramStyle = true;
            this.EMSPrG.WindowKey = "";
            this.EMSPrG.Word = "";
            // 
            // FSAgnt
            // 
            this.FSAgnt.ClearOnNew = true;
            this.FSAgnt.DefaultValue = "";
            this.FSAgnt.Enabled = false;
            this.FSAgnt.HelpTopicId = "7371";
            this.FSAgnt.IsNeeded = false;
            this.FSAgnt.IsUnique = false;
            this.FSAgnt.KeyField = "AACMC";
            this.FSAgnt.KeyTermField = "TrmName";
            this.FSAgnt.Location = new System.Drawing.Point(12, 17);
            this.FSAgnt.MaxLength = 256;
            this.FSAgnt.Name = "FSAgnt";
            this.FSAgnt.RelatedLabel = null;
            this.FSAgnt.SaveInField = "";
            this.FSAgnt.SearchAutoType = ICardType.AgentsCards;
            this.FSAgnt.SearchCondition = "";
            this.FSAgnt.Size = new System.Drawing.Size(259, 21);
            this.FSAgnt.TabIndex = 4;
            this.FSAgnt.TabStopAdvanced = true;
            this.FSAgnt.Value = "";
            this.FSAgnt.Word = "TrmName";
            // 
            // AkItm
            // 
            this.AkItm.ClearOnNew = true;
            this.AkItm.DefaultValue = "";
            this.AkItm.Enabled = false;
            this.AkItm.HelpTopicId = "7371";
            this.AkItm.IsNeeded = false;
            this.AkItm.IsUnique = false;
            this.AkItm.KeyField = "AACITM";
            this.AkItm.KeyTermField = "SBEnName";
            this.AkItm.Location = new System.Drawing.Point(326, 6);
            this.AkItm.MaxLength = 256;
            this.AkItm.Name = "AkItm";
            this.AkItm.RelatedLabel = null;
            this.AkItm.SaveInField = "";
            this.AkItm.SearchAutoType = ICardType.Items;
            this.AkItm.SearchCondition = "";
            this.AkItm.Size = new System.Drawing.Size(259, 21);
            this.AkItm.TabIndex = 4;
            this.AkItm.TabStopAdvanced = true;
            this.AkItm.Value = "";
            this.AkItm.Word = "SBEnName";
            // 
            // FltUnt
            // 
            this.FltUnt.ClearOnNew = false;
            this.FltUnt.DataValue = null;
            this.FltUnt.DefaultValue = null;
            this.FltUnt.DisplayMemberIsTerm = false;
            this.FltUnt.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.FltUnt.FormattingEnabled = false;
            this.FltUnt.Enabled = false;
            this.FltUnt.HelpTopicId = null;
            this.FltUnt.IsNeeded = false;
            this.FltUnt.KeyField = null;
            this.FltUnt.KeyTermField = null;
            this.FltUnt.Location = new System.Drawing.Point(326, 33);
            this.FltUnt.Name = "FltUnt";
            this.FltUnt.OrderField = "SLName";
            this.FltUnt.ReserveWord = "";
            this.FltUnt.SaveInField = "";
            this.FltUnt.SearchCondition = "";
            this.FltUnt.Size = new System.Drawing.Size(259, 21);
            this.FltUnt.Sorted = false;
            this.FltUnt.SourceStatement = "";
            this.FltUnt.TabIndex = 5;
            this.FltUnt.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.FltUnt.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.FltUnt.Word = "";
            // 
            // FrmGetPriceAgent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 339);
            this.Controls.Add(this.FltUnt);
            this.Controls.Add(this.FSAgnt);
            this.Controls.Add(this.EMSPrG);
            this.Controls.Add(this.AkItm);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.HelpTopicId = "4892";
            this.Text = "7371";
            this.DoubleBuffered = true;
            this.Word = "7371";
            this.FormWillBeLoad += new System.EventHandler(this.FrmGetPriceAgent_Load);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.binderPriceAgent_Accepted);
            this.Controls.SetChildIndex(this.AkItm, 0);
            this.Controls.SetChildIndex(this.EMSPrG, 0);
            this.Controls.SetChildIndex(this.FSAgnt, 0);
            this.Controls.SetChildIndex(this.FltUnt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EMSPrG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
