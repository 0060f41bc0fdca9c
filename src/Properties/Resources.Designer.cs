namespace FritzBox.Properties
{
    /// <summary>
    /// The plug-in's strongly typed resources (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("FritzBox.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap FritzBox
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FritzBox"); }
        }
    }
}
