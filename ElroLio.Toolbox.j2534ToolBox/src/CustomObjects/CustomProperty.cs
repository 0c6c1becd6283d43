namespace ElroLio.Toolbox.Core.ExternalData.J2534.I.Extensibility
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// One named value of a DTPropertyCollection, shown as a row of a property grid.
    /// </summary>
    public class CustomProperty
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Describes one CustomProperty to a property grid; reads and writes go to the property's Value.
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private readonly CustomProperty m_Property;

        public CustomPropertyDescriptor(ref CustomProperty Property, Attribute[] Attrs)
            : base(Property.Name, Attrs)
        {
            m_Property = Property;
        }

        public override Type ComponentType => typeof(CustomProperty);

        public override bool IsReadOnly => false;

        public override Type PropertyType => m_Property.Value == null ? typeof(object) : m_Property.Value.GetType();

        public override bool CanResetValue(object component) => false;

        public override object GetValue(object component) => m_Property.Value;

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value) => m_Property.Value = value;

        public override bool ShouldSerializeValue(object component) => false;
    }
}
