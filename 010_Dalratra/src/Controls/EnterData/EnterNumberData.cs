/*
 * Numeric entry box that keeps a double alongside its text. Pressing Enter or leaving the box
 * reparses the text through EnCoding.Val and passes the result to SetNumber. SetNumber raises
 * BeforeNumberChange, stores the value, rewrites the text in the format chosen by Formatetype, and
 * then raises NumberChanged. While ProgramProperties.ProgramLoaded is false, only the stored value
 * changes: no text is written and no event is raised.
 */
using System;
using Dalratra.Classes;
using System.Windows.Forms;

namespace Dalratra.Controls.EnterData
{
   public partial class EnterNumberData: EnterTextData
   {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.

       public event EventHandler BeforeNumberChange;
       public event EventHandler NumberChanged;
       public int MaxLevel = 10;
       IFormatetype lFromatetype = IFormatetype.Custom;
       bool lAutoNumber = false;
       bool lClearOnNew = false;
       bool lAllowPart = true;
       /// <summary>
       /// Backing value for Number; it changes only through SetNumber, or directly from code in the
       /// same assembly.
       /// </summary>
       internal double number = 0;

       string lRW = "";
       public bool StaticZeroCount = true;

       /// <summary>
       /// Default format, used when Formatetype is not Ammount, Quantity or Rate.
       /// </summary>
       string lSCstm;
        public EnterNumberData()
            : base()
       {
           lSCstm = "#,##0.#";
           this.TextAlign = HorizontalAlignment.Center;
           this.Leave += new EventHandler(HandleLeave);

           this.KeyDown += new KeyEventHandler(HandleKeyDown);
           // Subscribing the empty handlers keeps both events non-null, so SetNumber can invoke
           // them without a null check.
           BeforeNumberChange += new EventHandler(HandleBeforeNumberChange);
           NumberChanged += new EventHandler(HandleNumberChanged);
           // Formats the initial 0, but only if the program is already loaded.
           SetNumber(number);

        }
        void HandleNumberChanged(object c, EventArgs e) 
        {
        }
        void HandleBeforeNumberChange(object c, EventArgs e) 
        {
        }
        void HandleKeyDown(object c, KeyEventArgs e)
        {
            // Enter commits typed text the same way leaving the box does.
            if (e.KeyCode == Keys.Enter) SetNumber(Dalratra.Classes.EnCoding.Val(this.Text));
        }

        public IFormatetype Formatetype
        {
            get { return lFromatetype; }
            set { lFromatetype = value; }
        }

        void HandleLeave(object c, EventArgs e)
        {
            SetNumber(Dalratra.Classes.EnCoding.Val(this.Text));
        }

        public bool AllowPart
        {
            get { return lAllowPart; }
            set { lAllowPart = value; }
        }

        public bool AutoNumber
        {
            get { return lAutoNumber; }
            set { lAutoNumber = value; }
        } 

        public bool ClearOnNew
        {
            get { return lClearOnNew; }
            set { lClearOnNew = value; }
        }

        public double Number
        {
            get { return number; }
            set { SetNumber(value); }
        }

        public string ReserveWord
        {
            get { return lRW; }
            set
            {
                lRW = value;
            }
        }

        public string NumberCustomFormat
        {
            get { return lSCstm; }
            set
            {
                // Everything from the pattern onward is replaced, so any suffix after it is
                // dropped. For example, "R #,##0.#" with ZeroCount 2 becomes "R #,##0.00".
                if (value.IndexOf("#,##0.#")>-1) 
                {
                   lSCstm = value.Substring(0, value.IndexOf("#,##0.#")) + "#,##0." + new string('0', DatabaseProperties.ZeroCount);
                }
                else lSCstm = value;
            }
        }
        /// <summary>
        /// The getter uses plain ToString() on the stored number. The setter writes only Text, so
        /// Number catches up at the next Enter or Leave.
        /// </summary>
        public string Value
        {
            get
            {
                double x = Number;
                return x.ToString();
            }
            set { this.Text = value; }
        }



        public void SetNumber(double NVlu)
        {
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded) BeforeNumberChange(null, null);
            // With AllowPart false the cast truncates toward zero, so 2.7 becomes 2 and -2.7
            // becomes -2.
            if (lAllowPart) number = NVlu;
            else number = (int)NVlu;
            if (!Dalratra.Classes.ProgramProperties.ProgramLoaded) return;
                switch (lFromatetype)
            {
                case IFormatetype.Ammount:
                    this.Text = number.ToString(DatabaseProperties.ValuesFormat);
                    break;
                case IFormatetype.Quantity:
                    this.Text = number.ToString(DatabaseProperties.QuantityFormat);
                    break;
                case IFormatetype.Rate:
                    this.Text = number.ToString(DatabaseProperties.RateFormat);
                    break;
                default:
                    this.Text = number.ToString(lSCstm);
                    break;
            }            
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded) NumberChanged(null, null);
        }

   }
}
