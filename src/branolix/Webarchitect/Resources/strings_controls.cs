// Resource class over strings_controls.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Resources {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings_controls {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Resources.strings_controls", typeof(strings_controls).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string document_2 {
            get { return ResourceManager.GetString("document_2", Culture); }
        }
    }
}
