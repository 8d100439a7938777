/*
 * Builds a scrollable strip of buttons. ListBottonsBody stacks buttons in one column or row and
 * grows with each one, and ListBottons clips that body inside the inner control CBody, with a
 * scroll button at each end. Every AddButton or Clear on ListBottons passes to the body and then
 * checks whether the body still fits. The scroll buttons are shown, and CBody shrunk between them,
 * only when it does not fit. The scroll buttons move the body by one button step, and the body's
 * SizeChanged event resizes the outer control across the stacking direction.
 */
using Elegant.Ui;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Warehouses.POS3Components
{
    public class ListBottonsBody : Control
    {
        public ButtonsType ButtonsType = ButtonsType.Vertical;
        public Size BtSize = new Size(100, 40);

        //------------------------------------
        public Control AddButton(string BtKey, string BtText) {

            Elegant.Ui.Button r = new Elegant.Ui.Button() { Name= BtKey, Text= BtText, Size= BtSize, Visible=true };

            if (ButtonsType == ButtonsType.Vertical) {
                // The count is taken before Controls.Add, so it places the new button after the
                // existing ones. With BtSize 100x40 and two buttons present, ButtonsSize is
                // 5+2*45=95, so the button goes to (5,95) and the body becomes 110x140, keeping a
                // 5 margin after it.
                this.Size = new Size(BtSize.Width + 10,ButtonsSize + BtSize.Height + 5); ;
                r.Location = new Point(5,ButtonsSize);
            }
            else{
                this.Size = new Size(ButtonsWidth + BtSize.Width + 5, BtSize.Height + 10);
                r.Location = new Point(ButtonsWidth, 5);
            }
            Controls.Add(r); 
            return r;
        }
        //------------------------------------
        public void Clear() {
            Controls.Clear();
            // A length of 5 matches the leading margin ButtonsSize or ButtonsWidth gives for zero buttons.
            if (ButtonsType == ButtonsType.Vertical) Height=5; else Width=5;
        }
        //------------------------------------
        int ButtonsSize => 5 + Controls.Count * BtSize.Height + Controls.Count * 5;
        //------------------------------------


        //------------------------------------
        int ButtonsWidth => 5 + Controls.Count * BtSize.Width + Controls.Count * 5;

    }
    public class ListBottons : Control
    {
        Elegant.Ui.Button BtnUp;
        Elegant.Ui.Button BtnDown;
        Control CBody;
        ListBottonsBody _MyList;
        public Size DefaultButtonSize = new Size(60, 40);
        //--------------------------
        public ButtonsType ButtonsType {
            get { return _MyList.ButtonsType; }
            set {
                _MyList.ButtonsType = value;
                // Clears the list because the positions of existing buttons depend on orientation.
                // It then docks the scroll buttons at the two ends of the new axis.
                Clear();
                if (_MyList.ButtonsType == ButtonsType.Vertical) {
                    BtnUp.Dock = DockStyle.Top;
                    BtnDown.Dock = DockStyle.Bottom;
                }
                else{
                    BtnUp.Dock = DockStyle.Left;
                    BtnDown.Dock = DockStyle.Right;
                }
            }
        }
		//--------------------------
		bool IsVertical => ButtonsType == ButtonsType.Vertical;
        //--------------------------


        //--------------------------
        public ListBottonsBody MyList => _MyList;
        //--------------------------
        public void PrepareMe() {
        }
        //--------------------------
        public ListBottons(){
            CBody= new Control();
            _MyList = new ListBottonsBody() { Location = new Point(0,0) };

            BtnUp =   new Elegant.Ui.Button();
            BtnDown = new Elegant.Ui.Button();
            BtnDown.Click+=(c,e)=>{
                if (IsVertical) {
                    // Moves the list up one step (button height plus 10) while its bottom lies
                    // more than 10 past the viewport. Otherwise it pins the list's bottom edge 5
                    // below the viewport's bottom.
                    if (_MyList.Top + _MyList.Height > CBody.Height + 10) {
                        _MyList.Top -= _MyList.BtSize.Height + 10;
                    }
                    else     _MyList.Top = CBody.Height - _MyList.Height + 5;
                }
                else{
                    if (_MyList.Left + _MyList.Width > CBody.Width + 10)
                    {
                        _MyList.Left -= _MyList.BtSize.Width + 10;
                    }
                    else
                        _MyList.Left = CBody.Width - _MyList.Width + 5;
                }
            };

            BtnUp.Click+=(c,e)=>{
                if (IsVertical) {
                    // Moves the list back one step only while it sits more than 5 above the
                    // viewport's start.
                    if (_MyList.Top < -5)  _MyList.Top += _MyList.BtSize.Height + 10; 
                }
                else{
                    if (_MyList.Left < -5)  _MyList.Left += _MyList.BtSize.Width + 10;
                }
            };
            // Must come after BtnUp, BtnDown, CBody and _MyList are created, since the setter
            // calls Clear, which lays them out through CheckButtonsLenght.
            ButtonsType = ButtonsType.Vertical;
            Controls.Add(CBody);
            CBody.Controls.Add(_MyList);
            Controls.Add(BtnUp);
            Controls.Add(BtnDown);
            _MyList.Top = 0;
            _MyList.BringToFront();
            CBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Keeps the outer control as wide as the list in vertical mode, or as tall in
            // horizontal mode. It also sizes both scroll buttons to span it at 30 thick.
            _MyList.SizeChanged += (c,e)=> {
                if (IsVertical) {
                    if (Width != _MyList.Width) {
                        Width = _MyList.Width;
                        BtnDown.Size= BtnUp.Size= new Size(Width,30);
                    }
                }
                else{
                    if (Height != _MyList.Height) {
                        Height = _MyList.Height;
                        BtnDown.Size= BtnUp.Size= new Size(30,Height);
                    }
                }
            };
            BackColor = Color.White;
        }


        //--------------------------
        public Size ButtinSize { get { return _MyList.BtSize; }
            set {
                // Clears first because existing buttons were placed from the old size, and each
                // new position is derived from count times size.
                Clear();
                _MyList.BtSize = value;
            }
        }
        //----------------------
        public Control.ControlCollection Items => _MyList.Controls;
        //----------------------
        public void Clear() {
            _MyList.Clear();
            // Resets the scroll offset so the first button is at the start of the viewport again.
            _MyList.Location = new Point(0, 0);
            CheckButtonsLenght();
        }
        //----------------------
        public Control AddButton(string BtName,string BtText) {
            return AddButton(BtName, BtText, Color.Empty);
        }
        //----------------------
        public Control AddButton(string BtName, string BtText, Color Clr) {
            // Layout is rechecked after each addition, so the scroll buttons appear as soon as the
            // list outgrows the control.
            Control ccc=_MyList.AddButton(BtName, BtText);
            CheckButtonsLenght();
            return ccc;
        }

        //----------------------
        void CheckButtonsLenght() {
            if (IsVertical)
            {
                // For example, with Height 200 and both scroll buttons 30 tall, an overflowing
                // list gets a viewport at Top 31 that is 130 high, between the buttons. A list
                // that fits makes the viewport exactly its own size and hides both buttons.
                if (_MyList.Height > Height - 10)
                {
                    CBody.Top = BtnUp.Height + 1;
                    CBody.Height = Height - (BtnUp.Height + BtnDown.Height + 10);
                    BtnUp.Visible = BtnDown.Visible = true;
                }
                else{
                    CBody.Top =0;
                    CBody.Size= _MyList.Size;
					BtnUp.Visible =BtnDown.Visible = false;
                }
            }
            else
            {
                if (_MyList.Width > Width - 10)
                {
                    CBody.Left = BtnUp.Width + 1;
                    CBody.Width = Width - (BtnUp.Width + BtnDown.Width + 10);
                    BtnUp.Visible = BtnDown.Visible = true;
                }
                else {   
                    CBody.Left = 0;
                    CBody.Size = _MyList.Size;
					BtnUp.Visible =BtnDown.Visible = false;
                }
            }
        }

    }
}
