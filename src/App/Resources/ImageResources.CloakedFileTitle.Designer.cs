namespace App.Resources {
    internal partial class ImageResources {
        /// <summary>The caption of a file that is open read-only (another program holds it).</summary>
        internal static string strCloakedFileTitle {
            get {
                return ResourceManager.GetString("strCloakedFileTitle", resourceCulture);
            }
        }
    }
}
