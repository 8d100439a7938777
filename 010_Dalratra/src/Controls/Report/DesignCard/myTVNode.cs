using Dalratra.Classes;

namespace Dalratra.Controls.Report.DesignCard
{
    public class myTVNode : System.Windows.Forms.TreeNode
    {
        public ValueColType InformationType;
        public ControlType MyType;
        public string DataSource , Format ;
        public System.Windows.Forms.Control RatedControl;
        public int Param1;
        // The name an equation refers to the node by (BuildEquation): the node's Name, which ControlsTree gives it.
        public string GeneratedName { get { return Name; } }

        /// <summary>
        /// Defaults a new node to an unset information type, the EnterData control kind, empty data
        /// source and format, and parameter 0.
        /// </summary>
        public myTVNode()
        {
            InformationType = ValueColType.NotSet;
            MyType = ControlType.EnterData;
            DataSource = "";
            Format = "";
            Param1 = 0;
        }
    }
      
    
}
