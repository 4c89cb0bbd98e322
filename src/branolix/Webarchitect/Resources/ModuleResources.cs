// Resource class over ModuleResources.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Resources {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ModuleResources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Resources.ModuleResources", typeof(ModuleResources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string XmlFile {
            get { return ResourceManager.GetString("XmlFile", Culture); }
        }

        internal static string ImagesDir {
            get { return ResourceManager.GetString("ImagesDir", Culture); }
        }
    }
}
