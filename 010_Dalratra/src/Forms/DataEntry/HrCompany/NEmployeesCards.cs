/*
 * Holds an employee card data-entry form built on FormDataEntryDalratra. The constructor sets the
 * card's save-key mapping, security settings and print image. LoadCatGrid builds the category
 * grid: it adds a search column whose lookup entity comes from a stored option, then further fixed
 * columns. A second stored option, a comma list, then limits which of those columns stay visible.
 * Other handlers show the current row's image in PicRelative and call a static preparation routine
 * when a toggle changes.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.HrCompany
{
	#region NEmployeesCards

	public partial class NEmployeesCards : FormDataEntryDalratra
	{
		#region << Controls >>


		/// <summary>
		/// Designer container; it is released in Dispose only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private EnterCheckBoxData CBNoNeedtoInsurance;
		private SecurityComboBox CBOrginName;
		private XtrDataText TBName;
		private XtrDataNumber TBCode;
		private XtrDataText TBOrginCode;
		private ObdavoNavigationBar NavBarMenu;
		private Elegant.Ui.Separator separator3;
		private ObdavoToggleButton EMenuAccounts;
		private Elegant.Ui.Separator separator1;
		private ObdavoGroupBox GBGeneral;
		private XtrDataRadio STAccountant;
		private XtrDataRadio STParentAccount;
		private ObdavoLabel obdavoLabel5;
		private XtrDataText TBSubLid;
		private XtrDataText TBLid;
		private ObdavoButton BtnCopyForOrginAccountData;
		private EnterImageData PicOrginAccount;
		private XtrDataDate FromWorkDate;
		private XtrDataDate ToDateIssuingITCard;
		private XtrDataDate ToRestOfWorkLicenseDate;
		private XtrDataDate ToRestOfworkcardDate;
		private XtrDataText TBTreasuryAccount;
		private XtrSearchData TBAccounts;
		private XtrSearchData TBSubLidCombo;
		private XtrSearchData TBCostCenter;
		private XtrDataText TBLidCombo;
		private XtrDataText TBHrSectionsGuide;
		private XtrDataText TBAddress;
		private XtrDataText TBStreet;
		private ObdavoToggleButton TP12NormalAccounts;
		private Elegant.Ui.Separator obdavoLabel12;
		private ObdavoGroupBox GBSystem;
		private XtrSearchData TBCareerType;
		private XtrSearchData TBLivingPlace;
		private XtrSearchData TBMilitaryStatus;
		private XtrDataText TBRegionalMunicipality;
		private XtrDataText TBCity;
		private XtrDataText TBCountry;
		private XtrDataText TBNumberOfSons;
		private XtrDataText TBMaritalStatus;
		private ObdavoLabel obdavoLabel14;
		private ObdavoButton BtnRelativePictureData;
		private EnterImageData PicRelative;
		private XtrEnterDataGrid grid1;
		private ObdavoGroupBox obdavoGroupBox11;
		private XtrSearchData TBEducationType;
		private XtrSearchData TBEducationMajor;
		private XtrSearchData TBEducationYear;
		private XtrSearchData TBEducationLibrary;
		private XtrSearchData TBCertificationType;
		private XtrDataText TBFirstWorkPermitNumber;
		private XtrDataDate ToInsuranceStopDate;
		private XtrDataText TBScientificDegree;
		private XtrDataText TBIssueOfCertification;
		private XtrDataText TBEducationGrade;
		private XtrDataText TBSpecificAverage;
		private XtrDataDate ToWorkDate;
		private XtrDataDate ToWorkEndDate;
		private XtrDataDate ToFirstWorkPermitDate;
		private XtrDataDate ToLastWorkPermitDate;
		private ObdavoToggleButton GMenueLeftPlanA;
		private Elegant.Ui.Separator separator2;

		#endregion

		/// <summary>Constructor</summary>
		public NEmployeesCards()
		{
			InitializeComponent();

			// Set after InitializeComponent so the mapping is in place before the form saves
			// anything.
			KeysToSave["HumanResourcesId"] = "HumanResourcesIdHE";

			CardSecurityType = CardSecurityType.Card;
			SecurityCardName = "HumanResourcesCards";
			BtnPrint.Image = Dalratra.Classes.ProgramResource.BTPrint1;
		}

		#region Events

		/// <summary>
		/// Runs on every change, both checking and unchecking, because the checked state is never
		/// read.
		/// </summary>
		private void toggltBtnPersonalData_CheckedChanged(object sender, EventArgs e)
		{
			HRStaticsTools.PrepareEmployeeCardForView();
		}

		// Nothing tells what was done before the form loads; it does nothing.
		private void NEmployeesCards_FormWillBeLoad(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Delegates to LoadCatGrid, so the grid columns are added each time this handler runs.
		/// </summary>
		private void SetGrid_Load(object sender, EventArgs e)
		{
			LoadCatGrid();
		}

		private void LoadCatGrid()
		{
			// The category search entity is built only when this option has a non-empty ValueData.
			// For example, "Dept" yields "BaseDataParentDeptBaseDataId"; otherwise an empty string
			// is passed.
			var res = DatabaseProperties.GetOption("CategoryTypeVarName");
			string categorySearchEntity;
			if (res.Items != null && res.Items.Count > 0 && !Functions.NoText(res["ValueData"].StringValue))
				categorySearchEntity = string.Concat("BaseDataParent",
					res["ValueData"].StringValue, "BaseDataId");
			else
				categorySearchEntity = "";
			// The search column is added first, and the built entity name is given as the final
			// argument.
			grid1.AddSearchColumn("CategoryId", "CategoryIdH", false, ICardType.Category, 200, "", null, "",
				"", categorySearchEntity);
			grid1.AddTextColumn("CategoryType", "CategoryTypeH", 100, false);
			grid1.AddTextColumn("CategoryValue", "CategoryValueH", 200, false);
			grid1.AddDateColumn("FromDate", "FromDateH", 100, false,
				DatabaseProperties.DateFormat);
			grid1.AddDateColumn("ToDate", "ToDateH", 100, false, DatabaseProperties.DateFormat);
			grid1.AddNumber("NumberCat", "NumberCatH", false, "", "", "");

			XtrGridTools.AddImageCol(grid1, "BasicImage", "BasicImageH", false);
			XtrGridTools.AddAttachmentCol(grid1, "Attachment", "Attachment", false);

			// Reuses res for a second option that holds the list of column ids to keep visible.
			res = DatabaseProperties.GetOption("BasicCodeCategoryType");
			string[] ids;
			// If the option is missing or its value is empty, every column keeps its default
			// visibility.
			if (res.Items != null && res.Items.Count > 0)
			{
				var data = res["ValueData"].StringValue;
				if (!Functions.NoText(data))
				{
					// Splits on commas with no trimming. For example, "CategoryId,FromDate" gives
					// two ids.
					ids = data.Split(new[] { ',' });
					// This loop must run after all columns are added, or later-added columns would
					// escape the filter.
					foreach (iGCol iGCol1 in grid1.Cols)
						if (iGCol1.Id.Length > 0)
							iGCol1.Visible = Functions.InRange(iGCol1.Id, ids);
				}
			}
		}

		private void OpenExplorerImage_Click(object sender, EventArgs e)
		{
			// Without a current cell, CurCell.RowIndex could not be read. The BasicImage cell of
			// the current row is converted by Functions.AsImage and shown in PicRelative.
			if (grid1.CurCell != null)
				PicRelative.SetImage(Functions.AsImage(grid1["BasicImage", grid1.CurCell.RowIndex]));
		}

		#endregion

		#region Disposing

		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit dispose; base.Dispose runs in
			// both cases.
			if (disposing)
				if (components != null)
				{
					components.Dispose();
				}

			base.Dispose(disposing);
		}

		#endregion
	}

	#endregion
}
