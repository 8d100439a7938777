namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    /// Reads an image from a form's resources; a missing one gives null (no image).
    /// </summary>
    public static class SystemMetodes
    {
        public static System.Drawing.Image GetImageFromResources(System.Resources.ResourceManager resources, string name)
        {
            try
            {
                return resources.GetObject(name) as System.Drawing.Image;
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
