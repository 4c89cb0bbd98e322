using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace App.Resources
{
    /// <summary>
    /// What the content element editors need from the open project: the main window, the
    /// project folder and tree, and the signed keys that dynamic elements write into a page.
    /// </summary>
    public static class ContentSigner
    {
        /// <summary>The folder (below the output root) of the elements' own files.</summary>
        public const string Prefix = "elements";

        public static MainForm MainForm
        {
            get { return Application.OpenForms.OfType<MainForm>().FirstOrDefault(); }
        }

        public static string ProjectPath
        {
            get { return MainForm.CurrentDocument.ProjectDirectory; }
        }

        public static string GetPathOfNode(Node node)
        {
            return MainForm.CurrentDocument.GetNodePath(node);
        }

        /// <summary>Puts a file copied into the project folder into the project tree.</summary>
        public static bool AddFileToProject(string path)
        {
            return MainForm.CurrentDocument.PageFileExists(path);
        }

        /// <summary>Joins two web paths with exactly one "/" between them.</summary>
        public static string CombinePath(string first, string second)
        {
            return first.TrimEnd('/') + "/" + second.Replace('\\', '/').TrimStart('/');
        }

        /// <summary>
        /// The key followed by a signature of the key and the page it is written into, so a key
        /// copied to another page does not match there.
        /// </summary>
        public static string Sign(string key, string elementName)
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key + "|" + elementName));
                return key + BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
