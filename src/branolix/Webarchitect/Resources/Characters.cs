// Resource class over Characters.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Resources {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Characters {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Resources.Characters", typeof(Characters).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string chars {
            get { return ResourceManager.GetString("chars", Culture); }
        }
    }
}
