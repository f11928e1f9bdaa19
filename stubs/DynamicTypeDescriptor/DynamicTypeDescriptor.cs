// Stand-in for the DynamicTypeDescriptor library, which no registry serves here. It holds only the
// members the desktop calls: after ProviderInstaller.Install(obj), a PropertyGrid showing obj lists every
// enum property with the display texts of its StandardValue attributes, and picking a text sets the
// matching enum value on obj.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DynamicTypeDescriptor
{
    /// <summary>The text shown for an enum field.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StandardValueAttribute : Attribute
    {
        public StandardValueAttribute(string displayName, string description)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; private set; }
    }

    /// <summary>Marks a property with its id and category id; the stand-in keeps the grid's own order.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IdAttribute : Attribute
    {
        public IdAttribute(int propertyId, int categoryId)
        {
        }
    }

    public static class ProviderInstaller
    {
        /// <summary>Gives obj, and only obj, the descriptor that shows StandardValue texts.</summary>
        public static DynamicCustomTypeDescriptor Install(object instance)
        {
            TypeDescriptionProvider parent = TypeDescriptor.GetProvider(instance);
            var descriptor = new DynamicCustomTypeDescriptor(parent.GetTypeDescriptor(instance));
            TypeDescriptor.AddProvider(new Provider(parent, descriptor), instance);
            return descriptor;
        }

        private class Provider : TypeDescriptionProvider
        {
            private readonly DynamicCustomTypeDescriptor descriptor;

            public Provider(TypeDescriptionProvider parent, DynamicCustomTypeDescriptor descriptor) : base(parent)
            {
                this.descriptor = descriptor;
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return descriptor;
            }
        }
    }

    /// <summary>The object's own properties, with each enum property edited through its StandardValue texts.</summary>
    public class DynamicCustomTypeDescriptor : CustomTypeDescriptor
    {
        public DynamicCustomTypeDescriptor(ICustomTypeDescriptor parent) : base(parent)
        {
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return Wrap(base.GetProperties());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return Wrap(base.GetProperties(attributes));
        }

        private static PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
        {
            var wrapped = new PropertyDescriptor[properties.Count];
            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor p = properties[i];
                wrapped[i] = p.PropertyType.IsEnum ? new StandardValuePropertyDescriptor(p) : p;
            }
            return new PropertyDescriptorCollection(wrapped, true);
        }
    }

    internal class StandardValuePropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor inner;
        private readonly TypeConverter converter;

        public StandardValuePropertyDescriptor(PropertyDescriptor inner) : base(inner)
        {
            this.inner = inner;
            converter = new StandardValueConverter(inner.PropertyType);
        }

        public override TypeConverter Converter { get { return converter; } }
        public override Type ComponentType { get { return inner.ComponentType; } }
        public override bool IsReadOnly { get { return inner.IsReadOnly; } }
        public override Type PropertyType { get { return inner.PropertyType; } }
        public override bool CanResetValue(object component) { return inner.CanResetValue(component); }
        public override object GetValue(object component) { return inner.GetValue(component); }
        public override void ResetValue(object component) { inner.ResetValue(component); }
        public override void SetValue(object component, object value) { inner.SetValue(component, value); }
        public override bool ShouldSerializeValue(object component) { return inner.ShouldSerializeValue(component); }
    }

    /// <summary>Converts an enum value to its StandardValue text and back.</summary>
    internal class StandardValueConverter : EnumConverter
    {
        public StandardValueConverter(Type enumType) : base(enumType)
        {
        }

        private static StandardValueAttribute Attribute(FieldInfo field)
        {
            return (StandardValueAttribute)System.Attribute.GetCustomAttribute(field, typeof(StandardValueAttribute));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
            {
                FieldInfo field = EnumType.GetField(Enum.GetName(EnumType, value) ?? "");
                StandardValueAttribute standard = field == null ? null : Attribute(field);
                if (standard != null)
                {
                    return standard.DisplayName;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                foreach (FieldInfo field in EnumType.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    StandardValueAttribute standard = Attribute(field);
                    if (standard != null && standard.DisplayName == text)
                    {
                        return field.GetValue(null);
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
