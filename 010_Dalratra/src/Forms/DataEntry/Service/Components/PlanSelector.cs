/*
 * A borderless form that shows a service's image with clickable ServiceControl regions laid over
 * it, one region per item of the plan's service. Clicking a region opens an ItemDetials window for
 * that item. Items the user accepts there are merged into acceptedService by ServiceID, ignoring
 * case, and sent to DataAccepted subscribers. ShowMe(PlanAdjusted, Button) must run first, because
 * it sets Plan, acceptedService and the caller button that the other handlers read. Accept raises
 * DataAccepted again and closes the form. Cancel and Escape close it without raising it, and
 * losing focus closes it only while no details window is open.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using System.Collections.Generic;

namespace Dalratra.Forms.DataEntry.Service.Components
{
	// Raised by PlanSelector and ItemDetials (DataAccepted) with the accepted service, as their handlers take it.
	public delegate void ServiceChangeAccepted(ServiceItem service);

	public class PlanSelector : Dalratra.Controls.Forms.XtrForm
	{	
		/// <summary>
		/// Must be set before ShowMe(PlanAdjusted, Button), which passes it to the inherited ShowMe
		/// overload.
		/// </summary>
		public Form MnForm;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip toolStrip;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton cancelButton;
		private PictureBox pictureBox;
		private ToolStripSeparator separator2;
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton acceptButton;
		private ToolStripSeparator separator1;
		private ToolStripSeparator separator3;
		/// <summary>
		/// Set only in OnFormLoad, so OnFormDeactivate cannot close the form before it has loaded.
		/// </summary>
		private bool formLoaded;
		public PlanAdjusted Plan;
		private Elegant.Ui.Button callerButton;
        private List<ValueItem> valueItems;
        private ServiceControl currentServiceControl;
        /// <summary>
        /// False while an ItemDetials window is open and true again once it starts closing;
        /// OnFormDeactivate reads it.
        /// </summary>
        private bool detailsClosed;
        /// <summary>
        /// Never null, because the constructor subscribes OnDataAcceptedDefault, so the direct
        /// calls in OnAcceptClick and OnItemDataAccepted need no null check.
        /// </summary>
        private ServiceChangeAccepted dataAccepted;
        /// <summary>
        /// Holds the per-item ServiceItems accepted so far; ShowMe creates it from the plan's
        /// ServiceID.
        /// </summary>
        private ServiceItem acceptedService;

        /// <summary>
		///Constructor, this will be a good point to add code that will be run before the form is loaded.
		/// </summary>
		public PlanSelector()
		{
			InitializeComponent();
            KeyPreview = true;
			formLoaded = false;
            valueItems = null;
            detailsClosed = true;
            acceptedService = null;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            // Places the image just under the toolstrip, replacing the designer's fixed top of 35.
            pictureBox.Top = toolStrip.Height + 1;
            Load += new EventHandler(OnFormLoad);
            KeyDown += new KeyEventHandler(OnFormKeyDown);
            FormLoaded += new EventHandler(OnFormLoaded);
            DataAccepted += new ServiceChangeAccepted(OnDataAcceptedDefault);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.toolStrip = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.acceptButton = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelButton = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripButton();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(0, 35);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(100, 50);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // toolStrip
            // 
            this.toolStrip.AutoPrepareSystemMode = true;
            this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.separator1,
            this.acceptButton,
            this.separator2,
            this.cancelButton,
            this.separator3});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "xtrToolStrip1";
            this.toolStrip.Size = new System.Drawing.Size(560, 35);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "xtrToolStrip1";
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(6, 35);
            // 
            // acceptButton
            // 
            this.acceptButton.AggressiveSizing = false;
            this.acceptButton.Image = Dalratra.Classes.ProgramResource.BtAccept;
            this.acceptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.acceptButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(100, 32);
            this.acceptButton.Text = "كمال";
            this.acceptButton.Word = "كمال";
            this.acceptButton.Click += new System.EventHandler(this.OnAcceptClick);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(6, 35);
            // 
            // cancelButton
            // 
            this.cancelButton.AggressiveSizing = false;
            this.cancelButton.Image = Dalratra.Properties.Resources.BtDelete;
            this.cancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 32);
            this.cancelButton.Text = "إلغاء";
            this.cancelButton.Word = "إلغاء";
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(6, 35);
            // 
            // PlanSelector
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(560, 262);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.Text = "تفاصيل خدمة";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public event ServiceChangeAccepted DataAccepted
        {
            add { dataAccepted += value; }
            remove { dataAccepted -= value; }
        }

        private void OnDataAcceptedDefault(ServiceItem c)
        {
        }

		/// <summary>
		/// Merges the items first so that DataAccepted subscribers receive the full set, then marks
		/// the plan accepted before closing.
		/// </summary>
		private void OnAcceptClick(object c, EventArgs e)
		{
            CollectAcceptedItems();
			Plan.Accepted = true;			
            UpdateCallerButtonText();
            dataAccepted(acceptedService);
			Close();
		}

        private void UpdateCallerButtonText()
        {
            if(callerButton == null) return;
            // Keeps only the first line of the current text, so repeated accepts do not pile up
            // suffixes; "X\nold" becomes "X".
            string text = callerButton.Text.Split(new char[] { '\n' })[0].Trim();
            // The suffix is added only when the accepted service carries at least one value.
            if (acceptedService.Values != null && acceptedService.Values.Count > 0)
                text += " في عيادة " + Dalratra.Classes.ProgramLanguage.Term("العيادات") + Strings.Lookup.GetString2(8254);
            callerButton.Text = text;
        }

        private void CollectAcceptedItems()
        {
            // Every child of pictureBox is cast to ServiceControl; CreateServices adds no other
            // control type there.
            foreach (ServiceControl myc in pictureBox.Controls)
            {
                if (myc.MyData != null)
                {
                    if (myc.MyData.ChangedAccepted)
                    {
                        if (acceptedService.Items == null) acceptedService.Items = new List<ServiceItem>();
                        // A case-insensitive ServiceID match replaces the stored item in place, so
                        // the list never holds two entries for one service.
                        int idx = acceptedService.Items.FindIndex(x => x.ServiceID.ToUpper() == myc.MyData.ServiceID.ToUpper());
                        if (idx >= 0) acceptedService.Items[idx] = myc.MyData;
                        else acceptedService.Items.Add(myc.MyData);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Accept, this raises no DataAccepted and leaves the caller button text unchanged.
        /// </summary>
        private void OnCancelClick(object c, EventArgs e)
        {
            Plan.Accepted = false;
            Close();
        }

        private void OnFormLoaded(object c, EventArgs e)
        {
        }

        private void OnFormKeyDown(object c, KeyEventArgs e)
        {
            Keys d = e.KeyCode;
            // KeyPreview, set in the constructor, lets this handler see Escape even when a child
            // control has focus.
            if (d != Keys.Escape) return;
            this.Close();            
        }

        private void OnFormLoad(object c, EventArgs e)
        {
            formLoaded = true;
            this.SendToBack();
            foreach (Control ctrl in this.Controls)
            {
                ctrl.Enabled = true;
            }
        }

        public void ShowMe(PlanAdjusted Ev, Elegant.Ui.Button Btn)
		{
            callerButton = Btn;
			this.Text = Ev.MyService.Text;
			Plan = Ev;
            acceptedService = new ServiceItem(Ev.MyService.ServiceID);
			pictureBox.Image = Ev.MyService.GetImage();
			// The form is 30 pixels taller than the auto-sized image; a 400x300 image gives a
			// 400x330 form.
			Size = new System.Drawing.Size(pictureBox.Size.Width, pictureBox.Size.Height + 30);
			CreateServices(Plan.MyService.Items);
			Deactivate += new EventHandler(OnFormDeactivate);
			ShowMe(MnForm);
		}
		
		/// <summary>
		/// A null list creates no regions. Each new control is sent to the back, so earlier items
		/// stay in front of later ones where they overlap.
		/// </summary>
		private void CreateServices(List<ServieForLoad> items)
		{
			if (items != null)
			{
                ServiceControl dbs;
				foreach (ServieForLoad c in items)
				{
                    dbs = new ServiceControl();
                    dbs.Name = c.Name;
                    dbs.Tag = c;
                    dbs.Left = c.Left;
                    dbs.Top = c.Top;
                    dbs.Width = c.Width;
                    dbs.Height = c.Height;
					dbs.OpacityNormalCase = 0;
					dbs.Enabled = true;
                    dbs.Click += new EventHandler(OnServiceControlClick);
                    dbs.Properties = c.Properties;
					pictureBox.Controls.Add(dbs);
                    dbs.SendToBack();
				}
			}
		}

        private void OnServiceControlClick(object c, EventArgs e)
        {
            // Closes any open details window first, so at most one ItemDetials is open at a time.
            foreach (Form f in this.OwnedForms) f.Close();
            ServiceControl control = (ServiceControl)c;
            ServieForLoad ManageService;
			// Regions whose Tag is not a ServieForLoad are ignored.
			if (control.Tag is ServieForLoad)
                ManageService = (ServieForLoad)control.Tag;
			else
				return;
            currentServiceControl = control;
			ItemDetials details = new ItemDetials(valueItems , control,acceptedService);		
			details.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnItemDetailsClosing);
            details.DataAccepted += new ServiceChangeAccepted(OnItemDataAccepted);
			// Each data row becomes an entry in the details image view, with the row stored on the
			// node's Tag. The fourth argument comes from the row only when that column exists.
			if (ManageService.Data != null)
            {
                foreach (Dalratra.Classes.yDataRow row in ManageService.Data.Rows)
                {
                    if (ManageService.Data.ColumnExist(Strings.Lookup.GetString2(1134574)))
                        details.SelectedImagesView.AddItem(row[Strings.Lookup.GetString2(567500)].CString(), row[Strings.Lookup.GetString2(112104)].CString(), row[Strings.Lookup.GetString2(150364)].AsImage(), row[Strings.Lookup.GetString2(1134574)].CString()).Node.Tag = row;
                    else details.SelectedImagesView.AddItem(row[Strings.Lookup.GetString2(567500)].CString(), row[Strings.Lookup.GetString2(112104)].CString(), row[Strings.Lookup.GetString2(150364)].AsImage(), Strings.Lookup.GetString2(0)).Node.Tag = row;
                }
			}
			details.ValueChanged += new EventHandler(OnItemValueChanged);
            details.Name = Plan.MyService.ServiceID;
            // The details window opens at the region's screen origin offset by (5, 25); a region
            // at screen (200,100) gives (205,125). Without an image it falls back to (50,50).
            System.Drawing.Point location = control.MyImage != null ? control.PointToScreen(new System.Drawing.Point(0, 0)) : new System.Drawing.Point(50, 50);
			// Cleared before showing, so the Deactivate caused by the details window taking focus
			// does not close this form.
			detailsClosed = false;
			details.ShowMe(this, control.MyData, control.ServiceID);
			details.Location = new System.Drawing.Point(location.X + 5, location.Y + 25);
		}

        /// <summary>
        /// Runs as soon as a details window accepts, before the user presses Accept here. The first
        /// value's image is drawn onto the region.
        /// </summary>
        private void OnItemDataAccepted(ServiceItem c)
        {
            if (c.ChangedAccepted)
            {
                if (c.Values.Count > 0 && c.Values[0].ValueImage != null)
                {
                    currentServiceControl.AddExtraImage(c.Values[0].ValueImage,true);
                    currentServiceControl.Refresh();
                }

                if (acceptedService == null) acceptedService = new ServiceItem(currentServiceControl.ServiceID);
                if (acceptedService.Items == null) acceptedService.Items = new List<ServiceItem>();
                acceptedService.ChangedAccepted = true;
                bool foundx = false;
                // The loop continues after a match, so every entry with the same ServiceID is
                // replaced.
                for (int cc = 0; cc < acceptedService.Items.Count; cc++)
                {
                    if(acceptedService.Items[cc].ServiceID.ToUpper() == c.ServiceID.ToUpper())
                    {
                        acceptedService.Items[cc] = c;
                        foundx = true;
                    }
                }
                if (!foundx) acceptedService.Items.Add(c);                  

                dataAccepted(acceptedService);
            }
        }

        /// <summary>
        /// Writes the edited control's value into the current region's Properties, keyed by the
        /// control's Name; controls with an empty name are skipped.
        /// </summary>
        private void OnItemValueChanged(object c, EventArgs e)
        {
            if(currentServiceControl == null) return;
            object value = ControlsLibraries.GetControValue((Control)c);
            string key = ((Control)c).Name;
            if (key.Length > 0)
                currentServiceControl.Properties[key] = value;
        }

        private void OnItemDetailsClosing(object c, System.Windows.Forms.FormClosingEventArgs e)
        {
            detailsClosed = true;
        }

        /// <summary>
        /// Closes when focus leaves, but only after loading and while no details window is open.
        /// </summary>
        private void OnFormDeactivate(object c, EventArgs e)
        {
            if (detailsClosed && formLoaded) Close();
        }
    }
}
#pragma warning restore 1591
