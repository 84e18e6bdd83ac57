namespace HMI.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("HMI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static global::System.Drawing.Bitmap ANI_Close { get { return GetBitmap("ANI_Close"); } }

        internal static global::System.Drawing.Bitmap ANI_Minimize { get { return GetBitmap("ANI_Minimize"); } }

        internal static global::System.Drawing.Bitmap Close { get { return GetBitmap("Close"); } }

        internal static global::System.Drawing.Bitmap Minimize { get { return GetBitmap("Minimize"); } }
    }
}
