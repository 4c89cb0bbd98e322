namespace App.Resources
{
    /// <summary>
    /// The keys of the syntax languages, as the language definition files (Languages/*.xml) name
    /// them; each language's highlighting styles are saved in the setting for its key.
    /// </summary>
    public static class SyntaxLanguages
    {
        public const string SettingsKeyCss = "CSS";
        public const string SettingsKeyHtml = "HTML";
        public const string SettingsKeyJs = "JavaScript";
        public const string SettingsKeyPerl = "Perl";
        public const string SettingsKeyPhp = "PHP";
        public const string SettingsKeyPython = "Python";
        public const string SettingsKeySql = "SQL";
        public const string SettingsKeyVbScript = "VBScript";
        public const string SettingsKeyXml = "XML";
    }
}
