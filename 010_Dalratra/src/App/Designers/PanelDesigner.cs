/*
 * Windows Forms parent-control designer that routes initialization, action-list setup and
 * adornment painting through helper Invoke calls, each given a selector value.
 */
namespace App.Designers
{
    internal class PanelDesigner
        : System.Windows.Forms.Design.ParentControlDesigner
    {
        public PanelDesigner()
        {
        }

        public override void Initialize(System.ComponentModel.IComponent c)
        {
            ComponentInitializer.Invoke(this, c, ComponentInitializer.Default);
        }

        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
        {
            get
            {
                System.ComponentModel.Design.DesignerActionListCollection c;
                // A fresh collection is built on every read, so no action list is shared between
                // reads.
                c = new System.ComponentModel.Design.DesignerActionListCollection();
                // Wraps what CheckoutStep.Invoke returns for this designer in a
                // PanelDesignerActionList, passed with the Add selector.
                StateHolder89.Invoke(c,
                                     new BSE.Windows.Forms.PanelDesignerActionList(CheckoutStep.Invoke(this, CheckoutStep.Component)),
                                     StateHolder89.Add);
                return c;
            }
        }



        protected override void OnPaintAdornments(System.Windows.Forms.PaintEventArgs c)
        {
            PermissionFlags.Invoke(this, c, PermissionFlags.Delete);
        }
    }
}
