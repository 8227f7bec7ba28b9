/*
 * PropertyOverridingTypeDescriptor wraps a parent descriptor and, whenever properties are listed,
 * swaps in the registered replacements by property name. TypeDescriptorOverridingProvider hands
 * that single descriptor to TypeDescriptor. Each listing is rebuilt on every call, so an override
 * added later appears in later listings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Midelor.Shared
{
    /// <summary>
    /// Type descriptor of one object that hands out replacement descriptors for chosen
    /// properties (used to give a property another category at run time).
    /// </summary>
    public class PropertyOverridingTypeDescriptor : CustomTypeDescriptor
    {
        private readonly Dictionary<string, PropertyDescriptor> overridePds = new Dictionary<string, PropertyDescriptor>();

        public PropertyOverridingTypeDescriptor(ICustomTypeDescriptor parent)
            : base(parent)
        {
        }

        public void OverrideProperty(PropertyDescriptor pd)
        {
            // Keyed by name, so a second descriptor with the same name replaces the first.
            overridePds[pd.Name] = pd;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return Substitute(base.GetProperties());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return Substitute(base.GetProperties(attributes));
        }

        private PropertyDescriptorCollection Substitute(PropertyDescriptorCollection properties)
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            // The parent's order is kept. A registered name that the parent doesn't list is never
            // added.
            foreach (PropertyDescriptor pd in properties)
                list.Add(overridePds.ContainsKey(pd.Name) ? overridePds[pd.Name] : pd);
            return new PropertyDescriptorCollection(list.ToArray());
        }
    }

    /// <summary>
    /// Provider that gives TypeDescriptor the overriding descriptor above.
    /// </summary>
    public class TypeDescriptorOverridingProvider : TypeDescriptionProvider
    {
        private readonly ICustomTypeDescriptor ctd;

        public TypeDescriptorOverridingProvider(ICustomTypeDescriptor ctd)
        {
            this.ctd = ctd;
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            // objectType and instance are ignored; every request gets the same descriptor.
            return ctd;
        }
    }
}
