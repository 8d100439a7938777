/*
 * A thin draggable bar control: the constructor fixes its height and hooks a hatched paint, then
 * PrepareMe picks the MainCr container, lays the bar out and attaches resize and mouse handlers.
 * Mouse down records dragOffset and maxTop, and mouse move uses both to reposition the bar while
 * dragging is set; mouse up clears it. ArrangeMe runs from PrepareMe, from resizes of the
 * Secondary control and from CutWidth changes. It sizes the bar from that control's width less
 * CutWidth and pulls the bar back above MainCr's lower limit.
 */
namespace Dalratra.Controls.Report.DesignCard {
    public class XtrSplitter : System.Windows.Forms.Control {
        public System.Windows.Forms.Control MainCr;
        private bool dragging;
        private int dragOffset;
        private int maxTop;
        private int cutWidth;
        public XtrSplitter() {
            ResourceLookup.ResourceStrings.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
            dragging = false;
            dragOffset = 0;
            maxTop = 0;
            cutWidth = 0;
            HeaderHolder.Invoke(this, SlotHolder14.Invoke(SlotHolder14.Slot3), HeaderHolder.Default);
            MenuBuilder.Invoke(this, new System.Windows.Forms.PaintEventHandler(OnSplitterPaint), MenuBuilder.Paint);
            // A maximum of 9000x6 and a minimum of 0x6 pin the height at 6 while leaving the width
            // free for ArrangeMe to set.
            TemplateEngine.SetSize(this, new System.Drawing.Size(9000, 6), TemplateEngine.MaximumSize);
            TemplateEngine.SetSize(this, new System.Drawing.Size(0, 6), TemplateEngine.MinimumSize);
        }
        private void OnSplitterPaint(object c, System.Windows.Forms.PaintEventArgs e) {
            // Fills the whole current size with a dark downward-diagonal hatch in the ControlText
            // color.
            RectangleFiller.Invoke(EtaFourStateHolder.Invoke(e, EtaFourStateHolder.Instance01), new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal, ColorMembers.LookupSetting(ColorMembers.ControlText), InstanceHolder34.Invoke(InstanceHolder34.Slot08)), new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), SlotHolder55.Invoke(this, SlotHolder55.Size)), RectangleFiller.FillRectangle);
        }
        private void ArrangeMe() {
            // The size comes from the Secondary control's Width less CutWidth, e.g. 800 - 120 =
            // 680.
            GammaFourStateHolder.Apply(this, ProductCategories.Compare(SessionHolder.Invoke(this, SessionHolder.Secondary), ProductCategories.Width) - CutWidth, GammaFourStateHolder.Instance01);
            if (MainCr != null) {
                System.Windows.Forms.Form c = SlotHolder01.Invoke(this, SlotHolder01.FindForm);
                if (c != null) {
                    // When MainCr's name matches its form's name (both in upper case), the bar
                    // must stay 44 pixels above MainCr's bottom, otherwise 6; e.g. a 500-high
                    // MainCr caps the position at 456 or 494. Only positions that are too large
                    // are pulled back.
                    if (StringCompare.MatchesText(NameProxy.ToUpperText(MainCr, NameProxy.Name), NameProxy.ToUpperText(c, NameProxy.Name), StringCompare.EqualsOperation)) {
                        if (ProductCategories.Compare(this, ProductCategories.Position) > ColumnIndex.Invoke(MainCr, ColumnIndex.Height) - 44) GammaFourStateHolder.Apply(this, ColumnIndex.Invoke(MainCr, ColumnIndex.Height) - 44, GammaFourStateHolder.Instance04);
                    } else {
                        if (ProductCategories.Compare(this, ProductCategories.Position) > ColumnIndex.Invoke(MainCr, ColumnIndex.Height) - 6) GammaFourStateHolder.Apply(this, ColumnIndex.Invoke(MainCr, ColumnIndex.Height) - 6, GammaFourStateHolder.Instance04);
                    }
                }
            }
            GammaFourStateHolder.Apply(this, 0, GammaFourStateHolder.Instance03);
        }
        public void PrepareMe() {
            // MainCr defaults to the Secondary control when NoText reports it empty, so the later
            // Height lookups have a target.
            if (Dalratra.Classes.Functions.NoText(MainCr)) MainCr = SessionHolder.Invoke(this, SessionHolder.Secondary);
            ArrangeMe();
            SlotHolderAM.AttachHandler(SessionHolder.Invoke(this, SessionHolder.Secondary), new System.EventHandler(ParentResized), SlotHolderAM.Resize);
            StreamHolder.Invoke(this, new System.Windows.Forms.MouseEventHandler(SplitterMouseDown), StreamHolder.MouseClick);
            StreamHolder.Invoke(this, new System.Windows.Forms.MouseEventHandler(SplitterMouseUp), StreamHolder.Delta);
            StreamHolder.Invoke(this, new System.Windows.Forms.MouseEventHandler(SplitterMouseMove), StreamHolder.MouseMove);
        }
        private void SplitterMouseMove(object c, System.Windows.Forms.MouseEventArgs e) {
            if (dragging) {
                int f;
                System.Drawing.Point i = BetaThreeStateHolder.Invoke(BetaThreeStateHolder.Instance01);
                // Subtracting the offset taken at mouse down keeps the grab point under the
                // cursor: a reading of 210 over a bar at 200 gives offset 10, so a later reading
                // of 300 moves the bar to 290.
                f = InstanceHolder76.Invoke(ref i, InstanceHolder76.Slot02) - dragOffset;
                // The bounds are strict: a result of 0 or exactly maxTop is ignored and the bar
                // stays where it was.
                if (f > 0 && f < maxTop) GammaFourStateHolder.Apply(this, f, GammaFourStateHolder.Instance04);
            }
        }
        private void SplitterMouseUp(object c, System.Windows.Forms.MouseEventArgs e) {
            dragging = false;
        }
        private void SplitterMouseDown(object c, System.Windows.Forms.MouseEventArgs e) {
            // Only the left button starts a drag. maxTop is recomputed here with the same 44-or-6
            // rule that ArrangeMe uses, so it reflects MainCr's height at the start of each drag.
            if (SharedStateH.Invoke(e, SharedStateH.Buttons) == System.Windows.Forms.MouseButtons.Left) {
                dragging = true;
                XtrSplitter i = this;
                System.Drawing.Point g = BetaThreeStateHolder.Invoke(BetaThreeStateHolder.Instance01);
                i.dragOffset = InstanceHolder76.Invoke(ref g, InstanceHolder76.Slot02) - ProductCategories.Compare(this, ProductCategories.Position);
                if (StringCompare.MatchesText(NameProxy.ToUpperText(MainCr, NameProxy.Name), NameProxy.ToUpperText(SlotHolder01.Invoke(this, SlotHolder01.FindForm), NameProxy.Name), StringCompare.EqualsOperation)) maxTop = ColumnIndex.Invoke(MainCr, ColumnIndex.Height) - 44; else maxTop = ColumnIndex.Invoke(MainCr, ColumnIndex.Height) - 6;
            }
        }
        // Not in the tree; the card designer sets the stored place of the bar through it (it saves the bar's Top, see
        // FrmCardDesign.WriteControlProperties's CopiesTop/CopiesBottom): the bar's Top.
        public int SelectedIndex {
            get { return Top; }
            set { Top = value; }
        }
        public int CutWidth {
            get {
                return cutWidth;
            }
            set {
                cutWidth = value;
                // Before ProgramLoaded the value is only stored; it takes effect at the next
                // ArrangeMe, from PrepareMe or a resize.
                if (Dalratra.Classes.ProgramProperties.ProgramLoaded) ArrangeMe();
            }
        }
        private void ParentResized(object c, System.EventArgs e) {
            ArrangeMe();
        }
    }
}
