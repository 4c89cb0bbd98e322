/*
 * Plain data record for a report item: key, label, description, path, alias, priority and
 * category.
 */
using System.Security.Cryptography;

namespace App.Resources
{
    public class ReportRecord
    {
        public string Key;
        public string Label;
        public string Description;
        public string Path;
        public string Alias;
        public int Priority;
        public StatusCode Category;
    }
}
