/*
 * Shows the items of a CollectionBase in either a drop-down or a list box, with side buttons to
 * create, edit, save and delete entries. The constructor stores the collection and the current
 * object, shows only the chosen buttons, packs them upward and picks the visible list control. The
 * Load event then localizes the buttons, fills the control with each item's display name and
 * selects the current object. Because the control holds strings, a control index maps to the
 * collection by position, and selectedObj carries the working object between the handlers and the
 * protected virtual hooks that subclasses override.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Midelor.Shared;
using Midelor.Shared.Extensions;

namespace Midelor.WinControls
{
    public partial class ObjectListManager : Form
    {
        /// <summary>
        /// Chooses which list control is visible; the other one stays hidden.
        /// </summary>
        public enum ObjectListManagerType
        {
            ComboBox,
            ListBox
        }

        /// <summary>
        /// Each button has its own bit, which is tested with a bitwise AND; All is 0x1F, the five
        /// bits 1+2+4+8+16 together.
        /// </summary>
        [Flags]
        public enum ObjectListManagerButtons
        {
            New = 0x01,
            Edit = 0x02,
            Save = 0x04,
            SaveAs = 0x08,
            Delete = 0x10,
            All = 0x1F,
        }

        /// <summary>
        /// The collection being managed, indexed through IList so that positions match the
        /// control's item positions.
        /// </summary>
        protected System.Collections.CollectionBase myobjs;
        /// <summary>
        /// Holds the object in focus: either a collection element or a new object from NewObject
        /// that has not been added yet.
        /// </summary>
        protected object selectedObj;

        private ObjectListManagerType myListType = ObjectListManagerType.ComboBox;
        private bool packBtns = true;
        private ObjectListManagerButtons myMgrButtons = ObjectListManagerButtons.All;

        public ObjectListManager()
        {
            InitializeComponent();
        }

        public ObjectListManager(System.Collections.CollectionBase objectCollection, object obj,
            ObjectListManagerButtons managerButtons = ObjectListManagerButtons.All,
            ObjectListManagerType managerType = ObjectListManagerType.ComboBox)
        {
            InitializeComponent();

            myobjs = objectCollection;
            selectedObj = obj;

            SetManagerButtons(managerButtons);
            SetListType(managerType);
        }

        /// <summary>
        /// The setter only stores the value; only the constructor calls SetListType, which applies
        /// visibility and layout.
        /// </summary>
        public ObjectListManagerType ListType
        {
            get
            {
                return myListType;
            }
            set
            {
                myListType = value;
            }
        }

        public bool PackButtons
        {
            get
            {
                return packBtns;
            }
            set
            {
                packBtns = value;
            }
        }

        /// <summary>
        /// The setter only stores the value; visibility and packing are applied by
        /// SetManagerButtons, which only the constructor calls.
        /// </summary>
        public ObjectListManagerButtons ManagerButtons
        {
            get
            {
                return myMgrButtons;
            }
            set
            {
                myMgrButtons = value;
            }
        }

        private void SetListType(ObjectListManagerType listType)
        {
            myListType = listType;
            if (listType == ObjectListManagerType.ComboBox)
            {
                cboItems.Visible = true;
                lstItems.Visible = false;
            }
            else
            {
                cboItems.Visible = false;
                lstItems.Visible = true;

                // The list box keeps its bottom edge and grows up into the drop-down's slot. With
                // the designer values (Top 39, Height 108), the bottom is 147, so the list becomes
                // Top 12, Height 135.
                int oh = lstItems.Top + lstItems.Height;
                lstItems.Top = cboItems.Top;
                lstItems.Height =  oh - lstItems.Top;
            }
        }

        /// <summary>
        /// Stacks buttons from y=12 with a 6 px gap, in the order New, Edit, Save, SaveAs, Delete.
        /// With 21 px buttons and only New and Delete enabled, they land at 12 and 39. Packing
        /// depends on the packBtns field, and when it is false all five are placed at 12, 39, 66,
        /// 93 and 120 whatever their visibility.
        /// </summary>
        private void SetButtonPacking(bool pack)
        {
            int sp = 12;
            if (((myMgrButtons & ObjectListManagerButtons.New) > 0) || !packBtns)
            {
                btnNew.Top = sp;
                sp = sp + btnNew.Height + 6;
            }
            if (((myMgrButtons & ObjectListManagerButtons.Edit) > 0) || !packBtns)
            {
                btnEdit.Top = sp;
                sp = sp + btnEdit.Height + 6;
            }
            if (((myMgrButtons & ObjectListManagerButtons.Save) > 0) || !packBtns)
            {
                btnSave.Top = sp;
                sp = sp + btnSave.Height + 6;
            }
            if (((myMgrButtons & ObjectListManagerButtons.SaveAs) > 0) || !packBtns)
            {
                btnSaveAs.Top = sp;
                sp = sp + btnSaveAs.Height + 6;
            }
            if (((myMgrButtons & ObjectListManagerButtons.Delete) > 0) || !packBtns)
            {
                btnDelete.Top = sp;
                sp = sp + btnDelete.Height + 6;
            }
        }

        private void SetManagerButtons(ObjectListManagerButtons buttons)
        {
            myMgrButtons = buttons;
            btnNew.Visible = (myMgrButtons & ObjectListManagerButtons.New) > 0;
            btnEdit.Visible = (myMgrButtons & ObjectListManagerButtons.Edit) > 0;
            btnSave.Visible = (myMgrButtons & ObjectListManagerButtons.Save) > 0;
            btnSaveAs.Visible = (myMgrButtons & ObjectListManagerButtons.SaveAs) > 0;
            btnDelete.Visible = (myMgrButtons & ObjectListManagerButtons.Delete) > 0;

            SetButtonPacking(packBtns);
        }

        /// <summary>
        /// Returns the items of whichever control the current list type makes visible.
        /// </summary>
        private IList GetControlCollection()
        {
            if (myListType == ObjectListManagerType.ComboBox)
                return cboItems.Items;
            else
                 return lstItems.Items;
        }

        private int GetControlSelectedIndex()
        {
            if (myListType == ObjectListManagerType.ComboBox)
                return cboItems.SelectedIndex;
            else
                return lstItems.SelectedIndex;
        }

        /// <summary>
        /// Setting the control's index raises SelectedIndexChanged, whose handler also assigns
        /// selectedObj. The index must exist in the control, so the list has to be populated first.
        /// An empty collection or a negative index clears selectedObj instead.
        /// </summary>
        private void SetControlSelectedIndex(int index)
        {
            if (myobjs.Count > 0 && index > -1)
            {
                if (myListType == ObjectListManagerType.ComboBox)
                    cboItems.SelectedIndex = index;
                else
                    lstItems.SelectedIndex = index;

                selectedObj = ((IList)myobjs)[index];
            }
            else
                selectedObj = null;
        }

        /// <summary>
        /// Looks the item up with IList.Contains and IndexOf. A non-null item that is not in the
        /// collection changes nothing, so selectedObj keeps that item with no row selected.
        /// </summary>
        private void SetControlSelectedItem(object item)
        {
            if (item != null)
            {
                if (((IList)myobjs).Contains(item))
                    SetControlSelectedIndex(((IList)myobjs).IndexOf(item));
            }
            else
                 SetControlSelectedIndex(-1);
        }

        /// <summary>
        /// Rebuilds the control's items from scratch in collection order. Clearing can report index
        /// -1, which the selection handler ignores.
        /// </summary>
        public void PopulateListControl()
        {
            if (myobjs.IsNotNull())
            {
                GetControlCollection().Clear();
                for (int i = 0; i < myobjs.Count; i++)
                {
                    object obj = ((IList)myobjs)[i];
                    GetControlCollection().Add(GetObjectDisplayName(obj));
                }
            }
        }

        /// <summary>
        /// Uses the first public property, in GetProperties order, that carries
        /// ObjectDisplayNameAttribute (inherited attributes included). If that property's value is
        /// null, it falls back to the object's ToString.
        /// </summary>
        private string GetObjectDisplayName(object o)
        {
            string ret = null;
            Type objType = o.GetType();
            
            // Use Attribute
            System.Reflection.PropertyInfo[] toolProps = objType.GetProperties();
            foreach (System.Reflection.PropertyInfo prop in toolProps)
            {
                ObjectDisplayNameAttribute[] attrs =
                    (ObjectDisplayNameAttribute[])prop.GetCustomAttributes(typeof(ObjectDisplayNameAttribute), true);
                if (attrs.Length != 0)
                {
                    object value = prop.GetValue(o, null);
                    if (value != null)
                        ret = value.ToString();
                    break;
                }
            }

            // Just use ToString
            if (ret == null)
                ret = o.ToString();

            return ret;
        }

        /// <summary>
        /// Replaces the designer's button captions with texts from SharedResources; subclasses can
        /// override this to supply other captions.
        /// </summary>
        protected virtual void SetManagerLocalization()
        {
            btnNew.Text = SharedResources.New;
            btnEdit.Text = SharedResources.Edit;
            btnSave.Text = SharedResources.Save;
            btnSaveAs.Text = SharedResources.SaveAs;
            btnDelete.Text = SharedResources.Delete;
        }

        /// <summary>
        /// Order matters here: items must be populated before selecting, because selecting by index
        /// needs those rows to exist.
        /// </summary>
        protected virtual void LoadManager()
        {
            SetManagerLocalization();

            PopulateListControl();

            SetControlSelectedItem(selectedObj);
        }

        /// <summary>
        /// Needs at least one item in the collection, and that item's type needs a public
        /// parameterless constructor. The new object is only held in selectedObj and is not added
        /// to the collection here; the list selection is cleared so that Save appends it.
        /// </summary>
        protected virtual void NewObject()
        {
            // Create a blank item of the same type as the first item in the list
            Type objType = ((IList)myobjs)[0].GetType();
            // Setting the control to -1 raises SelectedIndexChanged, but the handler skips -1, so
            // the new object stays in selectedObj.
            selectedObj = Activator.CreateInstance(objType);
            if (myListType == ObjectListManagerType.ComboBox)
                cboItems.SelectedIndex = -1;
            else
                lstItems.SelectedIndex = -1;
        }

        /// <summary>
        /// Empty hook that the Edit button calls when selectedObj is set.
        /// </summary>
        protected virtual void EditObject()
        {
        }

        protected virtual void SaveObject()
        {
            // Determine if we're adding a new one or updating the selected
            int index = GetControlSelectedIndex();
            // A selected row is replaced in place; only the collection entry changes, and its
            // displayed text stays until the list is repopulated. With no selection, the object is
            // appended, the list rebuilt and the last row selected, so a fourth item lands at
            // index 3.
            if (index > -1)
            {
                ((IList)myobjs)[index] = selectedObj;
            }
            else
            {
                ((IList)myobjs).Add(selectedObj);
                PopulateListControl();
                SetControlSelectedIndex(myobjs.Count - 1);
            }
        }

        protected virtual void SaveObjectAs()
        {
        }

        /// <summary>
        /// Removes only an object found in the collection, then rebuilds the list and selects row
        /// 0. If the collection is now empty, selectedObj is set to null.
        /// </summary>
        protected virtual void DeleteObject()
        {
            // Remove the object and refresh
            if (((IList)myobjs).Contains(selectedObj))
                ((IList)myobjs).Remove(selectedObj);

            PopulateListControl();
            SetControlSelectedIndex(0);
        }

        /// <summary>
        /// Hook called after a user selection has updated selectedObj.
        /// </summary>
        protected virtual void SelectedIndexChanged()
        {

        }

        /// <summary>
        /// The parameterless constructor leaves myobjs unset, so loading is skipped unless it
        /// passes IsNotNull.
        /// </summary>
        private void ObjectListManager_Load(object sender, EventArgs e)
        {
            if (myobjs.IsNotNull())
            {
                LoadManager();
            }
        }

        /// <summary>
        /// Each button handler, including New, acts only while selectedObj passes IsNotNull.
        /// NewObject takes its type from the first collection item, not from selectedObj.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (selectedObj.IsNotNull())
            {
                NewObject();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (selectedObj.IsNotNull())
            {
                EditObject();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (selectedObj.IsNotNull())
            {
                SaveObject();
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (selectedObj.IsNotNull())
            {
                SaveObjectAs();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selectedObj.IsNotNull())
            {
                DeleteObject();
            }
        }

        /// <summary>
        /// Both list controls share this handler. The bounds check ignores -1 from cleared
        /// selections and any index beyond the collection.
        /// </summary>
        private void listControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int si = (sender as ListControl).SelectedIndex;
            if ((si > -1) && (si < myobjs.Count))
            {
                selectedObj = ((IList)myobjs)[si];
                SelectedIndexChanged();
            }
        }
    }
}
