/*
 * Holds one named configuration setting: a default and a current value, a Placement kind, an
 * optional list of allowed options, and a description and category. Writes to Value are normalized
 * by kind. Placement.One keeps only values found in Options. Placement.Zero stores a boolean text.
 * Placement.Four stores reparsed integer text. Other kinds are stored as given. HasChanged then
 * compares the current text with the default. Every accessor passes any exception to ErrorReporter
 * and rethrows it.
 */
namespace App.Resources
{
    using System;

    public class ConfigSetting
    {
        private string name;
        private string currentValue;
        private string defaultValue;
        private Placement kind;
        private string[] options;
        private string description;
        private string category;

        /// <summary>
        /// Starts the setting unmodified: the current value equals the default, so HasChanged is
        /// false until Value is assigned. Options stays null until its setter runs.
        /// </summary>
        public ConfigSetting(string name, string defaultValue, Placement kind, string description, string category)
        {
            this.name = name;
            this.currentValue = defaultValue;
            this.defaultValue = defaultValue;
            this.kind = kind;
            this.description = description;
            this.category = category;
        }

        /// <summary>
        /// Restores a setting with a separate current value, stored as given without the kind-based
        /// normalization the Value setter applies.
        /// </summary>
        public ConfigSetting(string name, string defaultValue, string currentValue, Placement kind, string description, string category)
        {
            this.name = name;
            this.currentValue = currentValue;
            this.defaultValue = defaultValue;
            this.kind = kind;
            this.description = description;
            this.category = category;
        }

        public string Name
        {
            get
            {
                try
                {
                    return this.name;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
        }

        public string Value
        {
            get
            {
                try
                {
                    return this.currentValue;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
            set
            {
                // Tracks how far the option scan got, so the dialog error report can include it.
                // It stays 0 for every kind except One.
                int num = 0;
                try
                {
                    // Placement.One accepts only an exact, case-sensitive match against Options.
                    // Any other value is ignored silently, leaving the previous current value.
                    // Options must be assigned beforehand, because the loop reads its Length.
                    if (this.kind == Placement.One)
                    {
                        for (num = 0; num < this.options.Length; num++)
                        {
                            if (this.options[num] == value)
                            {
                                this.currentValue = value;
                                return;
                            }
                        }
                        return;
                    }
                    if (this.kind == Placement.Zero)
                    {
                        // Lower-casing the input makes this match case-insensitive. A null value
                        // throws here and is reported by the outer catch.
                        if (value.ToLower() == StringTable.ReadString(194776) || value.ToLower() == StringTable.ReadString(20680))
                        {
                            // Stores the boolean's own text, "True" or "False", whatever case the
                            // input used.
                            this.currentValue = true.ToString();
                            return;
                        }
                        this.currentValue = false.ToString();
                        return;
                    }
                    if (this.kind == Placement.Four)
                    {
                        try
                        {
                            // Round-tripping through int puts the text in a standard form, e.g.
                            // "007" becomes "7". A null or non-numeric value falls to the catch
                            // and stores the table string instead of throwing.
                            this.currentValue = int.Parse(value).ToString();
                        }
                        catch
                        {
                            this.currentValue = StringTable.ReadString(20677);
                        }
                        return;
                    }
                    // Every other kind stores the text unchanged. A null value throws here, is
                    // reported with the index, and is rethrown.
                    this.currentValue = value.ToString();
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportDialogError(exception, this, value, num);
                    throw;
                }
            }
        }

        public string DefaultValue
        {
            get
            {
                try
                {
                    return this.defaultValue;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
        }

        public string[] Options
        {
            get
            {
                try
                {
                    return this.options;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    this.options = value;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportDisposeError(exception, this, value);
                    throw;
                }
            }
        }

        public Placement Type
        {
            get
            {
                try
                {
                    return this.kind;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
        }

        public string Description
        {
            get
            {
                try
                {
                    return this.description;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    this.description = value;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportDisposeError(exception, this, value);
                    throw;
                }
            }
        }

        public string Category
        {
            get
            {
                try
                {
                    return this.category;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    this.category = value;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportDisposeError(exception, this, value);
                    throw;
                }
            }
        }

        public bool HasChanged()
        {
            try
            {
                // The comparison is ordinal and case-sensitive. For example, a default of "true"
                // against a Zero-kind current value "True" counts as changed.
                return (this.defaultValue != this.currentValue);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportPropertyError(exception, this);
                throw;
            }
        }
    }
}
