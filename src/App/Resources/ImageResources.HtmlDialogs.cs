namespace App.Resources {
    
    
    internal partial class ImageResources {
        
        internal static string number4 {
            get {
                return ResourceManager.GetString("number4", resourceCulture);
            }
        }
        
        internal static string strNumber {
            get {
                return ResourceManager.GetString("strNumber", resourceCulture);
            }
        }
    }
}
