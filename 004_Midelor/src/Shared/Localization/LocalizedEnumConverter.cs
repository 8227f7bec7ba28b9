using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Midelor.Shared
{
    /// <summary>
    /// Names the ListAttribute group that a LocalizedEnumConverter offers. The base list has no
    /// name and offers every member.
    /// </summary>
    [Serializable]
    public class EnumList
    {
        protected string listName;

        public EnumList()
        {
        }

        public string ListName
        {
            get { return listName; }
        }
    }

    /// <summary>
    /// Shows enum values by their SharedResources label (key "EnumType_member") and offers the
    /// members tagged with the list T names.
    /// </summary>
    public class LocalizedEnumConverter<T> : EnumConverter where T : EnumList, new()
    {
        protected T MyListName = new T();

        public LocalizedEnumConverter(Type type)
            : base(type)
        {
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetStandardValues(EnumType, MyListName.ListName));
        }

        /// <summary>
        /// The localized labels of the members of enumType that carry [ListAttribute(listName)];
        /// all members when listName is null or empty.
        /// </summary>
        public virtual List<string> GetStandardValues(Type enumType, string listName)
        {
            List<string> list = new List<string>();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                bool inList = string.IsNullOrEmpty(listName);
                foreach (ListAttribute attr in field.GetCustomAttributes(typeof(ListAttribute), false))
                    if (attr.ListName == listName)
                        inList = true;
                if (inList)
                    list.Add(SharedResources.GetEnumString((Enum)field.GetValue(null)));
            }
            return list;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum)
                return SharedResources.GetEnumString((Enum)value);
            if (destinationType == typeof(string) && value is string)
                return value;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
                foreach (Enum item in Enum.GetValues(EnumType))
                    if (SharedResources.GetEnumString(item) == text)
                        return item;
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Converter over every member of the enum (no list filter).
    /// </summary>
    public class LocalizedEnumConverter : LocalizedEnumConverter<EnumList>
    {
        public LocalizedEnumConverter(Type type)
            : base(type)
        {
        }
    }
}
