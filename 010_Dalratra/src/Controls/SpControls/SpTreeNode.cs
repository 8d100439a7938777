/*
 * A tree node that can be locked to a check state. Once read-only, it hooks its TreeView's
 * selection events and puts Checked back to ForceValue when it differs. Setting ForceValue to True
 * or False checks the node to match and makes it read-only, and making it read-only with
 * ForceValue unset freezes the current check state.
 */
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Controls.SpControls{
    public class SpTreeNode : TreeNode{
        public ValuesCollection MyProperties;
        // The id of the record the node stands for (SpDataTreeView sets it from its id field, or a new guid).
        public string RecordID { get; set; }
        bool _ReadOnly;
        bool _ChangesAreJustDecorate;
        SpBoolean _ForceValue;
        bool _DoEvents;
        public SpTreeNode(){
            _ReadOnly = false;
            _ChangesAreJustDecorate = false;
            _ForceValue = SpBoolean.NotSet;
            _DoEvents = false;
            MyProperties = new ValuesCollection();
        }
        public SpBoolean ForceValue{
            get { return _ForceValue; }
            set{
                _ForceValue = value;
                if (_ForceValue != SpBoolean.NotSet){
                    Checked = (_ForceValue == SpBoolean.True);
                    ReadOnly = true;
                }
            }
        }
        public bool ReadOnly{
            get { return _ReadOnly; }
            set{
                _ReadOnly = value;
                if (_ReadOnly){
                    ForeColor = ProgramColors.Color(Dalratra.Classes.ColorUse.WorkingCellBGColor);
                    // Handlers are attached only when the node already belongs to a TreeView; a
                    // node made read-only before it is added gets none.
                    AddRefrences();
                    if (_ForceValue == SpBoolean.NotSet){
                        if (Checked)
                            _ForceValue = SpBoolean.True;
                        else
                            _ForceValue = SpBoolean.False;
                    }
                }
                else
                    ForeColor = ProgramColors.Color(Dalratra.Classes.ColorUse.StyledCellColor);
            }
        }
        void AddRefrences(){
            if (_DoEvents) return;
            if (TreeView == null) return;
            TreeView.BeforeSelect += new TreeViewCancelEventHandler(TreeView_BeforeSelect);
            TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
        }
        void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e){
            // Only this node's own selection is cancelled, and only while its check state differs
            // from the forced one.
            if (_ChangesAreJustDecorate || !_ReadOnly || e.Node != this || 
                _ForceValue == SpBoolean.NotSet) return;
            if (Checked == (_ForceValue == SpBoolean.True)) return;
            Checked = (_ForceValue == SpBoolean.True);
            _ChangesAreJustDecorate = true;
            e.Cancel = true;
            _ChangesAreJustDecorate = false;
        }
        /// <summary>
        /// This runs for the selection of any node, so the forced state is restored when, for
        /// example, the user unchecks a node forced True and then selects another node. The flag is
        /// held while Checked is assigned, so these handlers ignore any call that comes in during
        /// that time.
        /// </summary>
        void TreeView_AfterSelect(object sender, TreeViewEventArgs e){
            if (_ChangesAreJustDecorate || !_ReadOnly || 
                _ForceValue == SpBoolean.NotSet) return;
            if (Checked == (_ForceValue == SpBoolean.True)) return;
            _ChangesAreJustDecorate = true;
            Checked = (_ForceValue == SpBoolean.True);
            _ChangesAreJustDecorate = false;
        }
    }
}
