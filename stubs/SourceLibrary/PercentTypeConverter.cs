// Stand-in for SourceLibrary.ComponentModel.Converter.PercentTypeConverter (no registry serves SourceLibrary).
// Only what DriveReport calls: a number shown as a percentage with the default "P" format (0.95 -> "95.00 %").
using System;
using System.ComponentModel;
using System.Globalization;

namespace SourceLibrary.ComponentModel.Converter
{
    public class PercentTypeConverter : TypeConverter
    {
        private readonly Type valueType;
        private string format = "P";

        public PercentTypeConverter(Type type)
        {
            valueType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is IConvertible && !(value is string))
                return Convert.ToDouble(value, culture).ToString(format, culture ?? CultureInfo.CurrentCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
