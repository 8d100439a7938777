/*
 * A popup menu entry that paints a gradient background with an arrow icon and its text, mirrored
 * for right-to-left languages. Child entries are kept in Items, not in Controls. Hovering or
 * releasing the mouse raises Openning and then passes the item to PopUpTools.ShowPopup if it is
 * enabled and has children. The string indexer finds a child by Name, and when none matches it
 * creates and adds a translated one. Mouse enter and mouse up draw highlighted gradients straight
 * onto the control, and mouse leave invalidates it so OnPaint brings back the normal look.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Dalratra.Classes;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
	public class XtrPopupItem : Control
	{
		private Image _MyIcon;

        public string Word = "";
		public Color NmColor = Color.Empty;

        public List<Control> Items = new List<Control>();
		private int  _Height = 0;

        public XtrPopupItem(string Txt)
		{
			// The 225x21 size is also the MinimumSize, so the item keeps at least this size; 21
			// matches the height of every gradient brush below.
			this.Size = new System.Drawing.Size(225, 21);
            this.MinimumSize = this.Size;

			this.BackColor = ProgramProperties.StyleFormColor;
			this.Text = Txt;
			
            MouseEnter += new EventHandler(OnMyPaint);
            MouseLeave += new EventHandler(onLeave);
			MouseUp += new MouseEventHandler(XtrPopupItem_MouseUp);
            MouseHover += new EventHandler(onHover);

			this.NmColor = ProgramProperties.StyleFormColor;
            // Subscribing its own handler here means Openning always has at least one handler when
            // ShowThisPopUp raises it.
            this.Openning += new System.ComponentModel.CancelEventHandler(XtrPopupItem_Openning);

            this.VisibleChanged += new EventHandler(XtrPopupItem_VisibleChanged);
		}

		void XtrPopupItem_VisibleChanged(object sender, EventArgs e)
		{
			
		}

		void XtrPopupItem_Openning(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}
		/// <summary>
		/// The first read picks a left or right arrow based on the current language direction; a
		/// value set at any time replaces it.
		/// </summary>
		public Image MyIcon
		{
			get
			{
				if (_MyIcon == null)
				{
					if (ProgramLanguage.IsRightToLeft)
						_MyIcon = ProgramResource.ArLeft;
					else
						_MyIcon = ProgramResource.ArRight;
				}
				return _MyIcon;
			}

			set
			{
				_MyIcon = value;
			}
		}

        public bool ItemExists(string BtName)
        {
            foreach (Control c in Items)
            {
                if (c.Name == BtName) return true;
            }
            return false;
        }
		public event CancelEventHandler Openning;
		
		/// <summary>
		/// Returns the first child whose Name matches; otherwise it adds a new item named BtName
		/// with text from Translator.Term(BtName). A matching child that is not an XtrPopupItem
		/// makes the cast throw.
		/// </summary>
		public XtrPopupItem this[string BtName]
		{
			get
			{
				foreach (Control c in Items)
				{
					if (c.Name == BtName) return (XtrPopupItem)c;
				}
				return (XtrPopupItem)AddItem(BtName, Translator.Term(BtName));
            }
		}

        public XtrPopupItem AddItem(string TName, string IText)
		{
          
            XtrPopupItem Btn = new XtrPopupItem(IText);
			Btn.Name = TName;

			Items.Add(Btn);
			return Btn;
		}

        /// <summary>
        /// Unlike AddItem, this keeps the untranslated Word on the child and builds the shown text
        /// from it.
        /// </summary>
        public XtrPopupItem AddItemWithWord(string TName, string Word)
        {

            XtrPopupItem Btn = new XtrPopupItem(Translator.Term(Word));
            Btn.Word = Word;
            Btn.Name = TName;

            Items.Add(Btn);
            return Btn;
        }
        private void onHover(object c, EventArgs e)
        {
            ShowThisPopUp();
        }
        private void ShowThisPopUp()
        {
            // The event is raised even for disabled or empty items, and the Cancel value in its
            // args is not read afterwards.
            Openning(this, new System.ComponentModel.CancelEventArgs());
            if (this.Enabled && Items.Count > 0)
            {
                PopUpTools.ShowPopup(this);
            }
           
        }
        void XtrPopupItem_MouseUp(object sender, MouseEventArgs e)
		{
			Graphics g = this.CreateGraphics();
			// Gives a pressed look, fading from the active color to white, before the popup opens.
			g.FillRectangle(new LinearGradientBrush(new Point(0, 0), new Point(0, 21), PopUpTools.ControlActiveColor, Color.White), 0, 0, this.Width, this.Height);
			               	
			DrawBtnText(g);

            ShowThisPopUp();
		}
		private void onLeave(object c,EventArgs e)
		{
            this.Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(new LinearGradientBrush(new Point(0, 0), new Point(0, 21), Color.White, PopUpTools.ControlBackColor1), 0, 0, this.Width, this.Height);
			DrawBtnText(e.Graphics);
		}

		private Rectangle Rc
		{
			get
			{
				// The rectangle is taken from the size at the first read where the width is
				// positive, and it is not refreshed after later resizes.
				if (_Rc.Width < 1) _Rc = new Rectangle(0, 0, this.Width, this.Height);
				return _Rc;
			}
		}
		private StringFormat DescriptionStrFormat
		{
			get
			{
				if (_DescriptionStrFormat == null)
				{
					_DescriptionStrFormat = new StringFormat();
					_DescriptionStrFormat.Alignment = (StringAlignment.Far);
					_DescriptionStrFormat.LineAlignment = (StringAlignment.Far);
					_DescriptionStrFormat.FormatFlags = (StringFormatFlags.DirectionRightToLeft);
				}
				return _DescriptionStrFormat;
			}
		}
        Rectangle _Rc = new Rectangle();
		StringFormat _DescriptionStrFormat;

		void OnMyPaint(object c, EventArgs e)
		{
			Graphics g = this.CreateGraphics();
			g.FillRectangle(new LinearGradientBrush(new Point(0, 0), new Point(0, 21), ProgramProperties.StyleFormColor, PopUpTools.ControlActiveColor ), 0, 0, this.Width, this.Height);

			DrawBtnText(g);
		}
		void DrawBtnText(Graphics g)
		{
			// Disabled items draw their text in navy instead of ForeColor.
			Color _FtC = (this.Enabled) ? this.ForeColor : Color.Navy;
			   
				if (ProgramLanguage.IsRightToLeft )
				{
					// In right-to-left mode the icon sits at the right edge. For example, with
					// Width 225 and text 100 wide, the icon starts at x=204 and the text box
					// starts at x=102 with width 105.
					g.DrawImage(MyIcon, new Rectangle(this.Width - 21, 2, 16, 16));
					SizeF _SForDescription_FF = g.MeasureString(this.Text, this.Font);
					g.DrawString(this.Text, this.Font,
								new SolidBrush(_FtC),
								new RectangleF(this.Width - (_SForDescription_FF.Width + 23), 2, _SForDescription_FF.Width + 5, 17),
								DescriptionStrFormat);
				}
				else
				{
					// In left-to-right mode the icon sits at the left, and the text starts at
					// x=21, just past it.
					g.DrawImage(MyIcon, new Rectangle(2,2,16,16));
					g.DrawString(this.Text, this.Font,
								new SolidBrush(_FtC),
								new PointF(21, 2));
				}
		}
    }
}
