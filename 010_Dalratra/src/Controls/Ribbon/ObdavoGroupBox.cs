using System;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoGroupBox: GroupBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool Timer1 { get; set; }
        public bool UseInEnterDataStyle { get; set; }
        public System.Drawing.Color BorderLineColor { get; set; }
        public System.Drawing.Color Color { get; set; }
        public bool UnderlineLabel { get; set; }
        public bool UseProgramStyle { get; set; }
        public bool UseTheControlAsColumn { get; set; }
        public bool UseVisualStyleBackColor { get; set; }
        public bool UsesBackground { get; set; }
        public bool WholeBackGround { get; set; }

        private Elegant.Ui.ControlBase FRelatedControl;

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            // The menu is copied only when it changes, so a RelatedControl assigned later does not
            // receive the current menu.
            if (FRelatedControl != null)
                FRelatedControl.ContextMenuStrip = ContextMenuStrip;
        }
        /// <summary>
        /// النصوص المماثلة 
        /// لهذا ما يتم استبدال هذه النصوص إذا وجدت 
        /// بالنص الموجود في الخاصية  ، ويجب أن تكون الرموز مفصولة بـ ~
        /// </summary>

		private string FReplasmentLabel;

        /// <summary>
        /// الزر التي تعتمد عليه هذه الخانة 
        /// في حال تحديد نص مصاحب للزر
        /// </summary>

        public Elegant.Ui.ControlBase RelatedControl
        {
            get { return FRelatedControl; }
            set { FRelatedControl = value; }
        }

        /// <summary>
        /// النصوص المماثلة 
        /// لهذا ما يتم استبدال هذه النصوص إذا وجدت 
        /// بالنص الموجود في الخاصية  ، ويجب أن تكون الرموز مفصولة بـ ~
        /// </summary>

        public string ReplasmentLabel
        {
            get { return FReplasmentLabel; }
            set { FReplasmentLabel = value; }
        }
        private string FWord;
		/// <summary>
		/// إذا كانت هذه الخانة تجميعة كلمات فهذا معناها ما هي هذه الكلمة التي نحاول الحصول على مكافئها
		/// هذه الخاصية توضع تلقائيا ولا يجب وضعها إلا في حالة الضرورة
		/// </summary>
		public string Word { 
			get{return FWord;}
            set
            {
                FWord = value;
                // Shows the raw word until SetTerm replaces it with its translation.
                this.Text = FWord;
            }
		}
        
        /// <summary>
        /// إذا تم تعيينها تساوي <b>true</b> معناها أن على الخانة إعادة ترتيب عناصرها 
        /// </summary>
        public bool AutoSetRightToLeft;
        public ObdavoGroupBox()
		{
			AutoSetRightToLeft=true;
            FReplasmentLabel = "";
            FWord = "";
            this.BackColor = System.Drawing.Color.Transparent;
            RightToLeftChanged+=new EventHandler(ObdavoGroupBox_RightToLeftChanged);
        }
        
        private void ObdavoGroupBox_RightToLeftChanged(object sender, EventArgs e)
        {
            // This runs on every direction change, but only a switch to Yes rearranges the
            // children. Switching back to No does not undo the rearrangement.
            if (!AutoSetRightToLeft)
                return;
            /// أعيد ترتيب عناصر المجموعة
            /// بحيث تكون متوافقة مع إتجاه الكتابة
            if (this.RightToLeft == RightToLeft.Yes)
            {
                ResitRightToLeft();
            }
        }
        
        public void ResitRightToLeft()
        {
            foreach (Control c in Controls)
            {
                // Mirrors each child within the box. For example, in a box of width 200, a child
                // at left 10 with width 50 moves to left 140 (200 - (10 + 50)). Running it twice
                // restores the positions.
                c.Left = Width - (c.Left + c.Width);
                // Only the listed anchor combinations are swapped; any other combination is kept
                // as it is.
                if (c.Anchor == (AnchorStyles.Left | AnchorStyles.Top))
                    c.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                else if (c.Anchor == (AnchorStyles.Right | AnchorStyles.Top))
                    c.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                else if (c.Anchor == (AnchorStyles.Right | AnchorStyles.Bottom))
                    c.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                else if (c.Anchor == (AnchorStyles.Left | AnchorStyles.Bottom))
                    c.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
                else if (c.Anchor == (AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom))
                    c.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
            }
        }
        /// <summary>
        /// لتعيين الكلمة التي تسمح بكتابة الترجمة
        /// </summary>
        public void SetTerm()
        {
            // Replaces the caption with the translation of Word, so it must run after Word is set.
            Text = Translator.Term(FWord);
        }       
    }
}
