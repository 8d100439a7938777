namespace Dalratra.Forms.DataEntry.Custumize
{
    partial class FrmAddColumn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbColType;
        public Dalratra.Controls.EnterDataDalratra.XtrDataText TName;
        public Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbCardTp;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.CmbColType				= new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.TName					= new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.CmbCardTp				= new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			// 
			// CmbColType
			// 
			this.CmbColType.ClearOnNew				= false;
			this.CmbColType.DataValue				= null;
			this.CmbColType.DefaultValue			= null;
			this.CmbColType.DisplayMemberIsTerm		= false;
			this.CmbColType.DrawMode				= System.Windows.Forms.DrawMode.Normal;
			this.CmbColType.IsActive				= false;
			this.CmbColType.IsDirty					= false;
			this.CmbColType.FormatInfo				= null;
			this.CmbColType.FormatString			= "";
			this.CmbColType.FormattingEnabled		= false;
			this.CmbColType.Identifier				= "";
			this.CmbColType.IsNeeded				= true;
			this.CmbColType.KeyBuffer				= "";
			this.CmbColType.LabelText				= "CardType";
			this.CmbColType.Location				= new System.Drawing.Point(17, 64);
			this.CmbColType.Name					= "CmbColType";
			this.CmbColType.OrderField				= "Name";
			this.CmbColType.ReserveWord				= "";
			this.CmbColType.SaveInField				= "";
			this.CmbColType.SearchCondition			= "";
			this.CmbColType.Size					= new System.Drawing.Size(336, 21);
			this.CmbColType.SortedItems				= false;
			this.CmbColType.SourceStatement			= "";
			this.CmbColType.TabIndex				= 1;
			this.CmbColType.ValueMemberField		= 248;
			this.CmbColType.ValueMemberType			= Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
			this.CmbColType.ValueType				= Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.CmbColType.Word					= "CardType";
			this.CmbColType.SelectedValueChanged    += new System.EventHandler(this.CmbCardTp_SelectedValueChanged);
			// 
			// TName
			// 
			this.TName.CharsList			= "";
			this.TName.ClearOnNew			= true;
			this.TName.Identifier			= "";
			this.TName.IsNeeded				= true;
			this.TName.IsUnique				= false;
			this.TName.KeyBuffer			= "";
			this.TName.LabelText			= "Name";
			this.TName.Location				= new System.Drawing.Point(17, 18);
			this.TName.MaxLength			= 256;
			this.TName.Name					= "TName";
			this.TName.RelatedLabel			= null;
			this.TName.ReserveWord			= "";
			this.TName.SaveInField			= "";
			this.TName.Size					= new System.Drawing.Size(336, 21);
			this.TName.TabIndex				= 0;
			this.TName.ValueEquation		= "";
			this.TName.ValueMemberField		= 261;
			this.TName.Word					= "Name";
			// 
			// CmbCardTp
			// 
			this.CmbCardTp.ClearOnNew				= false;
			this.CmbCardTp.DataValue				= null;
			this.CmbCardTp.DefaultValue				= null;
			this.CmbCardTp.DisplayMemberIsTerm		= false;
			this.CmbCardTp.DrawMode					= System.Windows.Forms.DrawMode.Normal;
			this.CmbCardTp.IsActive					= false;
			this.CmbCardTp.IsDirty					= false;
			this.CmbCardTp.FormatInfo				= null;
			this.CmbCardTp.FormatString				= "";
			this.CmbCardTp.FormattingEnabled		= false;
			this.CmbCardTp.Identifier				= "";
			this.CmbCardTp.IsNeeded					= false;
			this.CmbCardTp.KeyBuffer				= "";
			this.CmbCardTp.LabelText				= "Card Type";
			this.CmbCardTp.Location					= new System.Drawing.Point(17, 110);
			this.CmbCardTp.Name						= "CmbCardTp";
			this.CmbCardTp.OrderField				= "Name";
			this.CmbCardTp.ReserveWord				= "";
			this.CmbCardTp.SaveInField				= "";
			this.CmbCardTp.SearchCondition			= "";
			this.CmbCardTp.Size						= new System.Drawing.Size(336, 21);
			this.CmbCardTp.SortedItems				= false;
			this.CmbCardTp.SourceStatement			= "";
			this.CmbCardTp.TabIndex					= 2;
			this.CmbCardTp.ValueMemberField			= 248;
			this.CmbCardTp.ValueMemberType			= Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
			this.CmbCardTp.ValueType				= Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.CmbCardTp.Visible					= false;
			this.CmbCardTp.Word						= "Card Type";
            // 
            // FrmAddColumn
            // 
            this.AutoScaleDimensions	= new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode			= System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize				= new System.Drawing.Size(387, 202);
			this.Controls.Add(this.CmbCardTp);
			this.Controls.Add(this.CmbColType);
			this.Controls.Add(this.TName);
            this.Font					= new System.Drawing.Font("Arial", 8.5F);
			this.Text					= "Add Column";
			this.Word					= "Add Column";
			this.Accepted				+= new System.ComponentModel.CancelEventHandler(this.FrmAddColumn_Accepted);
			this.Name					= "FrmAddColumn";
			this.Controls.SetChildIndex(this.TName, 0);
			this.Controls.SetChildIndex(this.CmbColType, 0);
			this.Controls.SetChildIndex(this.CmbCardTp, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
