/*
 * Provides an iGrid drop-down that edits a cell's color with a ColorSwatchPicker. The picker is
 * created on the first GetDropDownControl call, which also remembers the grid. After that, each
 * picker value change writes straight into the grid's current cell: its text, foreground and
 * background. The grid is then refreshed and ValueChanged is raised. Value, SelectedItem,
 * GetItemValue, Width and Height all read the picker, so they can only be used after
 * GetDropDownControl has run. Most other interface members return fixed answers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;
using ColorPicker;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class ColorCellDropDown  : Component, IiGDropDownControl
	{
		private ColorSwatchPicker _editor = null;
        private iGrid pr_Grid;
		public Color Value 
		{
			get 
			{
				return _editor.Value;
			}
        }
        private iGAfterCommitEditEventHandler _ValueChanged;
        public event iGAfterCommitEditEventHandler ValueChanged
        { 
            // The explicit accessors combine handlers into the private _ValueChanged delegate,
            // which _editor_ValueChanged invokes directly.
            add { this._ValueChanged = (iGAfterCommitEditEventHandler)System.Delegate.Combine(_ValueChanged, value); }
            remove { this._ValueChanged = (iGAfterCommitEditEventHandler)System.Delegate.Remove(_ValueChanged, value); }
        }

		public ColorCellDropDown()
		{
            // This empty handler means _ValueChanged always has at least one target when it is
            // invoked at the end of _editor_ValueChanged.
            this._ValueChanged += new iGAfterCommitEditEventHandler(ColorCellDropDown__ValueChanged);
            
        }

        private void ColorCellDropDown__ValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
        }

		object IiGDropDownControl.GetItemValue(object Itm)
		{
            return _editor.Value;
		}

		/// <summary>
		/// Typed text is never mapped to an item.
		/// </summary>
		object IiGDropDownControl.GetItemByText(string text)
		{
			return null;
		}

		int IiGDropDownControl.GetItemImageIndex(object item)
		{
				return -1;
		}

		Control IiGDropDownControl.GetDropDownControl(iGrid grid
			, Font font
			, System.Type interfaceType)
		{
				
					// The picker is created only once. Later calls return the same instance and
					// ignore the grid and font they are given.
					if (_editor == null)
					{
                        pr_Grid = grid;
						_editor = new ColorSwatchPicker();
                        _editor.RightToLeft = Dalratra.Classes.ProgramProperties.RightToLeft;
						
						_editor.Font = font;
                        _editor.ApplyTranslations();
                        
						// Changes are handled through AddValueChanged, which writes into the grid
						// without waiting for a commit.
						_editor.AddValueChanged(new EventHandler(_editor_ValueChanged));
					}
          
				return _editor;
			

        }

        private void _editor_ValueChanged(object sender, EventArgs e)
        {
            // Without a current cell there is nothing to update, so the change is ignored and no
            // event is raised.
            if (pr_Grid.CurCell!=null)
            { 
            Color vl = _editor.Value;
                // An empty color resets the cell to a "no color" term with black text on white.
                if (vl.IsEmpty == true)
                {
                    pr_Grid.Cells[pr_Grid.CurCell.RowIndex,pr_Grid.CurCell.ColIndex].Text = Dalratra.Classes.ProgramLanguage.Term("بدون رنگ");
                    pr_Grid.Cells[pr_Grid.CurCell.RowIndex, pr_Grid.CurCell.ColIndex].BackColor = Color.White;
                    pr_Grid.Cells[pr_Grid.CurCell.RowIndex, pr_Grid.CurCell.ColIndex].ForeColor = Color.Black;
                } 
                else 
                {
                pr_Grid.Cells[pr_Grid.CurCell.RowIndex,pr_Grid.CurCell.ColIndex].Text =_editor.Value.ToString();
                pr_Grid.Cells[pr_Grid.CurCell.RowIndex, pr_Grid.CurCell.ColIndex].ForeColor = _editor.Value;
                }
                Color vll = _editor.Value;
                // The background is rebuilt from R, G and B only, so it is always opaque. For
                // example, ARGB (128,255,0,0) gives (255,255,0,0).
                if (!vl.IsEmpty)
                    pr_Grid.Cells[pr_Grid.CurCell.RowIndex, pr_Grid.CurCell.ColIndex].BackColor = Color.FromArgb(vll.R, vll.G, vll.B) ;
                pr_Grid.Refresh();
                
                this._ValueChanged(this, new iGAfterCommitEditEventArgs(pr_Grid.CurCell.Row, pr_Grid.CurCell.Col));

            
            }
        }

		object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
		{
			// Values are passed through unchanged as their own items.
			return value;
		}

		void IiGDropDownControl.OnShow()
		{
		}

		void IiGDropDownControl.OnHide()
		{
		}

		object IiGDropDownControl.SelectedItem
		{
			get{
				return _editor.Value;
			}
			// Setting the selection is ignored; the picker's own value is the only source.
			set{
			}
		}

		int IiGDropDownControl.MinWidth{get{return -1;}}
		int IiGDropDownControl.MaxWidth{get{return -1;}}
		int IiGDropDownControl.Width{get{return this._editor.Width;}}
		int IiGDropDownControl.Height{get{return this._editor.Height;}}

		ImageList IiGDropDownControl.ImageList{get{return null;}}
		bool IiGDropDownControl.Sizeable{get{return false;}}
		/// <summary>
		/// With CommitOnHide false, the cell has already been updated by _editor_ValueChanged
		/// rather than on hide.
		/// </summary>
		bool IiGDropDownControl.CommitOnHide{get{return false;}}
		bool IiGDropDownControl.AutoSubstitution{get{return true;}}
	}
}
