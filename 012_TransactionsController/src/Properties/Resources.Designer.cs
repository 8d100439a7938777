namespace TransactionsController.Properties {
    /// <summary>
    /// The images the controls use (Resources.resx); missing art, so each is a blank placeholder.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("TransactionsController.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Pic002 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pic002"); } }
        internal static System.Drawing.Bitmap Pic003 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pic003"); } }
        internal static System.Drawing.Bitmap Pic005 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pic005"); } }
        internal static System.Drawing.Bitmap Pic006 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Pic006"); } }
    }
}
