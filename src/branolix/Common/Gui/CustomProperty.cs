using System;
using System.Collections;
using System.ComponentModel;

namespace branolix.Common.Gui
{
    /// <summary>One row of a PropertyGridEx, defined at run time.</summary>
    public class CustomProperty
    {
        public CustomProperty(string name, object value, bool readOnly, string category, string description, bool visible)
        {
            Name = name;
            Value = value;
            IsReadOnly = readOnly;
            Category = category;
            Description = description;
            Visible = visible;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public bool IsReadOnly { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        /// <summary>A value other than this one is shown in bold and can be reset to it.</summary>
        public object DefaultValue { get; set; }
        public CustomChoices Choices { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The rows of a PropertyGridEx; the grid shows them as the properties of this object.</summary>
    public class CustomPropertyCollection : CollectionBase, ICustomTypeDescriptor
    {
        public int Add(CustomProperty property)
        {
            return List.Add(property);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            foreach (CustomProperty property in List)
            {
                if (property.Visible)
                    properties.Add(new CustomPropertyDescriptor(property));
            }
            return properties;
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
        public string GetClassName() { return null; }
        public string GetComponentName() { return null; }
        public TypeConverter GetConverter() { return new TypeConverter(); }
        public EventDescriptor GetDefaultEvent() { return null; }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return null; }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        private sealed class CustomPropertyDescriptor : PropertyDescriptor
        {
            private readonly CustomProperty property;

            public CustomPropertyDescriptor(CustomProperty property)
                : base(property.Name, new Attribute[] { new CategoryAttribute(property.Category), new DescriptionAttribute(property.Description) })
            {
                this.property = property;
            }

            public override Type ComponentType { get { return typeof(CustomPropertyCollection); } }
            public override bool IsReadOnly { get { return property.IsReadOnly; } }
            public override Type PropertyType { get { return property.Value == null ? typeof(string) : property.Value.GetType(); } }
            public override object GetValue(object component) { return property.Value; }
            public override void SetValue(object component, object value) { property.Value = value; OnValueChanged(component, EventArgs.Empty); }
            public override bool CanResetValue(object component) { return ShouldSerializeValue(component); }
            public override void ResetValue(object component) { SetValue(component, property.DefaultValue); }
            public override bool ShouldSerializeValue(object component) { return property.DefaultValue != null && !property.DefaultValue.Equals(property.Value); }

            public override TypeConverter Converter
            {
                get { return property.Choices == null ? base.Converter : new ChoicesConverter(property.Choices); }
            }
        }

        private sealed class ChoicesConverter : StringConverter
        {
            private readonly CustomChoices choices;

            public ChoicesConverter(CustomChoices choices) { this.choices = choices; }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) { return new StandardValuesCollection(choices.Items); }
        }
    }
}
