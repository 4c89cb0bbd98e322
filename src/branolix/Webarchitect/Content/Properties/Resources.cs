// Resource class over Resources.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Content.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Content.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap arrow_up {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_up", Culture); }
        }
    }
}
