// Resource class over ApplicationDialogs.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Resources {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ApplicationDialogs {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Resources.ApplicationDialogs", typeof(ApplicationDialogs).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string strUserTags {
            get { return ResourceManager.GetString("strUserTags", Culture); }
        }
    }
}
