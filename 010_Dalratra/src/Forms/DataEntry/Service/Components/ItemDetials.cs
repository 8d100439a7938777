/*
 * Shows a fixed-size dialog for one service item, with an upper image list for picking a value and
 * a lower list of related images that grows as the user browses for image files. It is built from
 * a list of named values, a control and a ServiceItem, and ShowMe then sets the service id and
 * data and hooks a handler onto DataAccepted before showing the form. On accept, the related
 * images and the selected tile are written into the ServiceItem, which is flagged as accepted,
 * handed to DataAccepted subscribers, and the form is disposed. A plan selector opened from
 * another button can return a ServiceItem that is stored in Value, which raises ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using System.Drawing;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.TransparentCrx;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using System.ComponentModel;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Service.Components
{
    #region Class ItemDetials
    /// <summary>
    /// شاشة لتفاصيل العنصر
    /// <para>كلاس يمثل شاشة تحتوي على جميع معلومات العنصر</para>
    /// </summary>
    public class ItemDetials : XtrForm
    {
        
        /// <summary>
        /// Backing delegate for ValueChanged, kept as a field so the form can invoke it directly
        /// and add its own handler on load.
        /// </summary>
        private EventHandler valueChanged;
        /// <summary>
        /// Named values supplied by the caller; FindValue searches it by name.
        /// </summary>
        private List<ValueItem> controlsList;
        private Control forControl;
        
        /// <summary>    حدث يتم عند تغير قيمة العنصر   </summary>
        public event EventHandler ValueChanged
        {
            // Combining into the field, not an event keyword, keeps subscribers on the same
            // delegate that Value and the forwarded control events invoke.
            add
            {
                valueChanged = (EventHandler)Delegate.Combine(valueChanged, value);
            }
            remove
            {
                valueChanged = (EventHandler)Delegate.Remove(valueChanged, value);
            }
        }

        #region Constructor
        
        public ItemDetials(List<ValueItem> ControlsList, Control ForCr, ServiceItem FromData)
        {
            forControl = null;
            ServiceId = "";
            returnedValue = null;
            forControl = ForCr;
            serviceData = FromData;
            // FromData must be non-null here; the flag stays false until Accept sets it, and
            // OnPlanAccepted only takes items whose flag is true.
            serviceData.ChangedAccepted = false;
            controlsList = ControlsList;
            Word = "الخدمة";
            #region Controls
            // Must run before the image assignments below, because the buttons are only created
            // inside InitializeControls.
            InitializeControls();
            #endregion Controls
            LoadValues();
            btNew.Image = Dalratra.Classes.ProgramResource.BtCancel;
            btAccept.Image = Dalratra.Classes.ProgramResource.BtAccept;
            btAccept.ImageAlign = btNew.ImageAlign = ContentAlignment.MiddleLeft;
            
            // The form's own ValueChanged handler is attached only once FormLoaded fires.
            FormLoaded += new EventHandler(OnFormLoaded);
        }
        private void OnFormLoaded(object c, EventArgs e)
        {
            // Guarantees valueChanged has at least one handler after load, so the direct Invoke
            // calls in Value and the forwarded control events do not hit a null delegate.
            valueChanged += new EventHandler(OnItemValueChanged);
        }
        
        #endregion Constructor

        private void OnItemValueChanged(object c, EventArgs e)
        {
            
        }

        #region Functions
        private ServiceItem serviceData;
        public string ServiceId;
        private ServiceChangeAccepted dataAccepted;
        /// <summary>
        /// استدعاء الشاشة
        /// </summary>
        /// <param name="Frm">النافذة المستدعي لها</param>
        /// <param name="ForData">البيانات المحدثة</param>
        ///<param name="SvID">كود الخدمة</param>
        public void ShowMe(XtrForm Frm, ServiceItem ForData, string SvID)
        {
            ServiceId = SvID;
            serviceData = ForData;
            // Each call adds one more OnServiceAccepted to the chain, so the same form shown twice
            // through this overload runs it twice on accept; it also makes dataAccepted non-null
            // before btAccept_Click calls it.
            dataAccepted = (ServiceChangeAccepted)Delegate.Combine(dataAccepted, new ServiceChangeAccepted(OnServiceAccepted));
            ShowMe(Frm);
        }
        private void OnServiceAccepted(ServiceItem c)
        {
            
        }
        private void LoadValues()
        {
            if (controlsList != null) {
                foreach (ValueItem ForValue in controlsList) {
                }
            }
        }
        /// <summary>
        /// Forwards a control's own change event to ValueChanged, with the control as sender and
        /// null EventArgs; any control not matched by the first three checks must be an
        /// XtrDataText, or the cast throws.
        /// </summary>
        private void AttachValueChanged(Control c)
        {
            if (c is EnterImageData) {
                ((EnterImageData)c).ValueChanged += delegate(object sender, EventArgs e) { valueChanged.Invoke(c, null); };
            } else if (c is XtrSearchData) {
                ((XtrSearchData)c).ValueChanged += delegate(object sender, EventArgs e) { valueChanged.Invoke(c, null); };
            } else if (c is XtrDataNumber) {
                ((XtrDataNumber)c).ValueChanged += delegate(object sender, EventArgs e) { valueChanged.Invoke(c, null); };
            } else {
                ((XtrDataText)c).TextChanged += delegate(object sender, EventArgs e) { valueChanged.Invoke(c, null); };
            }
        }
        /// <summary>
        /// Case-insensitive lookup: both sides are upper-cased, so a control named "Price" matches
        /// an item named "PRICE"; the first match wins and null comes back when none matches, while
        /// a null controlsList throws here.
        /// </summary>
        private object FindValue(string c)
        {
            c = c.ToUpper();
            foreach (ValueItem ForValueItem in controlsList) {
                if (String.Equals(ForValueItem.Name.ToUpper(), c))
                    return ForValueItem.Value;
            }
            return null;
        }
        private void SetControlValue(Control c)
        {
            // Passes null to SetValue when no item has the control's name.
            ControlsLibraries.SetValue(c, FindValue(c.Name));
        }
        #endregion Functions

        #region Controls
        /// <summary>
        /// الشاشة الرئيسية
        /// </summary>
        private void InitializeControls()
        {
            components = new Container();
            //Start Controls
            grpServiceInfo = new ObdavoGroupBox();
            SelectedImagesView = new ImagesListView();
            btCancel = new XtrButton();
            btAccept = new XtrButton();
            btNew = new XtrButton();
            RelatedImagesView = new ImagesListView();
            btPlansNew = new XtrButton();
            btPricingNew = new XtrButton();
            //End Controls
            ((ISupportInitialize)Errp).BeginInit();
            // Layout is suspended on the group box and the form while children are added and
            // sized, then resumed together at the end.
            grpServiceInfo.SuspendLayout();
            SuspendLayout();
            // The group box sits across the top and anchors to all four sides, so it grows with
            // the form while the image list docked inside it fills it.
            grpServiceInfo.Name = "obdavoGroupBox1";
            grpServiceInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpServiceInfo.BackColor = Color.Transparent;
            grpServiceInfo.Controls.Add(this.SelectedImagesView);
            grpServiceInfo.Location = new Point(6, 2);
            grpServiceInfo.Word = grpServiceInfo.Text = "معلومات الخدمة";
            grpServiceInfo.RelatedControl = null;
            grpServiceInfo.ReplasmentLabel = "";
            grpServiceInfo.Size = new Size(580, 267);
            grpServiceInfo.TabIndex = 0;
            grpServiceInfo.TabStop = false;
            //
            //LvM
            //
            SelectedImagesView.Activation = ItemActivation.OneClick;
            SelectedImagesView.AutoSetBackColor = true;
            SelectedImagesView.BorderStyle = BorderStyle.None;
            SelectedImagesView.BrowseButton = null;
            SelectedImagesView.Dock = DockStyle.Fill;
            SelectedImagesView.FitItemsToWidth = true;
            SelectedImagesView.FullRowSelect = true;
            SelectedImagesView.ImageSize = new Size(48, 48);
            SelectedImagesView.Location = new Point(3, 17);
            SelectedImagesView.MultiSelect = false;
            SelectedImagesView.Name = "LsvDetailsValue";
            SelectedImagesView.OwnerDraw = true;
            SelectedImagesView.SaveAsLink = false;
            SelectedImagesView.SaveLocation = "";
            SelectedImagesView.Size = new Size(574, 247);
            SelectedImagesView.TabIndex = 7;
            SelectedImagesView.TabStop = false;
            SelectedImagesView.View = View.Tile;
            //
            //btCancel
            //
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The bottom row holds three buttons at y 436: btCancel at x 121, btNew at 280 and
            // btAccept at 439.
            btCancel.Location = new Point(121, 436);
            btCancel.MyCommand = FormCommand.None;
            btCancel.Word = btCancel.Text = "إلغاء \nغاء";
            btCancel.Size = new Size(148, 39);
            btCancel.TabIndex = 1;
            btCancel.Name = "BtCancel1";
            btCancel.Click += new EventHandler(btCancel_Click);
            //
            //btAccept
            //
            btAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAccept.Location = new Point(439, 436);
            btAccept.MyCommand = FormCommand.None;
            btAccept.Word = btAccept.Text = "موافق";
            btAccept.Size = new Size(148, 39);
            btAccept.TabIndex = 4;
            btAccept.Name = "BtAccept";
            btAccept.Click += new EventHandler(btAccept_Click);
            //
            //btNew
            //
            btNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btNew.Location = new Point(280, 436);
            btNew.MyCommand = FormCommand.None;
            btNew.Word = btNew.Text = "جديد";
            btNew.Size = new Size(148, 39);
            btNew.TabIndex = 5;
            btNew.Name = "BtNew";
            btNew.Click += new EventHandler(btNew_Click);
            //
            //lsvPlansValue
            //
            RelatedImagesView.Alignment = ListViewAlignment.Left;
            // The related-images list sits below the group box and stretches horizontally, with
            // the plans and pricing buttons to its right.
            RelatedImagesView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RelatedImagesView.AutoArrange = false;
            RelatedImagesView.AutoSetBackColor = false;
            RelatedImagesView.BrowseButton = null;
            RelatedImagesView.ImageSize = new Size(96, 96);
            RelatedImagesView.Location = new Point(9, 275);
            RelatedImagesView.MultiSelect = false;
            RelatedImagesView.Name = "LsvPlansValue";
            RelatedImagesView.OwnerDraw = true;
            RelatedImagesView.SaveAsLink = false;
            RelatedImagesView.SaveLocation = "";
            RelatedImagesView.Size = new Size(419, 153);
            RelatedImagesView.TabIndex = 6;
            RelatedImagesView.TabStop = false;
            //
            //btPlansNew
            //
            btPlansNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btPlansNew.Location = new Point(439, 295);
            btPlansNew.MyCommand = FormCommand.None;
            btPlansNew.Word = btPlansNew.Text = "جديد";
            btPlansNew.Size = new Size(148, 39);
            btPlansNew.TabIndex = 4;
            btPlansNew.Name = "BtPlans";
            btPlansNew.Click += new EventHandler(btPlansNew_Click);
            //
            //btPricingNew
            //
            btPricingNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btPricingNew.Location = new Point(439, 371);
            btPricingNew.MyCommand = FormCommand.None;
            btPricingNew.Word = btPricingNew.Text = "جديد";
            btPricingNew.Size = new Size(148, 39);
            btPricingNew.TabIndex = 7;
            btPricingNew.Name = "BtPricing";
            //
            //DetailsFrm
            //
            ClientSize = new Size(594, 484);
            Controls.Add(RelatedImagesView);
            Controls.Add(grpServiceInfo);
            Controls.Add(btPricingNew);
            Controls.Add(btAccept);
            Controls.Add(btNew);
            Controls.Add(btCancel);
            Controls.Add(btPlansNew);
            Font = new Font("Tahoma", 8.5f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DtList";
            Text = "تفاصيل";
            Word = Text;
            ((ISupportInitialize)Errp).EndInit();
            grpServiceInfo.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void btNew_Click(object c, EventArgs e)
        {
            // Closes the form without flagging or returning the data.
            Dispose();
        }

        /// <summary>
        /// Same explicit Combine and Remove pattern as ValueChanged, so btAccept_Click can call the
        /// field directly.
        /// </summary>
        public event ServiceChangeAccepted DataAccepted
        {
            add
            {
                dataAccepted = (ServiceChangeAccepted)Delegate.Combine(dataAccepted, value);
            }
            remove
            {
                dataAccepted = (ServiceChangeAccepted)Delegate.Remove(dataAccepted, value);
            }
        }

        private void btAccept_Click(object c, EventArgs e)
        {
            // When no ServiceItem was supplied, a fresh one is built from the current ServiceId.
            if (serviceData == null) serviceData = new ServiceItem(ServiceId);
            serviceData.ChangedAccepted = true;
            // RelatedImages is replaced, not merged: it ends up holding exactly the list's images
            // in display order.
            serviceData.RelatedImages.Clear();
            foreach (ListViewItem Item in RelatedImagesView.Items) {
                serviceData.RelatedImages.Add(RelatedImagesView.GetImage(Item));
            }
            // The selected tile becomes a new ServiceValue named by its text; properties and image
            // are copied only when its Tag is a yDataRow, and the value is appended, so earlier
            // entries in Values are kept.
            if (SelectedImagesView.SelectedItems.Count > 0) {
                ServiceValue V = new ServiceValue(SelectedImagesView.SelectedItems[0].Text);
                if (SelectedImagesView.SelectedItems[0].Tag is yDataRow) {
                    foreach (yDataValue Va in ((yDataRow)SelectedImagesView.SelectedItems[0].Tag).Values) V.Properties[Va.Name] = Va.Value;
                    V.ValueImage = SelectedImagesView.GetImage(SelectedImagesView.SelectedItems[0]);
                }
                serviceData.Values.Add(V);
            }
            // Needs at least one DataAccepted subscriber; the three-argument ShowMe adds one.
            dataAccepted(serviceData);
            Dispose();
        }

        private void btPlansNew_Click(object c, EventArgs e)
        {
            // Nothing is added when browsing returns no image.
            Image Img = Dalratra.Classes.Functions.BrowseImage();
            if (Img != null)
                RelatedImagesView.AddItem((DateTime.Now.Ticks).ToString(), DateTime.Now.ToString("مخطط رقم 1"), Img);
        }
        
        /// <summary>
        /// Holds the ServiceItem last accepted from the plan selector; exposed through Value.
        /// </summary>
        ServiceItem returnedValue;
        private void btCancel_Click(object c, EventArgs e)
        {

            #region StartWork
            PlanSelector NewPlan = new PlanSelector();
            // A new PlanAdjusted is built when NoText reports the plan, or its service's id, as
            // empty; the second check reads planAdjusted.MyService only when the first returns
            // false.
            if (Classes.Functions.NoText(planAdjusted) || Classes.Functions.NoText(planAdjusted.MyService.ServiceID)) CreatePlan();

            // Reset before each showing so the selector starts unaccepted.
            planAdjusted.Accepted = false;
            NewPlan.DataAccepted += new ServiceChangeAccepted(OnPlanAccepted);
            NewPlan.ShowMe(planAdjusted, null);
            #endregion StartWork
        }
        
        private void OnPlanAccepted(ServiceItem c)
        {
            ServiceItem ForData = c;
            // Only a non-null result whose ChangedAccepted flag is true replaces Value; anything
            // else leaves the previous value in place.
            if (ForData != null && ForData.ChangedAccepted) Value = ForData;
        }
        
        /// <summary>
        /// البيانات المعادة
        /// </summary>
        public ServiceItem Value
        {
            get { return returnedValue; }
            set {
                returnedValue = value;
                // Every assignment raises ValueChanged with the form as sender, even when the same
                // item is set again; it requires a subscriber, which the form supplies once
                // loaded.
                valueChanged.Invoke(this, null);
            }
        }
        /// <summary>
        /// Created lazily by CreatePlan and reused on later clicks while its service id is
        /// non-empty.
        /// </summary>
        PlanAdjusted planAdjusted;
        private IContainer components;
        private void CreatePlan()
        {
            // Uses the ServiceId current at the time, so ShowMe should have set it before the plan
            // button is pressed.
            planAdjusted = new PlanAdjusted(new ServieForLoad(ServiceId, ""));
        }
        private ObdavoGroupBox grpServiceInfo;
        /// <summary>
        /// Public so callers can fill the tiles the user picks from.
        /// </summary>
        public ImagesListView SelectedImagesView;
        private XtrButton btCancel;
        private XtrButton btAccept;
        private XtrButton btNew;
        /// <summary>
        /// Public so callers can preload related images; accepting copies all of them into the
        /// ServiceItem.
        /// </summary>
        public ImagesListView RelatedImagesView;
        private XtrButton btPlansNew;
        private XtrButton btPricingNew;
        #endregion Controls
    }
    #endregion Class ItemDetials
}
