using System;
using System.ComponentModel;

namespace Midelor.Shared
{
    /// <summary>
    /// Category whose text is the SharedResources string of the given key; the key itself when
    /// there is no such string.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string key)
            : base(key)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return SharedResources.GetString(value) ?? value;
        }
    }

    /// <summary>
    /// Display name read from SharedResources by key each time it is asked for, so a change of
    /// SharedResources.resourceCulture shows in the next PropertyGrid refresh.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string key)
            : base(key)
        {
        }

        public override string DisplayName
        {
            get { return SharedResources.GetString(DisplayNameValue) ?? DisplayNameValue; }
        }
    }

    /// <summary>
    /// Description read from SharedResources by key; the key itself when there is no such string.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string key)
            : base(key)
        {
        }

        public override string Description
        {
            get { return SharedResources.GetString(DescriptionValue) ?? DescriptionValue; }
        }
    }

    /// <summary>
    /// Tags an enum member as part of the named list; a member may be in several lists.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class ListAttribute : Attribute
    {
        private string listName;

        public ListAttribute(string listName)
        {
            this.listName = listName;
        }

        public string ListName
        {
            get { return listName; }
        }
    }

    /// <summary>
    /// Fixed, culture-independent name of an enum member, used where the name is stored or
    /// compared (settings, user file, country data).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InvariantNameAttribute : Attribute
    {
        private string invariantName;

        public InvariantNameAttribute(string invariantName)
        {
            this.invariantName = invariantName;
        }

        public string InvariantName
        {
            get { return invariantName; }
        }
    }
}
