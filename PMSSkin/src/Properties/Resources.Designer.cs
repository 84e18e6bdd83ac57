namespace PMSSkin.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PMSSkin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static global::System.Drawing.Bitmap Bottom { get { return GetBitmap("Bottom"); } }

        internal static global::System.Drawing.Bitmap BtnClose { get { return GetBitmap("BtnClose"); } }

        internal static global::System.Drawing.Bitmap BtnCloseClick { get { return GetBitmap("BtnCloseClick"); } }

        internal static global::System.Drawing.Bitmap BtnMinimum { get { return GetBitmap("BtnMinimum"); } }

        internal static global::System.Drawing.Bitmap BtnMinimumClick { get { return GetBitmap("BtnMinimumClick"); } }

        internal static global::System.Drawing.Bitmap Button { get { return GetBitmap("Button"); } }

        internal static global::System.Drawing.Bitmap error { get { return GetBitmap("error"); } }

        internal static global::System.Drawing.Bitmap Frame01 { get { return GetBitmap("Frame01"); } }

        internal static global::System.Drawing.Bitmap Frame02 { get { return GetBitmap("Frame02"); } }

        internal static global::System.Drawing.Bitmap Frame03 { get { return GetBitmap("Frame03"); } }

        internal static global::System.Drawing.Bitmap Frame04 { get { return GetBitmap("Frame04"); } }

        internal static global::System.Drawing.Bitmap INFO { get { return GetBitmap("INFO"); } }

        internal static global::System.Drawing.Bitmap Left { get { return GetBitmap("Left"); } }

        internal static global::System.Drawing.Bitmap question { get { return GetBitmap("question"); } }

        internal static global::System.Drawing.Bitmap Resize { get { return GetBitmap("Resize"); } }

        internal static global::System.Drawing.Bitmap Right { get { return GetBitmap("Right"); } }

        internal static global::System.Drawing.Bitmap Title { get { return GetBitmap("Title"); } }

        internal static global::System.Drawing.Bitmap Titlebar { get { return GetBitmap("Titlebar"); } }

        internal static global::System.Drawing.Bitmap TitleLogo { get { return GetBitmap("TitleLogo"); } }
    }
}
