/*
 * Shows rows of service buttons in a flowing panel and gathers the plan data the user accepts for
 * those services into one ServiceItem tree. LoadServices fills MyServices, and AddTab then copies
 * that list into a new ServiceSelector row, with one button per service. A button click selects
 * its row, wraps the button's service in a new PlanAdjusted and raises PlanClicked. ServicesViewer
 * answers by opening a PlanSelector, and the data that selector accepts is merged into Value.Items
 * by service ID before ValueChanged is raised.
 */
namespace Dalratra.Forms.DataEntry.Service.Components
{
    #region Import Directive
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;


    using global::Dalratra.Forms.DataEntry.Service;

    using Dalratra.Classes;

    #endregion

    // Raised by ServicesViewer (ServiceAdded, ServiceDeleted); nothing raises or handles them, so they take the plain event form.
    public delegate void ServiceEventHandler(object sender, EventArgs e);

    // Raised by ServiceSelector (PlanClicked) with the plan button's name, the button and its plan, as PlanMe and PlanClient take them.
    public delegate void PlanEventHandler(string value, Elegant.Ui.Button sender, PlanAdjusted service);

    public class ServicesViewer : FlowLayoutPanel
    {
        #region Event
        public event ServiceEventHandler ServiceAdded;

        public event ServiceEventHandler ServiceDeleted;

        // Set by ServiceBill's designer and read nowhere; it is kept with the control.
        public bool CanMove { get; set; }

        /// <summary>
        /// The constructor attaches a handler, so this event has a subscriber whenever the Value
        /// setter and DataAccepted raise it.
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion
        #region Components
        /// <summary>
        /// Holds the selector made by the latest PlanSel call, which is the one whose Plan
        /// PlanAccepted reads.
        /// </summary>
        private PlanSelector m_PlanSel;

        /// <summary>
        /// Each call builds a new selector, ties it to the owning form and routes its DataAccepted
        /// here, replacing the field's earlier reference.
        /// </summary>
        private PlanSelector PlanSel()
        {
            m_PlanSel = new PlanSelector();
            m_PlanSel.MnForm = this.FindForm();
            m_PlanSel.DataAccepted += new ServiceChangeAccepted(DataAccepted);
            return m_PlanSel;
        }
        #endregion
        #region Constructors
        public ServicesViewer()
            : base()
        {
            myValue = null;
            MyServices = new List<ServieForLoad>();
            this.Size = new Size(500, 100);
            this.DoubleBuffered = true;
            this.Resize += new EventHandler(ResizeMe);
            ValueChanged += new EventHandler(ChangedM);
        }

        private void ChangedM(object s, EventArgs a)
        {

        }
        public List<ServieForLoad> MyServices;

        /// <summary>
        /// Rows are appended to what MyServices already holds, so a second call adds them again;
        /// rows added here reach only rows that AddTab creates afterwards.
        /// </summary>
        public void LoadServices(string Mtp)
        {

            // The query text is a fixed prefix followed directly by Mtp, with rows sorted by
            // service ID.
            TBReader r = Functions.GetTBReader(string.Concat("ngcccBtchSrvs", Mtp, " order by ngcccBtchSrvsSrvcID"), DataAccessingType.DataTable);
            while (r.Read())
            {
                MyServices.Add(new ServieForLoad(r.GetString("ngcccBtchSrvsSrvcID"), r.GetString("ngcccBtchSrvsSrvcName")));
            }
        }

        #endregion
        #region Resize

        /// <summary>
        /// Keeps each child 25 pixels narrower than the panel, so a width of 500 gives rows 475
        /// wide.
        /// </summary>
        private void ResizeMe(object sender, EventArgs e)
        {
            foreach (Control cnt in this.Controls)
            {
                cnt.Width = this.Width - 25;
            }
        }

        #endregion

        /// <summary>
        /// Each new row gets one button per service in MyServices, in list order, and clicks on it
        /// are routed to PlanClient.
        /// </summary>
        public ServiceSelector AddTab()
        {
            ServiceSelector tmp = new ServiceSelector();
            tmp.Size = new Size(Width - 25, 80);
            foreach(ServieForLoad t in MyServices)
            {
                tmp.AddButton(t.ServiceID, t.Text, t);
            }
            tmp.PlanClicked += new PlanEventHandler(PlanClient);
            Controls.Add(tmp);
            return tmp;
        }

        /// <summary>
        /// Service from the most recent button click, used by DataAccepted for the root ID when
        /// Value is still null.
        /// </summary>
        private PlanAdjusted PrevPln;

        /// <summary>
        /// Clears the plan's Accepted flag before it is shown, so PlanAccepted sees true only if
        /// the selector sets it again.
        /// </summary>
        private void PlanClient(String vl, Elegant.Ui.Button Sender, PlanAdjusted Srvc)
        {
            Srvc.Accepted = false;
            PrevPln = Srvc;
            PlanSelector sel = PlanSel();
            sel.FormClosing += new FormClosingEventHandler(PlanAccepted);
            sel.ShowMe(Srvc, Sender);
           
        }
        /// <summary>
        /// Input that is null or not marked ChangedAccepted is ignored. When Value is null it is
        /// created first, and the setter raises ValueChanged on its own, so that first merge raises
        /// the event twice.
        /// </summary>
        private void DataAccepted(ServiceItem Srvc)
        {
            if (Srvc != null && Srvc.ChangedAccepted)
            {
                if (Value == null)
                    Value = new ServiceItem(PrevPln.MyService.ServiceID);
                if (Value.Items == null)
                    Value.Items = new List<ServiceItem>();
                bool Edited = false;
                // IDs are compared after ToUpper, so "ab" replaces an item with "AB". The loop
                // keeps going after a match, which means every matching item is replaced.
                for (int i = 0; i < Value.Items.Count; i++)
                {
                    if (Value.Items[i].ServiceID.ToUpper() == Srvc.ServiceID.ToUpper())
                    {
                        Edited = true;
                        Value.Items[i] = Srvc;
                    }
                }
                if (!Edited)
                    Value.Items.Add(Srvc);
                // This raise passes Value as sender, while the setter passes the control itself.
                ValueChanged(Value, null);
            }
        }

        private ServiceItem myValue;

        public ServiceItem Value
        {
            get { return myValue; }
            // Every assignment raises ValueChanged, even when the same object is assigned again.
            set { myValue = value; ValueChanged(this, null); }
        }
        private void PlanAccepted(object Sender, FormClosingEventArgs e)
        {
            if (m_PlanSel.Plan.Accepted)
            {
                RemovePlan();
            }
        }

        private void RemovePlan()
        {

        }
        
    }
    public class ServiceSelector : FlowLayoutPanel
    {
        public event EventHandler Selected;
        public event PlanEventHandler PlanClicked;
        #region Selection and Draw
        /// <summary>
        /// Dotted black pen and the rectangle it draws as the row's border.
        /// </summary>
        Pen Dashed;
        Rectangle dr;
        public ServiceSelector() : base()
        {
            Size = new Size(50, 80);
            DoubleBuffered = true;
            this.Paint += new PaintEventHandler(DrawMe);
            Dashed = new Pen(Color.Black);
            Dashed.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // The rectangle is one pixel smaller than the control, so the right and bottom lines
            // stay visible; 50×80 gives 49×79.
            dr = new Rectangle(0, 0, Width - 1, Height - 1);
            Resize += new EventHandler(ResizeMe);
            Selected += new EventHandler(SelectedME);
            this.MouseClick += new MouseEventHandler(ClickMe);
            PlanClicked += new PlanEventHandler(PlanMe);
        }

        private void PlanMe(string value, Elegant.Ui.Button Sender, PlanAdjusted Srvc)
        {
        }

        private void ClickMe(object Sender, MouseEventArgs e)
        {
            SelectMe();
        }

        /// <summary>
        /// Needs a Parent. The row turns gray, each sibling ServiceSelector goes back to the style
        /// color, and Selected is raised afterwards.
        /// </summary>
        public void SelectMe()
        {
            this.BackColor = Color.Gray;
            foreach (Control c in Parent.Controls)
            {
                if (c != this)
                {
                    if (c is ServiceSelector)
                        ((ServiceSelector)c).UnSelectMe();
                }
            }
            Selected(this, null);
            
        }
        public void UnSelectMe()
        {
            this.BackColor = ProgramProperties.StyleFormColor;
        }
        private void SelectedME(object sender, EventArgs e)
        {
        }
        private void ResizeMe(object sender, EventArgs e)
        {
            PrepareForSize();
        }
        private void DrawMe(Object Sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Dashed, dr);
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Buttons are 100 wide and 10 pixels shorter than the row, so 70 high in an 80-high row.
        /// ClickA reads the Name (the service ID) and the Tag (the service).
        /// </summary>
        public Elegant.Ui.Button AddButton(String bId, String Txt, ServieForLoad Sv)
        {
            Elegant.Ui.Button s = new Elegant.Ui.Button();
            s.Size = new Size(100, Height - 10);
            s.Name = bId;
            s.Text = Txt;
            s.Tag = Sv;
            s.Margin = new System.Windows.Forms.Padding(5);
            Controls.Add(s);
            s.Click += new EventHandler(ClickA);
            return s;
        }

        private void ClickA(object sender, EventArgs e)
        {
            SelectMe();
            Control S = (Control)sender;
            // A fresh PlanAdjusted is built on every click from the button's Tag.
            PlanAdjusted Srvc = new PlanAdjusted((ServieForLoad)S.Tag);
            PlanClicked(S.Name,(Elegant.Ui.Button) sender, Srvc);
        }

        #endregion

        /// <summary>
        /// Builds a new list on each read from the Tag of every child that holds a ServieForLoad,
        /// in control order.
        /// </summary>
        public List<ServieForLoad> Value
        {
            get
            {
                List<ServieForLoad> tmp = new List<ServieForLoad>();
                foreach (Control ct in Controls)
                {
                    if (ct.Tag is ServieForLoad)
                    {
                        ServieForLoad tmp1 = (ServieForLoad)ct.Tag;
                        tmp.Add(tmp1);
                    }
                }
                return tmp;
            }
        }

        /// <summary>
        /// Recomputes the border rectangle from the current size, using the same one-pixel inset as
        /// the constructor.
        /// </summary>
        public void PrepareForSize()
        {
            dr = new Rectangle(0, 0, Width - 1, Height - 1);
        }

    }
}
