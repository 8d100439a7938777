/*
 * Declares the control and grid-style fields of a partial form class that derives from
 * FormDataEntry. These are a navigation bar with nine toggle buttons and nine separators, two text
 * entry controls, eight group boxes, eight AuthGrid grids, two styled tree views with four labels
 * and two split containers, and iGrid cell and header styles. No method is shown, so each field
 * keeps its default until other parts of the class assign it.
 */
#region GLOBAL USINGS
using System.Windows.Forms;
using System.ComponentModel;
using Word = Microsoft.Office.Interop.Word;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterData.ViewData;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Inherits;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Report;
using Dalratra.Controls.EnterData.ViewData.Inherits;
using Xtra.CustomMessageBox;
using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Report;
using Xtra.DataAccesLayer;
using Xtra.EDP;
using Xtra.LocalData;
using Xtra.Local;
using Xtra.States;
using Xtra.DataValidity;
using Xtra.Agreements;

using TenTec.Windows.iGridLib;
using FastColoredTextBoxNS;
using ComponentFactory.Krypton.Toolkit;
using Elegant.Ui;

#endregion//GLOBAL USING

namespace Dalratra.Forms.DataEntry.Tools
{
    /// <summary>
    /// Gerenciamento da Alta administração e segurança do sistema
    /// </summary>
    public partial class UsersGroupsAdministrationOLD : FormDataEntry
    {
        /// <summary>
        /// Starts false, and no code here sets or reads it.
        /// </summary>
        private bool isInitialized = false;

        /// <summary>
        /// Starts null and is typed as the System.ComponentModel IContainer interface.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ObdavoNavigationBar navigationBar;

        private Elegant.Ui.Separator firstSeparator;

        private ObdavoToggleButton firstToggleButton;

        private Elegant.Ui.Separator secondSeparator;

        private ObdavoToggleButton secondToggleButton;

        private Elegant.Ui.Separator thirdSeparator;

        private ObdavoToggleButton thirdToggleButton;

        private Elegant.Ui.Separator fourthSeparator;

        private ObdavoToggleButton fourthToggleButton;

        private Elegant.Ui.Separator fifthSeparator;

        private ObdavoToggleButton fifthToggleButton;

        private Elegant.Ui.Separator sixthSeparator;

        private EnterTextData firstTextData;

        private EnterTextData secondTextData;

        private ObdavoGroupBox firstGroupBox;

        private ObdavoGroupBox secondGroupBox;

        private ObdavoGroupBox thirdGroupBox;

        private ObdavoGroupBox fourthGroupBox;

        private ObdavoGroupBox fifthGroupBox;

        /// <summary>
        /// Eight AuthGrid fields are declared: group, form, report, secondary, menu, tool, admin
        /// and ribbon. Each stays null until assigned.
        /// </summary>
        private AuthGrid groupAuthGrid;

        /// <summary>
        /// There are six cell styles and three column header styles from TenTec.Windows.iGridLib,
        /// declared between the grids. No code here attaches any of them to a grid.
        /// </summary>
        private iGCellStyle firstCellStyle;

        private iGColHdrStyle firstColHeaderStyle;

        private iGCellStyle secondCellStyle;

        private iGCellStyle thirdCellStyle;

        private iGColHdrStyle secondColHeaderStyle;

        private iGCellStyle fourthCellStyle;

        private AuthGrid formAuthGrid;

        private iGCellStyle fifthCellStyle;

        private iGColHdrStyle thirdColHeaderStyle;

        private iGCellStyle sixthCellStyle;

        private AuthGrid reportAuthGrid;

        private AuthGrid secondaryAuthGrid;

        private ObdavoToggleButton seventhToggleButton;

        private Elegant.Ui.Separator seventhSeparator;

        private ObdavoGroupBox sixthGroupBox;

        private AuthGrid menuAuthGrid;

        /// <summary>
        /// Two ObdavoSplitContainer fields are declared, but nothing here places menuTree or
        /// ribbonTree in either one.
        /// </summary>
        private Dalratra.Controls.VSControls.ObdavoSplitContainer firstSplitContainer;

        private Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView menuTree;

        private ObdavoLabel firstLabel;

        private Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView ribbonTree;

        private ObdavoLabel secondLabel;

        private ObdavoToggleButton eighthToggleButton;

        private Elegant.Ui.Separator eighthSeparator;

        private ObdavoGroupBox seventhGroupBox;

        private AuthGrid toolAuthGrid;

        private ObdavoLabel thirdLabel;

        private AuthGrid adminAuthGrid;

        private ObdavoLabel fourthLabel;

        private Dalratra.Controls.VSControls.ObdavoSplitContainer secondSplitContainer;

        private ObdavoGroupBox eighthGroupBox;

        private AuthGrid ribbonAuthGrid;

        private ObdavoToggleButton ninthToggleButton;

        /// <summary>
        /// This is the last of the nine separators, and like the rest it is an Elegant.Ui.Separator
        /// rather than an Obdavo control.
        /// </summary>
        private Elegant.Ui.Separator ninthSeparator;
    }
}
