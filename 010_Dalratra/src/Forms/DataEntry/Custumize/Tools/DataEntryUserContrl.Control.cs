using System;
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel.Design;


using System.IO ;
using System.Media;
using FastColoredTextBoxNS ;

using Dalratra ;
using Dalratra.Classes ;

using Elegant.Ui ;


using TenTec.Windows.iGridLib;

using XPExplorerBar;


using System.Data.SqlClient;

using Dalratra.Forms;

using Dalratra.Forms.DataEntry ;



using MEYER.SupremaBiomini;



namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    #region Design Controls
    /// <summary>
    /// Class for Design Attachment File Control
    /// </summary>
    public class DesignAttachFile : DesignImageBox  
    {
        //================================================================================
        /// <summary>
        /// Create Empty Instanse From "DesignAttachFile" Class
        /// </summary>
        public DesignAttachFile()
        {
            // Every new attachment box starts with the built-in picture from the project
            // resources, so it is visible on the design surface before any file is attached.
            this.Picture = Dalratra.Properties.Resources.Pic025;    
        }
        //================================================================================
    }
    /// <summary>
    /// Class for Design Button Control
    /// </summary>
    public class DesignButton : Elegant.Ui.Button  
    {

        public string Cap;   // أساسي

        public string EnCap; // انجليزي

        /// <summary>
        /// Create Empty Instanse From "DesignButton" Class
        /// </summary>
        public DesignButton()
        {
            // Both captions start empty, never null, so code that saves or compares the designed
            // layout can read them without a null check.
            this.Cap = "";
            this.EnCap = "";
        }

    }
    /// <summary>
    /// Class for Design Label Control
    /// </summary>
    public class DesignLabel : Elegant.Ui.Label  
    {
        /// <summary>
        /// Holds the alternative Latin-script text apart from Text; it starts empty so a label with
        /// no second-language text still carries a usable value.
        /// </summary>
        public string LatinText; // Language

        /// <summary>
        /// Create Empty Instanse From "DesignLabel" Class
        /// </summary>
        public DesignLabel()
        {
            this.LatinText = "";
            // Right-to-left layout is taken from the program-wide setting, so labels dropped on a
            // designed screen follow the application's language direction rather than the form
            // they sit on.
            this.RightToLeft = ProgramProperties.RightToLeft;
            this.TextAlign = ContentAlignment.MiddleCenter;
        }
        //================================================================================
    }
    //================================================================================
    /// <summary>
    /// Class for Design Tempalate Controls
    /// </summary>
    public class DesignComboControl : DesignTextBox 
    {
        //================================================================================
        /// <summary>
        /// Create Empty Instanse From "DesignComboControl" Class
        /// </summary>
        public DesignComboControl()
        {
            
            
        }
        //================================================================================
    }

//==================================================================================================================================
    public delegate void DrawComplatedEventHandler(DrawComplatedEventArgs e);
    public class DrawComplatedEventArgs:EventArgs
    {
        /// <summary>
        /// Area covered by the finished drawing, copied in from the constructor; it is a value
        /// type, so changing it does not move the drawn shape.
        /// </summary>
        public Rectangle ChapeRectangle;

        public DrawComplatedEventArgs(Rectangle Rc)
        {
            this.ChapeRectangle = Rc;
        }
    }
    //=================================================================================================================================


}
#endregion
