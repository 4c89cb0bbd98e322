// Resource class over strings_baseForm.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Resources {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings_baseForm {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Resources.strings_baseForm", typeof(strings_baseForm).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string tabs_fragment_2 {
            get { return ResourceManager.GetString("tabs_fragment_2", Culture); }
        }
    }
}
