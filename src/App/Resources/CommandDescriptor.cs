/*
 * Plain data holder for a command's name, prefix, format, suffix, arguments and usage text.
 */
namespace App.Resources
{
    public class CommandDescriptor
    {
        public string Name;
        public string Prefix;
        public string Format;
        public string Suffix;
        public string[] Arguments;
        public string Usage;
    }
}
