using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Midelor.Shared;

namespace Midelor.Controls
{
    /// <summary>
    /// Drop-down of the members of an enum. Each item holds the member's int value and shows the
    /// converter's text for it; an item equals its int value, its display text or its
    /// [InvariantName], so Items.Contains and SelectedItem work with any of the three.
    /// </summary>
    public class EnumPickerCombo : ComboBox
    {
        private class EnumItem
        {
            public int Value;
            public string Text;
            public string InvariantName;

            public override bool Equals(object obj)
            {
                if (obj is EnumItem)
                    return ((EnumItem)obj).Value == Value;
                if (obj is int || obj is Enum)
                    return Convert.ToInt32(obj) == Value;
                string s = obj as string;
                return s != null && (s == Text || s == InvariantName);
            }

            public override int GetHashCode()
            {
                return Value;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Fills the list with the members of enumType tagged [List(listName)] (every member when
        /// listName is empty). The text comes from conv, or from the enum's own TypeConverter;
        /// when conv is given, only the members among its standard values are listed (so a
        /// ProductMarketConverter leaves out the hidden markets). The selection is left at -1.
        /// </summary>
        public void Initialize(Type enumType, string listName, TypeConverter conv = null)
        {
            TypeConverter converter = conv ?? TypeDescriptor.GetConverter(enumType);
            System.Collections.ICollection allowed =
                conv != null && conv.GetStandardValuesSupported() ? conv.GetStandardValues() : null;

            BeginUpdate();
            Items.Clear();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!string.IsNullOrEmpty(listName))
                {
                    bool inList = false;
                    foreach (ListAttribute attr in field.GetCustomAttributes(typeof(ListAttribute), false))
                        inList |= attr.ListName == listName;
                    if (!inList)
                        continue;
                }
                object value = field.GetValue(null);
                EnumItem item = new EnumItem();
                item.Value = Convert.ToInt32(value);
                item.Text = converter.ConvertToString(value);
                foreach (InvariantNameAttribute attr in field.GetCustomAttributes(typeof(InvariantNameAttribute), false))
                    item.InvariantName = attr.InvariantName;
                if (allowed != null && !Contains(allowed, item.Text) && !Contains(allowed, value))
                    continue;
                Items.Add(item);
            }
            EndUpdate();
        }

        private static bool Contains(System.Collections.ICollection values, object v)
        {
            foreach (object o in values)
                if (Equals(o, v))
                    return true;
            return false;
        }

        /// <summary>Selects the item of this value; a value not listed leaves the selection as it is.</summary>
        public void SetSelectedValue(int value)
        {
            int index = Items.IndexOf(value);
            if (index >= 0)
                SelectedIndex = index;
        }

        /// <summary>The int value of the selected member; -1 when nothing is selected.</summary>
        public int GetSelectedValue
        {
            get
            {
                EnumItem item = SelectedItem as EnumItem;
                return item == null ? -1 : item.Value;
            }
        }
    }

    /// <summary>
    /// Puts a unit combo in the place of the combo the designer created: it copies the designer
    /// combo's layout and replaces it in its parent's controls, at the same index.
    /// </summary>
    internal static class DesignerCombo
    {
        internal static void Replace(ComboBox replacement, ComboBox designerCombo)
        {
            replacement.Location = designerCombo.Location;
            replacement.Size = designerCombo.Size;
            replacement.Anchor = designerCombo.Anchor;
            replacement.Font = designerCombo.Font;
            replacement.TabIndex = designerCombo.TabIndex;
            replacement.TabStop = designerCombo.TabStop;
            replacement.Name = designerCombo.Name;
            replacement.BackColor = designerCombo.BackColor;
            replacement.DropDownStyle = designerCombo.DropDownStyle;
            replacement.Margin = designerCombo.Margin;
            Control parent = designerCombo.Parent;
            if (parent != null)
            {
                int index = parent.Controls.GetChildIndex(designerCombo);
                parent.Controls.Remove(designerCombo);
                parent.Controls.Add(replacement);
                parent.Controls.SetChildIndex(replacement, index);
            }
        }
    }

    public class InertiaUnitsCombo : EnumPickerCombo
    {
        public InertiaUnitsCombo(EnumPickerCombo designerCombo)
        {
            DesignerCombo.Replace(this, designerCombo);
        }

        public void InitializeList()
        {
            Initialize(typeof(Midelor.Shared.Units.InertiaUnitType), "");
        }

        public void SetSelectedValue(Midelor.Shared.Units.InertiaUnitType value)
        {
            SetSelectedValue((int)value);
        }

        public new Midelor.Shared.Units.InertiaUnitType GetSelectedValue
        {
            get { return (Midelor.Shared.Units.InertiaUnitType)base.GetSelectedValue; }
        }
    }

    public class PowerUnitsCombo : EnumPickerCombo
    {
        public PowerUnitsCombo(EnumPickerCombo designerCombo)
        {
            DesignerCombo.Replace(this, designerCombo);
        }

        /// <summary>The power units: the list LoadUnitType's own converter offers.</summary>
        public void InitializeList()
        {
            InitializeList("ShortPowerList");
        }

        /// <summary>listName "TorquePowerList" lists the torque units instead of every power unit.</summary>
        public void InitializeList(string listName)
        {
            Initialize(typeof(Midelor.Shared.Units.LoadUnitType), listName);
        }

        public void SetSelectedValue(Midelor.Shared.Units.LoadUnitType value)
        {
            SetSelectedValue((int)value);
        }

        public new Midelor.Shared.Units.LoadUnitType GetSelectedValue
        {
            get { return (Midelor.Shared.Units.LoadUnitType)base.GetSelectedValue; }
        }
    }

    /// <summary>Text box the designers of the drive screens place; it adds nothing to TextBox.</summary>
    public class baseTextBox : TextBox
    {
    }

    /// <summary>Combo box the designers of the drive screens place; it adds nothing to ComboBox.</summary>
    public class baseCombo : ComboBox
    {
    }
}
