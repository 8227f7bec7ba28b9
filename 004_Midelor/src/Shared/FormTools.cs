#define TRACE

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Midelor.Shared.Units;

namespace Midelor.Shared
{
	/// <summary>
	/// Summary description for FormTools.
	/// Common procedures that make it easier to work with Windows Form applications
	/// </summary>
	public static class FormTools
	{

		// Win32 declarations
		[System.Runtime.InteropServices.DllImport("User32", SetLastError = true)]
		public static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, Int32 uFlags);

		const int WS_POPUP = unchecked((int)(0x80000000L));
		const int WM_USER = 0x0400;
		const int SWP_NOSIZE = 0x0001;
		const int SWP_NOMOVE = 0x0002;
		const int SWP_NOACTIVATE = 0x0010;
		const int SWP_NOZORDER = 0x0004;

		private static ArrayList myFontCache = new ArrayList();
		public static Control myLastControl;

		#region Display Settings / Appearance

		public struct ColorScheme
		{
			public System.Drawing.Color ForeColor;
			public System.Drawing.Color BackColor;
			public System.Drawing.Color ForeColorDisabled;
			public System.Drawing.Color BackColorDisabled;
			public System.Drawing.Color ForeColorTransparent;
		}

		/// <summary>
		/// Gets a translated value for an enumeration by looking up the value in the resources.
		/// The resources ID must be created as &lt;EnumName&gt;_&lt;EnumValue&gt; (like ImageOptions_Graphic).
		/// </summary>
		/// <param name="value">The enumeration value.</param>
		/// <param name="resourceMgr">The resource manager that contains the string for the value.</param>
		/// <param name="resourceCulture">The culture to use when getting the translated string value.</param>
		/// <returns></returns>
		public static string GetEnumString(System.Enum value, System.Resources.ResourceManager resourceMgr, System.Globalization.CultureInfo resourceCulture)
		{
			// The key is "<EnumTypeName>_<ValueName>", for example "ImageOptions_Graphic".
			// ResourceManager.GetString returns null when no such key exists.
			return resourceMgr.GetString(EnumStringID(value), resourceCulture);
		}

		/// <summary>
		/// Gets the identifier used to look up the string resource.
		/// </summary>
		/// <param name="val">The enum value.</param>
		/// <returns></returns>
		private static string EnumStringID(System.Enum val)
		{
			return val.GetType().Name + "_" + val.ToString();
		}

		/// <summary>
		/// Creates or retrieves the font specified from a cache of fonts.
		/// </summary>
		/// <param name="name">The name of the font</param>
		/// <param name="size">The size of the font in points</param>
		/// <param name="style">The font styles to apply</param>
		/// <returns>A reference to the font</returns>
		public static Font GetFont(string name, float size, FontStyle style)
		{
			// Clear the cache if it gets too bloated
			if (myFontCache.Count > 50)
				myFontCache.Clear();

			// Try getting the font reference from the cache
			foreach (Font f in myFontCache)
			{
				// A cached font is reused only when name, size and style all match exactly. Sizes
				// are compared as floats, so 9 and 9.0001 count as different fonts.
				if (name == f.Name && size == f.Size && style == f.Style)
					return f;
			}

			// Create a new font reference, cache it, then return it
			Font newFont = new Font(name, size, style);
			// Fonts returned here are shared through the cache. A caller that disposes one affects
			// every other user of the same font.
			myFontCache.Add(newFont);
			return newFont;

		}

		/// <summary>
		/// Set the appearance of a control.  If not enabled, make the font plain.  If not visible
		/// make invisible.
		/// </summary>
		/// <param name="ctrl">Control to modify</param>
		/// <param name="enabled">true -> enable the control, false -> disable it and use a plain font</param>
		/// <param name="visible">true -> make control visible, false -> invisible</param>
		/// <param name="bold">bold flag, only applied if enabled is true</param>
		public static void SetControlAppearance(Control ctrl, bool enabled, bool visible, bool bold)
		{
			// As per VB6, ensure that disabled controls are also displayed in plain font
			if (enabled == false )
				bold = false;

			// do the right thing...and don't forget to preserve any additional styles (e.g. Italic)
			Font newFont = new Font(ctrl.Font.Name, ctrl.Font.Size, SetOrClearFontStyleFlags(ctrl.Font.Style, FontStyle.Bold, bold));
			ctrl.Font = newFont;

			// update control properties
			ctrl.Visible = visible;
			ctrl.Enabled = enabled;

		}

		/// <summary>
		/// Sets the font style flags to bold
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="bold"></param>
		public static void SetBold(Control ctrl, bool bold)
		{
			ctrl.Font = SetBold(ctrl.Font, bold);
		}

		/// <summary>
		/// Returns a bold/unbold version of the passed font
		/// </summary>
		/// <param name="baseFont"></param>
		/// <param name="bold"></param>
		/// <returns></returns>
		public static Font SetBold(Font baseFont, bool bold)
		{
			return (FormTools.GetFont(baseFont.Name, baseFont.Size, SetOrClearFontStyleFlags(baseFont.Style, FontStyle.Bold, bold)));
		}

		/// <summary>
		/// Sets or clears one or more styles based on the flag passed to turn on the flags
		/// </summary>
		/// <param name="baseStyle"></param>
		/// <param name="flags"></param>
		/// <param name="turnFlagsOn"></param>
		/// <returns></returns>
		private static FontStyle SetOrClearFontStyleFlags(FontStyle baseStyle, FontStyle flags, bool turnFlagsOn)
		{
			FontStyle result;

			if (turnFlagsOn == true)
			{
				result = FormTools.SetFontStyleFlags(baseStyle, flags);
			}
			else
			{
				result = FormTools.ClearFontStyleFlags(baseStyle, flags);
			}

			return result;
		}

		/// <summary>
		/// Uses style flags to turn text attributes on/off, like bold, italic, etc...
		/// </summary>
		/// <param name="baseStyle"></param>
		/// <param name="flags"></param>
		/// <returns></returns>
		public static FontStyle SetFontStyleFlags(FontStyle baseStyle, FontStyle flags)
		{
			// Existing style flags are kept. Adding Bold to Italic gives Bold|Italic.
			return baseStyle | flags;
		}

		/// <summary>
		/// Uses style flags to turn text attributes off, like bold, italic, etc...
		/// </summary>
		/// <param name="baseStyle"></param>
		/// <param name="flags"></param>
		/// <returns></returns>
		public static FontStyle ClearFontStyleFlags(FontStyle baseStyle, FontStyle flags)
		{
			// Only the given flags are cleared. For example, clearing Bold from Bold|Italic leaves
			// Italic.
			return (FontStyle)((int)baseStyle & ~(int)flags);
		}

		/// <summary>
		/// Adds event handlers to common controls which record the last
		/// control that lost focus
		/// </summary>
		/// <param name="panel"></param>
		public static void AddEventHandlers(Control panel)
		{
			// Only ComboBox, TextBox, TreeView and RichTextBox get the handler, at any depth.
			// Calling this twice on the same panel subscribes each control twice.
			foreach (Control c in panel.Controls)
			{
				if (c is ComboBox || c is TextBox || c is TreeView || c is RichTextBox)
				{
					c.LostFocus += new EventHandler(control_LostFocus);
				}

				// Recursively add handlers to child controls
				if (c.HasChildren == true)
				{
					FormTools.AddEventHandlers(c);
				}
			}
		}

		/// <summary>
		/// Event handler that sets the last control focused variable.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void control_LostFocus(Object sender, EventArgs e)
		{
			// Holds the most recent control of those types to lose focus, shared by every form
			// that registered.
			myLastControl = (Control)sender;
		}

		/// <summary>
		/// Returns a reference to the first instance of a control with unknown type
		/// </summary>
		/// <param name="parent">Control for which to find a child</param>
		/// <param name="key">Unique key for the control</param>
		/// <returns>The first instance of the control - there should only be one!</returns>
		public static Control FindControl(Control parent, string key)
		{
			Control[] ctrls = parent.Controls.Find(key, true);

			// GetUpperBound(0) is 0 only for a one-element array. The method returns null both
			// when nothing matches and when more than one control carries the key.
			if (ctrls.GetUpperBound(0) == 0)
			{
				return ctrls[0];
			}

			return null;
		}

		/// <summary>
		/// Iterates through all of child controls of parent and sets colors for every control
		/// type on which SetControlColor knows to set the color
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="dps"></param>
		/// <param name="recursive"></param>
		public static void SetAllControlColors(Control parent, DisplaySettings dps, bool recursive)
		{
			foreach (Control c in GetChildControls(parent, recursive))
			{
				// The DisplaySettings argument is not used for the coloring. Each control is
				// colored from its own Enabled state.
				SetControlColor(c);
			}
		}


		/// <summary>
		/// Set the color for a control based on the control's enabled state
		/// </summary>
		/// <param name="ctrl">Control for which enabled state is checked to determine color to paint</param>
		public static void SetControlColor(Control ctrl)
		{
			SetControlColor(ctrl, ctrl.Enabled);
		}

		/// <summary>
		/// Set the color for a control based on the given enabled state
		/// </summary>
		/// <param name="ctrl">Control for which to set the color.</param>
		/// <param name="enabled">If true, the control is enabled and should get normal colors. If false, the control will
		/// get disabled colors.</param>
		/// <returns>Void</returns>
		public static void SetControlColor(Control ctrl, bool enabled)
		{
			// Controls whose name contains "Preview" are never recolored.
			if (ctrl.Name.Contains("Preview") == true) return;
			// Controls named with "comboBeltWidth" also have their Enabled state set to the
			// requested value before coloring.
			if (ctrl.Name.Contains("comboBeltWidth") == true)
				ctrl.Enabled = enabled;

			if (enabled == true)
			{
				// special case for tutorial links
				if (ctrl is LinkLabel)
				{
					LinkLabel l = ctrl as LinkLabel;
					l.LinkColor = System.Drawing.Color.Blue;
				}

				// The control named "btnClear" always gets white text on red when enabled and
				// skips the rules below.
				if (ctrl.Name == "btnClear")
				{
					ctrl.BackColor = Color.Red;
					ctrl.ForeColor = Color.White;
					return;
				}

				// special case for controls that should be white when enabled
				if (ctrl is ComboBox || ctrl is TextBox || ctrl is Button || ctrl is ToolStrip
					|| ctrl is TreeView || ctrl is RichTextBox || ctrl is Form || ctrl is ListBox)
				{
					// default white background
					ctrl.BackColor = Color.White;

					// check for OEM branding
					if (OemBrandingResources.BrandingFileExists == true
						&& OemBrandingResources.GetObject("ScreenControlColor") != null)
					{
						// An OEM color, when present, replaces white. It must be in the "#RRGGBB"
						// form that SetColorFromString reads.
						ctrl.BackColor = FormTools.SetColorFromString((string)OemBrandingResources.GetObject("ScreenControlColor"));
					}
				}
				else
				{
					// Controls that do not support a transparent back color throw here. The
					// exception is swallowed and the control keeps its color.
					try
					{
						ctrl.BackColor = System.Drawing.Color.Transparent;
					}
					catch
					{ }
				}

				// enabled controls always use black for the font color
				ctrl.ForeColor = Color.Black;
			}
			else
			{
				if (ctrl is ComboBox || ctrl is TextBox || ctrl is Button || ctrl is ToolStrip
					|| ctrl is TreeView || ctrl is RichTextBox || ctrl is Form || ctrl is ListBox)
				{
					// Disabled input-type controls take the system button-face color. The fore
					// color is left unchanged in this branch.
					ctrl.BackColor = SystemColors.ButtonFace;
				}
				else
				{
					try
					{
						ctrl.BackColor = Color.Transparent;
					}
					catch { }
				}
			}
		}


		/// <summary>
		/// Sets a color from a string cell value
		/// </summary>
		/// <param name="color">A string of hexadecimal values of RRGGBB</param>
		/// <returns></returns>
		public static System.Drawing.Color SetColorFromString(string color)
		{
			// The string is read as "#RRGGBB": the first character is skipped and three two-digit
			// hex pairs follow. For example, "#FF8000" gives 255, 128, 0. Shorter strings or
			// non-hex digits make Substring or Parse throw.
			int rr = Int32.Parse(color.Substring(1,2), NumberStyles.AllowHexSpecifier);
			int gg = Int32.Parse(color.Substring(3,2), NumberStyles.AllowHexSpecifier);
			int bb = Int32.Parse(color.Substring(5,2), NumberStyles.AllowHexSpecifier);

			return Color.FromArgb(rr,gg,bb);
		}


		/// <summary>
		/// Gets the direct child controls of a given parent control. This is a recursive
		/// function used to iterate through all child controls, which is not normally
		/// available
		/// </summary>
		/// <param name="parent">parent control for which all child controls are sought</param>
		/// <param name="recursive">flag to determine whether to recursively search controls</param>
		/// <returns>ArrayList containing a collection of child controls</returns>
		public static ArrayList GetChildControls(Control parent, bool recursive)
		{
			ArrayList controls = new ArrayList();
			// The direct children come first. When recursive is true, each child's descendants
			// follow in depth-first order.
			controls.AddRange(parent.Controls);

			if (recursive == true)
			{
				foreach (Control c in parent.Controls)
				{
					// Recursively get child controls
					controls.AddRange(GetChildControls(c, true));
				}
			}
			return controls;
		}

		/// <summary>
		/// Returns a reference to the first instance of a tree node with unknown type
		/// </summary>
		/// <param name="tree">Treeview for which to find a node</param>
		/// <param name="nodeKey">Unique key for the node</param>
		/// <returns>The first instance of the node - there should only be one!</returns>
		public static TreeNode FindTreeNode(TreeView tree, string nodeKey)
		{
			TreeNode node = null;
			TreeNode[] nodes = tree.Nodes.Find(nodeKey, true);
			// As in FindControl, a node is returned only when exactly one node in the whole tree
			// matches. Zero or several matches give null.
			if (nodes.GetUpperBound(0) == 0)
			{
				node = nodes[0];
			}

			return node;
		}

		#endregion

		#region Forms

		/// <summary>
		/// Wraps the Show() method. Developers should always use this wrapper, rather than
		/// calling Show() directly.
		/// </summary>
		/// <param name="frm">The form being shown, usually a message form.</param>
		/// <param name="parent">The parent form.</param>
		/// <param name="keepOnTopOfParent">Specifies whether the form should be always show in front of the parent form
		/// (set to true) or just appear normally (set to false). True results in setting the owner of the form to the parent.</param>
		public static void Show(Form frm, Form parent, bool keepOnTopOfParent)
		{
			// A form shown this way always appears in the taskbar and takes the parent's icon, so
			// parent must not be null.
			frm.ShowInTaskbar = true;
			frm.Icon = parent.Icon;

			if (keepOnTopOfParent == true)
			{
				frm.Owner = parent;
				frm.Show(parent);
			}
			else
			{
				frm.Show(parent);
			}
		}


		#region SetMode and ShowDialog functions

		/// <summary>
		/// Shows the form frm posing as a child form of the parent. This version accepts an enumeration of states for
		/// whether the background is inherited from the parent or not. The results, though, are the same as calling the
		/// function with the boolean argument found in other versions of this function.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="inherit">An enumeration that specifies if the parent's background elements,
		/// image or color, should be be displayed when the child form is shown.</param>
		/// <param name="modal">Specifies if the form should be shown modal or not. (AKA ShotDailog or Show)</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialog(Form frm, Control parent, InheritParentBkgrnd inherit, Modality mode)
		{
			if (inherit == InheritParentBkgrnd.BgImage)
			{
				return ShowDialogWithParentBackgroundImage(frm, parent, false, mode);
			}
			else if (inherit == InheritParentBkgrnd.BgColor)
			{
				return ShowDialogWithParentBackgroundColor(frm, parent, false, mode);
			}
			else
			{
				// The None case keeps the form's own back color and passes no image.
				return ShowDialog(frm, parent, false, null, frm.BackColor, mode);
			}
		}


		/// <summary>
		/// Shows the form frm posing as a child form of the parent. This version accepts a boolean as to whether or not the
		/// background of the parent form should be inherited by the child form. The results, though, are the same as calling
		/// the function with the InheritParentBkgrnd enumeration found in one of the other versions of this function.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="UseParentBackgroundImage">Flag to determine whether to paint the background of the child form
		/// with the same background as the parent. Otherwise, the child form uses the parent's background color.</param>
		/// <param name="modal">Specifies if the form should be shown modal or not. (AKA ShotDailog or Show)</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialog(Form frm, Control parent, bool UseParentBackgroundImage, Modality mode)
		{
			if (UseParentBackgroundImage == true)
			{
				return ShowDialogWithParentBackgroundImage(frm, parent, false, mode);
			}
			else
			{
				return ShowDialogWithParentBackgroundColor(frm, parent, false, mode);
			}
		}

		/// <summary>
		/// Shows the form frm posing as a child form of the parent. The form will always inherit the parent's background
		/// color (average if a background image). Default background for the form is used when a developer does not know
		/// for sure whether the parent has a background or not.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="modal">Specifies if the form should be shown modal or not. (AKA ShotDailog or Show)</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialog(Form frm, Control parent, Modality mode)
		{
			return ShowDialogWithParentBackgroundColor(frm, parent, false, mode);
		}

		/// <summary>
		/// Shows the form frm modal, posing as a child form of the parent, with the parent's background color.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialog(Form frm, Control parent)
		{
			return ShowDialogWithParentBackgroundColor(frm, parent, false, Modality.Modal);
		}

		/// <summary>
		/// Shows the form frm posing as a child form of the parent. Uses the parent's background image.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="addOKButton">Flag to determine whether to add a default OK button to the dialog</param>
		/// <param name="modal">Specifies if the form should be shown modal or not. (AKA ShotDailog or Show)</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialogWithParentBackgroundImage(Form frm, Control parent, bool addOKButton, Modality mode)
		{
			// A parent without a background image falls back to its back color, averaged from an
			// image if one exists.
			if (parent.BackgroundImage != null)
			{
				return ShowDialog(frm, parent, addOKButton, parent.BackgroundImage, frm.BackColor, mode);
			}
			else
			{
				return ShowDialogWithParentBackgroundColor(frm, parent, addOKButton, mode);
			}
		}

		/// <summary>
		/// Shows the form frm modal, posing as a child form of the parent. Uses the parent's background color, or the
		/// average color of the parent's background image if it has one.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="addOKButton">Flag to determine whether to add a default OK button to the dialog</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialogWithParentBackgroundColor(Form frm, Control parent, bool addOKButton)
		{
			return ShowDialogWithParentBackgroundColor(frm, parent, addOKButton, Modality.Modal);
		}

		/// <summary>
		/// Shows the form frm posing as a child form of the parent. Uses the parent's background color, or the
		/// average color of the parent's background image if it has one.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="addOKButton">Flag to determine whether to add a default OK button to the dialog</param>
		/// <param name="modal">Specifies if the form should be shown modal or not. (AKA ShotDailog or Show)</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed</returns>
		public static DialogResult ShowDialogWithParentBackgroundColor(Form frm, Control parent, bool addOKButton, Modality mode)
		{
			return ShowDialog(frm, parent, addOKButton, null, FormTools.GetBackgroundColorAverage(parent), mode);
		}


		/// <summary>
		/// Gets the background color of a control, averaged from its background image if it has one
		/// </summary>
		/// <param name="ctrl"></param>
		/// <returns></returns>
		public static Color GetBackgroundColorAverage(Control ctrl)
		{
			Color bkgrndColor = ctrl.BackColor;
			if (ctrl.BackgroundImage != null)
			{
				// When an image is present it replaces the plain back color entirely, using a
				// sampled average.
				bkgrndColor = GetImageColorAvg(ctrl.BackgroundImage);
			}
			return bkgrndColor;
		}

		/// <summary>
		/// Show a form as a child of the parent using the provided background information. Called by all set mode types.
		/// A null image indicates the image is not meant to be used.
		/// </summary>
		/// <param name="frm">The form that will serve as a child</param>
		/// <param name="parent">The parent form. Can be the MDIParent or any <a form that happens to be in use.</param>
		/// <param name="addOKButton">Flag to determine whether to add a default OK button to the dialog</param>
		/// <param name="backgroundImage">The background image for the dialog. Null if no image is to be used.</param>
		/// <param name="backColor">The back color for the dialog.</param>
		/// <param name="modal">Specifies if the form should be shown modal or not. (AKA ShotDailog or Show)</param>
		/// <returns>Gets the DialogResult, an enumeration that indicates how the dialog was closed if opened as a modal
		/// form. If the form was shown as a model, this argument is ignored and any result that may be used is inconsequential.</returns>
		public static DialogResult ShowDialog(Form frm, Control parent, bool addOKButton, Image backgroundImage, Color backColor, Modality mode)
		{
			frm.StartPosition = FormStartPosition.CenterParent;
			// Windows keeps a dialog centred on its parent inside the screen; Mono can place it past the top left edge.
			frm.Shown += (s, e) =>
			{
				Rectangle area = Screen.FromControl(frm).WorkingArea;
				frm.Location = new Point(Math.Max(area.Left, Math.Min(frm.Left, area.Right - frm.Width)), Math.Max(area.Top, Math.Min(frm.Top, area.Bottom - frm.Height)));
			};
			frm.AutoScroll = false;

			// Inherit parent background image
			if (backgroundImage != null)
			{
				frm.BackgroundImage = backgroundImage;
				frm.BackgroundImageLayout = parent.BackgroundImageLayout;
			}

			// Inherit parent background color
			frm.ForeColor = parent.ForeColor;
			frm.BackColor = backColor;

			frm.ShowInTaskbar = false;

			if (parent is Form)
			{
				frm.Icon = ((Form)parent).Icon;
			}

			// Set background colors to transparent. Disabled controls like labels will bleed through to the background of the form
			foreach (Control c in frm.Controls)
			{
				// Use the background of the form
				if (c is Label || c is Panel || c is GroupBox || c is Button || c is CheckBox || c is TabControl)
				{
					// These container and label-like types go transparent so the form's inherited
					// background or image shows through them.
					c.BackColor = Color.Transparent;
				}
				// Allow other disabled controls to use the background of the form
				else if (c.Enabled == false)
				{
					// Other disabled controls take the form's new back color. Enabled controls of
					// other types keep their own background.
					c.BackColor = frm.BackColor;
				}
			}

			// add a default OK button to the form
			if (addOKButton == true && frm.Controls.ContainsKey("btnOK") == false)
			{
				Button btnOK = new Button();
				// The button's top sits at the form's client height, which is the lower edge of
				// the current client area. Its right edge sits 10 pixels in from the form's outer
				// width.
				btnOK.Location = new Point(frm.Width - btnOK.Width - 10, frm.ClientSize.Height);
				frm.ClientSize = new Size(frm.ClientSize.Width, btnOK.Bottom + 10);
				btnOK.Text = SharedResources.OK;
				btnOK.Name = "btnOK";
				frm.Controls.Add(btnOK);
				btnOK.BringToFront();
				frm.AcceptButton = btnOK;
				// OKClicked sets DialogResult.OK on the enclosing form and closes it.
				btnOK.Click += new EventHandler(OKClicked);
			}

			if (mode == Modality.Modal)
			{
				// Modal display returns the form's DialogResult once it closes.
				return frm.ShowDialog(parent);
			}
			else
			{
				// For non-modal display the parent must be a Form. Show reads parent.Icon, so a
				// non-Form parent becomes null there and fails.
				Show(frm, parent as Form, mode == Modality.KeepOnTopOfParent);
				// Non-modal display returns OK at once. The value says nothing about how the form
				// will later close.
				return DialogResult.OK;
			}
		}

		#endregion

		public static void SetMatchingControlColors(Control ctrlToSet, Control ctrlSource, bool lightenTextBackground, bool insureTextContrast)
		{
			ColorScheme scheme = GetColorScheme(ctrlSource, lightenTextBackground, insureTextContrast);
			SetControlColors(ctrlToSet, scheme);
		}

		public static void SetControlColors(Control ctrlToSet, ColorScheme scheme)
		{
			// Clear background colors to transparent. Disabled controls like labels will bleed through to the background of the
			// control regardless if the background color is set unless the BackColor is set to transparent.
			if (ctrlToSet.BackColor != Color.FromKnownColor(KnownColor.Transparent))
			{
				if (ctrlToSet.Enabled)
				{
					ctrlToSet.BackColor = scheme.BackColor;
				}
				else
				{
					ctrlToSet.BackColor = scheme.BackColorDisabled;
				}
			}

			// This test reads the back color after the assignment above. A transparent control
			// therefore always gets ForeColorTransparent, whatever its enabled state.
			if (ctrlToSet.BackColor.Equals(Color.FromKnownColor(KnownColor.Transparent)))
			{
				ctrlToSet.ForeColor = scheme.ForeColorTransparent;
			}
			else if (ctrlToSet.Enabled)
			{
				ctrlToSet.ForeColor = scheme.ForeColor;
			}
			else
			{
				ctrlToSet.ForeColor = scheme.ForeColorDisabled;
			}
		}


		public static ColorScheme GetColorSchemeDefault(Control parent)
		{
			ColorScheme scheme = new ColorScheme();

			// Default scheme might use the following pairs of foreground/background colors:
			// WindowText/Window, GrayText/Control, WindowText/Control, NOT WindowText/Transparent!

			scheme.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
			scheme.ForeColorDisabled = Color.FromKnownColor(KnownColor.ControlDark);  // Change it to something lighter then windows default if you want
			// Text on a transparent control takes the parent's fore color because the parent's
			// background shows through behind it.
			scheme.ForeColorTransparent = parent.ForeColor;
			scheme.BackColor = Color.FromKnownColor(KnownColor.Window);
			scheme.BackColorDisabled = Color.FromKnownColor(KnownColor.Control);

			return scheme;
		}


		public static ColorScheme GetColorScheme(Control ctrlSource, bool lightenTextBackground, bool insureTextContrast)
		{
			ColorScheme scheme = new ColorScheme();

			// Pick case based on the color of the source
			Color sourceColor = ctrlSource.BackColor;
			if (ctrlSource.BackgroundImage != null) sourceColor = GetBackgroundColorAverage(ctrlSource);

			// Setting colors for push buttons never lightens them
			if (lightenTextBackground == true)
			{
				// A factor of 1.3 asks ColorHelper for a brighter version of the source color for
				// enabled text fields.
				scheme.BackColor = ColorHelper.ModifyBrightness(sourceColor, 1.3);    // Lighten the color a bit
			}
			else
			{
				scheme.BackColor = sourceColor;
			}

			// Disabled controls take the unmodified source color, so they blend into the source
			// background.
			scheme.BackColorDisabled = sourceColor;

			// Keep foreground color for enabled controls except when the sourceColor is too close to the
			// foreground color, for example, text on a dark button gets lighter or darker based on the
			// brightness of the text. This part feels like a kludge, but covers a lot of cases. Pick white
			// or nearly white for dark button text; pick black or nearly black for light button default
			// text.
			Color foreColor = ctrlSource.ForeColor;
			if (insureTextContrast == true)
			{
				// The contrast fix applies only when the background and the source text differ in
				// brightness by less than 0.25, on the 0..1 scale of GetBrightness. For example,
				// text at 0.40 on a background at 0.55 (difference 0.15) is forced to 0.95 or
				// 0.05, whichever lies on the far side of the brightness of Gray.
				if (Math.Abs(scheme.BackColor.GetBrightness() - ctrlSource.ForeColor.GetBrightness()) < 0.25)
				{
					if (scheme.BackColor.GetBrightness() < Color.FromKnownColor(KnownColor.Gray).GetBrightness())
					{
						foreColor = ColorHelper.SetBrightness(foreColor, 0.95);      // Almost White
					}
					else
					{
						foreColor = ColorHelper.SetBrightness(foreColor, 0.05);   // Almost Black
					}
				}
			}

			scheme.ForeColor = foreColor;

			// Uh, gently handle disabled buttons that still have their enabled colors.
			scheme.ForeColorDisabled = foreColor;
			scheme.ForeColorTransparent = foreColor;

			return scheme;
		}

		/// <summary>
		/// Event handler for the additional OK button within the dialog. It sets the dialog result on the form to indicate
		/// that the form has been closed by an OK and uses the sender to find the parent form.
		/// </summary>
		/// <param name="sender">The OK button clicked</param>
		/// <param name="e">Empty</param>
		private static void OKClicked(object sender, EventArgs e)
		{
			Control c = sender as Control;
			while (c != null)
			{
				// The search starts at the sender's parent and climbs until it meets a Form. A
				// button with no Form ancestor does nothing.
				c = c.Parent;
				if (c is Form)
				{
					((Form)c).DialogResult = DialogResult.OK;
					((Form)c).Close();
					return;
				}
			}
		}

		/// <summary>
		/// Event handler for the additional Cancel button within the dialog. It sets the dialog result on the form to indicate
		/// that the form has been closed by a Cancel and uses the sender to find the parent form.
		/// </summary>
		/// <param name="sender">The Cancel button clicked</param>
		/// <param name="e">Empty</param>
		private static void CancelClicked(object sender, EventArgs e)
		{
			Control c = sender as Control;
			while (c != null)
			{
				c = c.Parent;
				if (c is Form)
				{
					((Form)c).DialogResult = DialogResult.Cancel;
					((Form)c).Close();
					return;
				}
			}
		}

		/// <summary>
		/// Sizes the parent so that it fits all of it's children.
		/// <param name="parent">Parent to force to fit his children</param>
		/// </summary>
		private static void SizeToFitContents(Control ctrl)
		{
			// get the extreme corners of the group of children

			int maxRight = 0;
			int maxBottom = 0;
			foreach (Control child in ctrl.Controls)
			{
				maxRight = Math.Max(maxRight, child.Right);
				maxBottom = Math.Max(maxBottom, child.Bottom);
			}

			// size the parent to the right bottom in order to get a fit on
			// the child controls. Note that the 5's a constant fudge factor
			ctrl.ClientSize = new Size(maxRight + 5, maxBottom + 5);
		}


		/// <summary>
		/// Calculates an average color to set background colors when using the color technique versus actually
		/// displaying a background image.
		/// </summary>
		/// <param name="image">The image to calculate an average color from.</param>
		/// <returns></returns>
		private static Color GetImageColorAvg(Image image)
		{
			// Get the colors of four corners of the image
			Color topLeft = GetImageColorAtPoint(image, 0, 0);
			Color bottomLeft = GetImageColorAtPoint(image, 0, image.Height - 1);
			Color topRight = GetImageColorAtPoint(image, image.Width - 1, 0);
			Color bottomRight = GetImageColorAtPoint(image, image.Width - 1, image.Height - 1);

			// Mix the corner colors
			Color sides1 = ColorHelper.MixColors(topLeft, bottomLeft, ColorHelper.ColorMixMode.Subtractive);
			Color sides2 = ColorHelper.MixColors(topRight, bottomRight, ColorHelper.ColorMixMode.Subtractive);
			Color corners = ColorHelper.MixColors(sides1, sides2, ColorHelper.ColorMixMode.Subtractive);

			// Get the colors of two sample points on the inside of the image
			Color inside1 = GetImageColorAtPoint(image, image.Width / 3, image.Height / 2);
			Color inside2 = GetImageColorAtPoint(image, image.Width * 2 / 3, image.Height / 2);

			// Mix the points inside the image
			Color inside = ColorHelper.MixColors(inside1, inside2, ColorHelper.ColorMixMode.Subtractive);

			// Mix the corners with the interior points
			return ColorHelper.MixColors(corners, inside, ColorHelper.ColorMixMode.Subtractive);

		}

		/// <summary>
		/// Gets the color of a point within an image.
		/// </summary>
		/// <param name="image">The image to analyze.</param>
		/// <param name="xLoc">The x-offset within the image.</param>
		/// <param name="yLoc">The y-offset within the image</param>
		/// <returns></returns>
		private static Color GetImageColorAtPoint(Image image, int xLoc, int yLoc)
		{
			// A new Bitmap copy is made for every sampled pixel, so one average builds six copies
			// of the image.
			using (Bitmap bitmap = new Bitmap(image))
			{
				return bitmap.GetPixel(xLoc, yLoc);
			}
		}


		/// <summary>
		/// Uses a message box to display exception data to the user.
		/// </summary>
		/// <param name="e">exception to display</param>
		public static void ShowError(Exception e)
		{
			ShowError(e, null, null, false);
		}

		/// <summary>
		/// Uses a message box to display exception data with the given message.
		/// </summary>
		public static void ShowError(Exception e, string messageText)
		{
			ShowError(e, messageText, null, false);
		}

		/// <summary>
		/// Uses a message box to display exception data to the user.  Handles exception
		/// types appropriately to display a user friendly message.
		/// </summary>
		/// <param name="e">exception to display</param>
		/// <param name="closeAfter">true to exit the application after the error is shown</param>
		public static void ShowError(Exception e, bool closeAfter)
		{
			ShowError(e, null, null, closeAfter);
		}

		/// <summary>
		/// Uses a message box to display error data to the user.
		/// </summary>
		/// <param name="messageText">message to display</param>
		public static void ShowError(Exception e, string messageText, string titleText, bool closeAfter)
		{
			// The message and stack trace go to both Trace and the log before the dialog is shown,
			// so they are recorded even if display fails.
			Trace.WriteLine(e.Message);
			Logging.Log(e.Message, false);
			Trace.WriteLine(e.StackTrace);
			Logging.Log(e.StackTrace, false);

			// An empty or null title becomes the fatal-error title when the application will exit,
			// and the ordinary error title otherwise.
			if ((titleText == null) || (titleText.Length == 0))
				titleText = (closeAfter == true ? SharedResources.FatalError : SharedResources.Error);

			ErrorForm displayForm = new ErrorForm(e, messageText, titleText);
			displayForm.ShowDialog();

			if (closeAfter == true)
			{
				// Exit runs only after the modal error form has been closed by the user.
				Application.Exit();
			}
		}
		#endregion

		/// <summary>
		/// Loads all the supported countries into a combo list
		/// </summary>
		/// <param name="pCB"></param>
		public static void LoadCountries(System.Windows.Forms.ComboBox pCB)
		{
			// Clear the contents of the combo box
			pCB.Items.Clear();

			// Add each country
			pCB.Items.Add("Afghanistan");
			pCB.Items.Add("Albania");
			pCB.Items.Add("Algeria");
			pCB.Items.Add("Andorra");
			pCB.Items.Add("Angola");
			pCB.Items.Add("Antigua & Barbuda");
			pCB.Items.Add("Argentina");
			pCB.Items.Add("Armenia");
			pCB.Items.Add("Australia");
			pCB.Items.Add("Azerbaijan");
			pCB.Items.Add("Bahamas");
			pCB.Items.Add("Bahrain");
			pCB.Items.Add("Bangladesh");
			pCB.Items.Add("Barbados");
			pCB.Items.Add("Belarus");
			pCB.Items.Add("Belgium");
			pCB.Items.Add("Belize");
			pCB.Items.Add("Benin");
			pCB.Items.Add("Bermuda");
			pCB.Items.Add("Bhutan");
			pCB.Items.Add("Bolivia");
			pCB.Items.Add("Bosnia and Herzegovina");
			pCB.Items.Add("Botswana");
			pCB.Items.Add("Brazil");
			pCB.Items.Add("Brunei");
			pCB.Items.Add("Bulgaria");
			pCB.Items.Add("Burkina Faso");
			pCB.Items.Add("Burundi");
			pCB.Items.Add("Cambodia");
			pCB.Items.Add("Cameroon");
			pCB.Items.Add("Canada");
			pCB.Items.Add("Cape Verdi");
			pCB.Items.Add("Cayman Islands");
			pCB.Items.Add("Central African Republic");
			pCB.Items.Add("Chad");
			pCB.Items.Add("Chili");
			pCB.Items.Add("China");
			pCB.Items.Add("Columbia");
			pCB.Items.Add("Comoros");
			pCB.Items.Add("Congo");
			pCB.Items.Add("Costa Rica");
			pCB.Items.Add("Côte d'Ivoire/Ivory Coast");
			pCB.Items.Add("Crotia");
			pCB.Items.Add("Cuba");
			pCB.Items.Add("Cyprus");
			pCB.Items.Add("Czech Republic");
			pCB.Items.Add("Denmark");
			pCB.Items.Add("Djibouti");
			pCB.Items.Add("Dominica");
			pCB.Items.Add("Dominican Republic");
			pCB.Items.Add("Ecuador");
			pCB.Items.Add("Egypt");
			pCB.Items.Add("El Salvador");
			pCB.Items.Add("Equatorial Guinea");
			pCB.Items.Add("Eritrea");
			pCB.Items.Add("Estonia");
			pCB.Items.Add("Ethiopia");
			pCB.Items.Add("Fiji");
			pCB.Items.Add("Finland");
			pCB.Items.Add("France");
			pCB.Items.Add("Gabon");
			pCB.Items.Add("Gambia");
			pCB.Items.Add("Georgia");
			pCB.Items.Add("Germany");
			pCB.Items.Add("Ghana");
			pCB.Items.Add("Gibraltar");
			pCB.Items.Add("Greece");
			pCB.Items.Add("Grenada");
			pCB.Items.Add("Guatemala");
			pCB.Items.Add("Guinea");
			pCB.Items.Add("Guinea-Bissau");
			pCB.Items.Add("Guyana");
			pCB.Items.Add("Haita");
			pCB.Items.Add("Honduras");
			pCB.Items.Add("Hong Kong");
			pCB.Items.Add("Hungary");
			pCB.Items.Add("Iceland");
			pCB.Items.Add("India");
			pCB.Items.Add("Indonesia");
			pCB.Items.Add("Iran");
			pCB.Items.Add("Iraq");
			pCB.Items.Add("Ireland");
			pCB.Items.Add("Israel");
			pCB.Items.Add("Italy");
			pCB.Items.Add("Jamaica");
			pCB.Items.Add("Japan");
			pCB.Items.Add("Jordan");
			pCB.Items.Add("Kazakstan");
			pCB.Items.Add("Kenya");
			pCB.Items.Add("Kiribati");
			pCB.Items.Add("Korea North");
			pCB.Items.Add("Kuwait");
			pCB.Items.Add("Kyrgyzstan");
			pCB.Items.Add("Laos");
			pCB.Items.Add("Latvia");
			pCB.Items.Add("Lebanon");
			pCB.Items.Add("Lesotho");
			pCB.Items.Add("Liberia");
			pCB.Items.Add("Libya");
			pCB.Items.Add("Liechtenstein");
			pCB.Items.Add("Lithuania");
			pCB.Items.Add("Luxembourg");
			pCB.Items.Add("Macedonia");
			pCB.Items.Add("Madagascar");
			pCB.Items.Add("Malawi");
			pCB.Items.Add("Malaysia");
			pCB.Items.Add("Maldives");
			pCB.Items.Add("Mali");
			pCB.Items.Add("Malta");
			pCB.Items.Add("Marshall Islands");
			pCB.Items.Add("Mauritania");
			pCB.Items.Add("Mauritius");
			pCB.Items.Add("Mexico");
			pCB.Items.Add("Micronesia");
			pCB.Items.Add("Moldavo");
			pCB.Items.Add("Monaco");
			pCB.Items.Add("Mongolia");
			pCB.Items.Add("Morocco");
			pCB.Items.Add("Mozambique");
			pCB.Items.Add("Myanmar (Burma)");
			pCB.Items.Add("Namibia");
			pCB.Items.Add("Nauru");
			pCB.Items.Add("Nepal");
			pCB.Items.Add("New Zealand");
			pCB.Items.Add("Nicaragua");
			pCB.Items.Add("Niger");
			pCB.Items.Add("Nigeria");
			pCB.Items.Add("Norway");
			pCB.Items.Add("Oman");
			pCB.Items.Add("Pakistan");
			pCB.Items.Add("Palau");
			pCB.Items.Add("Panama");
			pCB.Items.Add("Papua New Guinea");
			pCB.Items.Add("Paraguay");
			pCB.Items.Add("Peru");
			pCB.Items.Add("Philippines");
			pCB.Items.Add("Poland");
			pCB.Items.Add("Portugal");
			pCB.Items.Add("Qatar");
			pCB.Items.Add("Romania");
			pCB.Items.Add("Russia");
			pCB.Items.Add("Rwanda");
			pCB.Items.Add("Saint Kitts and Nevis");
			pCB.Items.Add("Saint Lucia");
			pCB.Items.Add("Saint Vincent & Grenadines");
			pCB.Items.Add("San Marino");
			pCB.Items.Add("Sao Tome and Principe");
			pCB.Items.Add("Saudi Arabia");
			pCB.Items.Add("Senegal");
			pCB.Items.Add("Seychelles");
			pCB.Items.Add("Sierra Leone");
			pCB.Items.Add("Singapore");
			pCB.Items.Add("Slovakia");
			pCB.Items.Add("Slovenia");
			pCB.Items.Add("Solomon Islands");
			pCB.Items.Add("Somalia");
			pCB.Items.Add("South Africa");
			pCB.Items.Add("South Korea");
			pCB.Items.Add("Spain");
			pCB.Items.Add("Sri Lanka");
			pCB.Items.Add("Sudan");
			pCB.Items.Add("Surinam");
			pCB.Items.Add("Swaziland");
			pCB.Items.Add("Swedan");
			pCB.Items.Add("Switzerland");
			pCB.Items.Add("Syria");
			pCB.Items.Add("Taiwan");
			pCB.Items.Add("Tajikistan");
			pCB.Items.Add("Tanzania");
			pCB.Items.Add("Thailand");
			pCB.Items.Add("The Netherlands");
			pCB.Items.Add("Togo");
			pCB.Items.Add("Tonga");
			pCB.Items.Add("Trinidad and Tobago");
			pCB.Items.Add("Tunisia");
			pCB.Items.Add("Turkey");
			pCB.Items.Add("Turkmenistan");
			pCB.Items.Add("Tuvalu");
			pCB.Items.Add("Uganda");
			pCB.Items.Add("Ukraine");
			pCB.Items.Add("United Arab Emirates");
			pCB.Items.Add("United Kingdom");
			pCB.Items.Add("United States");
			pCB.Items.Add("Uruguay");
			pCB.Items.Add("Uzbekistan");
			pCB.Items.Add("Vanuatu");
			pCB.Items.Add("Vatican City State");
			pCB.Items.Add("Venezuela");
			pCB.Items.Add("Vietnam");
			pCB.Items.Add("Virgin Islands, U.K.");
			pCB.Items.Add("Western Samoa");
			pCB.Items.Add("Yemen");
			pCB.Items.Add("Yugoslavia");
			pCB.Items.Add("Zambia");
			pCB.Items.Add("Zimbabwe");
		}

		/// <summary>
		/// Loads all the supported states into a combo list
		/// </summary>
		/// <param name="pCB"></param>
		public static void LoadStates(System.Windows.Forms.ComboBox pCB)
		{
			// Clear the contents of the combo box
			pCB.Items.Clear();

			// Add "Other" at the beginning
			pCB.Items.Add("Other");

			// Add each state
			pCB.Items.Add("Alabama");
			pCB.Items.Add("Alaska");
			pCB.Items.Add("Alberta");
			pCB.Items.Add("Arizona");
			pCB.Items.Add("Arkansas");
			pCB.Items.Add("British Columbia");
			pCB.Items.Add("California");
			pCB.Items.Add("Colorado");
			pCB.Items.Add("Connecticut");
			pCB.Items.Add("Delaware");
			pCB.Items.Add("District of Columbia");
			pCB.Items.Add("Florida");
			pCB.Items.Add("Georgia");
			pCB.Items.Add("Hawaii");
			pCB.Items.Add("Idaho");
			pCB.Items.Add("Illinois");
			pCB.Items.Add("Indiana");
			pCB.Items.Add("Iowa");
			pCB.Items.Add("Kansas");
			pCB.Items.Add("Kentucky");
			pCB.Items.Add("Louisiana");
			pCB.Items.Add("Maine");
			pCB.Items.Add("Manatoba");
			pCB.Items.Add("Maryland");
			pCB.Items.Add("Massachusetts");
			pCB.Items.Add("Michigan");
			pCB.Items.Add("Minnesota");
			pCB.Items.Add("Mississippi");
			pCB.Items.Add("Missouri");
			pCB.Items.Add("Montana");
			pCB.Items.Add("Nebraska");
			pCB.Items.Add("Nevada");
			pCB.Items.Add("New Brunswick");
			pCB.Items.Add("New Hampshire");
			pCB.Items.Add("New Jersey");
			pCB.Items.Add("New Mexico");
			pCB.Items.Add("New York");
			pCB.Items.Add("Newfoundland");
			pCB.Items.Add("North Carolina");
			pCB.Items.Add("North Dakota");
			pCB.Items.Add("North West Territories");
			pCB.Items.Add("Nova Scotia");
			pCB.Items.Add("Ohio");
			pCB.Items.Add("Oklahoma");
			pCB.Items.Add("Ontario");
			pCB.Items.Add("Oregon");
			pCB.Items.Add("Pennsylvania");
			pCB.Items.Add("Prince Edward Island");
			pCB.Items.Add("Quebec");
			pCB.Items.Add("Rhode Island");
			pCB.Items.Add("Saskatchewan");
			pCB.Items.Add("South Carolina");
			pCB.Items.Add("South Dakota");
			pCB.Items.Add("Tennessee");
			pCB.Items.Add("Texas");
			pCB.Items.Add("Utah");
			pCB.Items.Add("Vermont");
			pCB.Items.Add("Virginia");
			pCB.Items.Add("Washington");
			pCB.Items.Add("West Virginia");
			pCB.Items.Add("Wisconsin");
			pCB.Items.Add("Wyoming");
			pCB.Items.Add("Yukon");
		}

		/// <summary>
		/// Gets all of the labels for a control and its subcontrols.
		/// </summary>
		/// <param name="ctrl">Control to get the labels for.</param>
		/// <returns>A string of all the labels in the form.</returns>
		public static string GetControlLabels(Control ctrl)
		{
			// One line per control, as name, text and width separated by tabs. Children follow
			// their parent depth-first, separated by CRLF.
			string s = ctrl.Name + "\t" + ctrl.Text + "\t" + ctrl.Width.ToString();

			foreach (Control c in ctrl.Controls)
			{
				s = s + "\r\n" + GetControlLabels(c);
			}

			return s;
		}

		/// <summary>
		/// Generates a string of the replacement code for a given control.
		/// </summary>
		/// <param name="ctrl">Control to generate the replacment code for</param>
		/// <returns>A string containing the replacement code the give control and all subcontrols.</returns>
		public static string GetControlLabelReplacementCode(Control ctrl, string formName)
		{
			// Each line is generated source text that assigns the control's Text from a resource
			// named "<formName>_<controlName>". Lines are joined with LF only.
			string s = ctrl.Name + ".Text = WWDF.DFResources." + formName + "_" + ctrl.Name + ";";

			foreach (Control c in ctrl.Controls)
			{
				s = s + "\n" + GetControlLabelReplacementCode(c, formName);
			}

			return s;
		}

		/// <summary>
		/// Takes a string of name/value pairs in a single string and turns it
		/// into a List&lt;KeyValuePair&lt;string, string&gt;
		/// </summary>
		/// <param name="stringToSplit">csv/csv string</param>
		/// <param name="delimPairPair">pair delimiter</param>
		/// <param name="delimNameValue">name/value delimiter</param>
		/// <returns>List&lt;&gt;</returns>
		public static List<KeyValuePair<string, string>> StringToKeyValuePairs(string stringToSplit, string delimPairPair, string delimNameValue)
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();

			// A null string or null delimiter gives an empty result instead of an exception.
			if (Util.IsNotNull(stringToSplit) == true
				&& Util.IsNotNull(delimNameValue) == true
				&& Util.IsNotNull(delimPairPair) == true)
			{
				string[] separator = new string[1] { delimPairPair };
				// RemoveEmptyEntries drops empty segments, so doubled or trailing pair delimiters
				// such as "a=1;;b=2;" do no harm.
				foreach (string nameValue in stringToSplit.Split(separator, StringSplitOptions.RemoveEmptyEntries))
				{
					if (nameValue.Length > 0 && nameValue.Contains(delimNameValue))
					{
						// The name ends at the first name/value delimiter, so later delimiters
						// stay in the value. With pair delimiter ";" and name delimiter "=",
						// "a=1;b=x=y" gives ("a","1") and ("b","x=y").
						string name = nameValue.Substring(0, nameValue.IndexOf(delimNameValue));
						string value = nameValue.Substring(name.Length + delimNameValue.Length, nameValue.Length - name.Length - delimNameValue.Length);

						// Entries with an empty name, such as "=5", are dropped. Entries with no
						// name delimiter are skipped earlier. An empty value, as in "a=", is kept.
						if (name.Length > 0)
						{
							// Duplicate names are kept as separate entries, in input order.
							list.Add(new KeyValuePair<string, string>(name, value));
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Takes a string of name/value pairs in a single string and turns it
		/// into a NameValueCollection
		/// </summary>
		/// <param name="stringToSplit">csv/csv string</param>
		/// <param name="delimPairPair">pair delimiter</param>
		/// <param name="delimNameValue">name/value delimiter</param>
		/// <returns>NameValueCollection</returns>
		public static NameValueCollection StringToNameValueCollection(string stringToSplit, string delimPairPair, string delimNameValue)
		{
			NameValueCollection nvc = new NameValueCollection();

			if (Util.IsNotNull(stringToSplit) == true
				&& Util.IsNotNull(delimNameValue) == true
				&& Util.IsNotNull(delimPairPair) == true)
			{
				string[] separator = new string[1] { delimPairPair };
				foreach (string nameValue in stringToSplit.Split(separator, StringSplitOptions.RemoveEmptyEntries))
				{
					if (nameValue.Length > 0 && nameValue.Contains(delimNameValue))
					{
						string name = nameValue.Substring(0, nameValue.IndexOf(delimNameValue));
						string value = nameValue.Substring(name.Length + delimNameValue.Length, nameValue.Length - name.Length - delimNameValue.Length);

						if (name.Length > 0)
						{
							// NameValueCollection.Add joins duplicate names into one
							// comma-separated value. "a=1;a=2" reads back as "1,2".
							nvc.Add(name, value);
						}
					}
				}
			}
			return nvc;
		}


		/// <summary>
		/// Make a bitmap resize to fit container dimensions
		/// </summary>
		/// <param name="OriginalBmp"></param>
		/// <param name="ContainerSize"></param>
		/// <returns></returns>
		public static Bitmap AutoSizeBitmap(Bitmap OriginalBmp, Size ContainerSize)
		{
			Bitmap Retval;
			Size NewSize = GetAutoFitDimensions(ContainerSize, OriginalBmp.Size);
			Retval = new Bitmap(OriginalBmp, NewSize);
			return Retval;
		}

		/// <summary>
		/// Get the size for a bitmap that will fit in a given area
		/// </summary>
		/// <param name="MaxDimensions">Container dimensions</param>
		/// <param name="ImageDimensions">Bitmap dimensions</param>
		/// <returns>The size that fits the container</returns>
		public static Size GetAutoFitDimensions(Size MaxDimensions, Size ImageDimensions)
		{
			int NewHeight = ImageDimensions.Height;
			int NewWidth = ImageDimensions.Width;

			// Fits to the box already
			if ((NewHeight <= MaxDimensions.Height) && (NewWidth <= MaxDimensions.Width))
			{
				return new Size(NewWidth, NewHeight);
			}

			// Shrink image to fit in width
			float WidthRatio = (float)MaxDimensions.Width / (float)NewWidth;
			// The image is shrunk to the container's width first, and that is kept only if the
			// scaled height still fits. For example, a 400x100 image in a 200x100 box gives ratio
			// 0.5 and a result of 200x50.
			if ((NewHeight * WidthRatio) <= MaxDimensions.Height)
			{
				NewHeight = (int)(NewHeight * WidthRatio);
				return new Size(MaxDimensions.Width, NewHeight);
			}

			// Image didn't fit into current width. Shrink width instead
			WidthRatio = (float)MaxDimensions.Height / (float)NewHeight;
			NewWidth = (int)(NewWidth * WidthRatio);
			return new Size(NewWidth, MaxDimensions.Height);
		}

		/// <summary>
		/// Make sure given form is not too large.
		/// </summary>
		/// <param name="formToCrop"></param>
		public static void CropFormToScreenLimits(Form formToCrop)
		{
			Rectangle screenRect = Screen.GetWorkingArea(formToCrop);
			if (formToCrop.Width > screenRect.Width) formToCrop.Width = screenRect.Width;
			if (formToCrop.Height > screenRect.Height) formToCrop.Height = screenRect.Height;
			if (formToCrop.Left < screenRect.Left) formToCrop.Left = screenRect.Left;
			// The width is cropped first, so shifting left by the overflow brings the right edge
			// back inside the working area. For example, with Right 2100 and a working-area Right
			// of 1920, Left moves 180 pixels to the left.
			if (formToCrop.Right > screenRect.Right) formToCrop.Left -= (formToCrop.Right - screenRect.Right);
			if (formToCrop.Top < screenRect.Top) formToCrop.Top = screenRect.Top;
			// The same shift is applied vertically, after the height has been cropped to fit.
			if (formToCrop.Bottom > screenRect.Bottom) formToCrop.Top -= (formToCrop.Bottom - screenRect.Bottom);
		}

		/// <summary>
		/// Display a given context menu
		/// </summary>
		/// <param name="parent">Parent control relative to which to position the menu</param>
		/// <param name="menu">Menu to display</param>
		/// <param name="e">Event generated with the right-click</param>
		/// <returns>false if no menu to display, true otherwise</returns>
		public static bool LaunchContextMenu(Control parent, ContextMenu menu, MouseEventArgs e)
		{
			if (menu == null) return false;

			// Only the right button opens the menu. Its position uses the event's coordinates,
			// which are taken as relative to parent.
			if (e.Button == MouseButtons.Right)
			{
				Point pt = new Point(e.X, e.Y);
				menu.Show(parent, pt);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Select the combo item with a given text value.
		/// Returns -1 if no match
		/// </summary>
		/// <param name="cmbo">The combobox to set</param>
		/// <param name="text">The text to match - case sensitive</param>
		/// <returns></returns>
		public static int SetSelectedComboItem(ComboBox cmbo, string text)
		{
			int rValue = -1;

			if ((cmbo != null) && (text != null))
			{
				for (int i = 0; i < cmbo.Items.Count; i++)
				{
					object item = cmbo.Items[i];
					// Matching is exact and case-sensitive against each item's ToString. The first
					// match wins, and the selection stays as it was when nothing matches.
					if (text.Equals(item.ToString()))
					{
						rValue = i;
						cmbo.SelectedIndex = i;
						break;
					}
				}
			}

			return rValue;
		}

		#region bindings and validations

		#region Bindings

		public static class Bindings
		{
			/// <summary>
			/// Binds a length to a text box. An additional function is required to bind the units to a combo box.
			/// </summary>
			/// <param name="len">The Length instance to bind.</param>
			/// <param name="textBox">The text box to which the Length will be bound.</param>
			public static void BindLength(Length len, TextBox textBox)
			{
				// Length values bind with three decimals and zero shown as Unspecified.
				BindTextBoxToDouble(textBox, len, "Value", 3);
			}

			public static void BindLengthUnits(Length len, ComboBox combo)
			{
				// SelectedValue binding needs the combo's ValueMember or DataSource to produce
				// values of the same type as the Units property.
				combo.DataBindings.Add("SelectedValue", len, "Units");
			}

			public static void BindLength(Length len, TextBox textBox, ComboBox combo)
			{
				BindLength(len, textBox);
				BindLengthUnits(len, combo);
			}

			public static void BindSpeed(Speed speed, TextBox textBox)
			{
				BindTextBoxToDouble(textBox, speed, "Value", 3);
			}

			public static void BindSpeedUnits(Speed speed, ComboBox combo)
			{
				combo.DataBindings.Add("SelectedValue", speed, "Units");
			}

			public static void BindSpeed(Speed speed, TextBox textBox, ComboBox combo)
			{
				BindSpeed(speed, textBox);
				BindSpeedUnits(speed, combo);
			}

			/// <summary>
			/// Tie the diameter type to a combo box
			/// </summary>
			/// <param name="dia">Diameter instance</param>
			/// <param name="combo">Combo box to bind</param>
			public static void BindDiameterType(Diameter dia, ComboBox combo)
			{
				combo.DataBindings.Add("SelectedValue", dia, "DiaType");
			}

			public static void BindToNegativeBool(Control ctrl, string ctrlProperty, object obj, string objProperty)
			{
				Binding b = new Binding(ctrlProperty, obj, objProperty);
				// The NegativeBool formatter is attached only to Format. Values written back from
				// the control are not passed through it.
				b.Format += new ConvertEventHandler(ConverterTools.NegativeBool);
				ctrl.DataBindings.Add(b);
			}

			/// <summary>
			/// Binds a double to a text box. The double is displayed to the given precision.
			/// </summary>
			/// <param name="textBox">The TextBox to bind</param>
			/// <param name="obj">The object containing the property</param>
			/// <param name="propertyName">The name of the property</param>
			/// <param name="precision">The number of significant places to use when displaying the value
			/// 0 = 0, 1 = 0.0, 2 = 0.00, 3 = 0.000</param>
			/// <param name="bShowZeroAsUnspecified">Flag to determine whether zeros should be rendered as "unspecified"</param>
			public static void BindTextBoxToDouble(TextBox textBox, object obj, string propertyName, int precision, bool bShowZeroAsUnspecified)
			{
				Binding b = new Binding("Text", obj, propertyName);
				if (bShowZeroAsUnspecified == true)
				{
					// Precision is clamped: values of 0 or less use the whole-number format and 3
					// or more use three decimals. When bShowZeroAsUnspecified is false, no Format
					// handler is attached and the binding's default formatting applies.
					if (precision <= 0)
					{
						b.Format += new ConvertEventHandler(ConverterTools.PositiveDblToString0);
					}
					else if (precision == 1)
					{
						b.Format += new ConvertEventHandler(ConverterTools.PositiveDblToString1);
					}
					else if (precision == 2)
					{
						b.Format += new ConvertEventHandler(ConverterTools.PositiveDblToString2);
					}
					else
					{
						b.Format += new ConvertEventHandler(ConverterTools.PositiveDblToString3);
					}

				}

				// Parsing is attached in every case, so typed text is always converted back
				// through StringToDbl.
				b.Parse += new ConvertEventHandler(ConverterTools.StringToDbl);
				textBox.DataBindings.Add(b);
				// This GotFocus handler clears only text that exactly equals the Unspecified text.
				// It is the Bindings version, not the looser Synchronization version.
				textBox.GotFocus += new EventHandler(ClearUnspecified);
			}

			/// <summary>
			/// Binds a double to a text box. The double is displayed to the given precision,
			/// with zero rendered as "unspecified".
			/// </summary>
			/// <param name="textBox">The TextBox to bind</param>
			/// <param name="obj">The object containing the property</param>
			/// <param name="propertyName">The name of the property</param>
			/// <param name="precision">The number of significant places to use when displaying the value
			/// 0 = 0, 1 = 0.0, 2 = 0.00, 3 = 0.000</param>
			public static void BindTextBoxToDouble(TextBox textBox, object obj, string propertyName, int precision)
			{
				BindTextBoxToDouble(textBox, obj, propertyName, precision, true);
			}

			/// <summary>
			/// Binds an integer to a text box.
			/// </summary>
			/// <param name="textBox"></param>
			/// <param name="obj"></param>
			/// <param name="propertyName"></param>
			public static void BindTextBoxToInt(TextBox textBox, object obj, string propertyName)
			{
				Binding b = new Binding("Text", obj, propertyName);
				b.Format += new ConvertEventHandler(ConverterTools.PositiveIntToString);
				b.Parse += new ConvertEventHandler(ConverterTools.StringToInt);
				textBox.DataBindings.Add(b);
				textBox.GotFocus += new EventHandler(ClearUnspecified);
			}

			/// <summary>
			/// Clean the value labeled "Unspecified".
			/// </summary>
			/// <param name="source"></param>
			/// <param name="e"></param>
			public static void ClearUnspecified(object source, EventArgs e)
			{
				TextBox t = source as TextBox;
				if (t != null)
				{
					if (t.Text == SharedResources.Unspecified)
					{
						t.Text = "";
					}
				}
			}

			public static void ClearBindings(Control ctrl)
			{
				foreach (object obj in ctrl.Controls)
				{
					ClearBindings(((Control)obj));
				}
				// Children are cleared before the control's own bindings, and the whole subtree is
				// walked.
				ctrl.DataBindings.Clear();
			}
		}

		#endregion

		#region Synchronization

		/// <summary>
		/// Static class that contains functions to help synchronize text boxes with
		/// numeric data with underlying data objects
		/// </summary>
		public static class Synchronization
		{
			/// <summary>
			/// Shows the value and units of the length in the text box and combo box.
			/// </summary>
			/// <param name="len">The length instance to display.</param>
			/// <param name="textBox">The text box that receives the value.</param>
			/// <param name="combo">The combo box that receives the units.</param>
			public static void GetLength(Length len, TextBox textBox, ComboBox combo)
			{
				GetLength(len, textBox);
				GetLengthUnits(len, combo);
			}

			/// <summary>
			/// Shows the value of the length in the text box. This only handles the value, not the units component.
			/// </summary>
			/// <param name="len">The length instance to display.</param>
			/// <param name="textBox">The text box that receives the value.</param>
			public static void GetLength(Length len, TextBox textBox)
			{
				// Set the precision equal to the number of values after the decimal
				// For example, meters::0.000 -> precision::3
				if (len.Units == LengthUnitType.mm)
					textBox.Text = ConverterTools.PositiveDblToString(len.Value, 0, true);
				else
					textBox.Text = ConverterTools.PositiveDblToString(len.Value, 1, 4, true);
			}

			/// <summary>
			/// Sets the combo box to the units of the length.
			/// </summary>
			/// <param name="len">The length instance to display.</param>
			/// <param name="combo">Combo box control to set.</param>
			public static void GetLengthUnits(Length len, ComboBox combo)
			{
				combo.SelectedValue = len.Units;
			}

			/// <summary>
			/// Shows the value and units of the speed in the text box and combo box.
			/// </summary>
			/// <param name="speed">The speed instance to display.</param>
			/// <param name="textBox">The text box that receives the value.</param>
			/// <param name="combo">The combo box that receives the units.</param>
			public static void GetSpeed(Speed speed, TextBox textBox, ComboBox combo)
			{
				GetSpeed(speed, textBox);
				GetSpeedUnits(speed, combo);
			}

			/// <summary>
			/// Sets the value of the text box to the value property of the speed class
			/// </summary>
			/// <param name="speed"></param>
			/// <param name="textBox"></param>
			public static void GetSpeed(Speed speed, TextBox textBox)
			{
				// Speed always displays as a whole number, with zero shown as Unspecified.
				textBox.Text = ConverterTools.PositiveDblToString(speed.Value, 0, true);
			}

			/// <summary>
			/// Sets the value of the combo box to the units property of the speed class
			/// </summary>
			/// <param name="speed"></param>
			/// <param name="combo"></param>
			public static void GetSpeedUnits(Speed speed, ComboBox combo)
			{
				combo.SelectedValue = speed.Units;
			}

			/// <summary>
			/// Sets the combo box to the diameter type
			/// </summary>
			/// <param name="dia">Diameter instance</param>
			/// <param name="combo">Combo box to set</param>
			public static void GetDiameterType(Diameter dia, ComboBox combo)
			{
				combo.SelectedValue = dia.DiaType;
			}

			/// <summary>
			/// Sets the combo box to the diameter units
			/// </summary>
			/// <param name="dia">Diameter instance</param>
			/// <param name="combo">Combo box to set</param>
			public static void GetDiameterUnits(Diameter dia, ComboBox combo)
			{
				combo.SelectedValue = dia.Dia.Units;
			}

			/// <summary>
			/// Sign up for the got focus event to wipe out the unspecified value on focus
			/// </summary>
			/// <param name="textBox">Textbox to install the clear unspecified on focus event handler</param>
			public static void ClearUnspecifiedOnFocus(TextBox textBox)
			{
				textBox.GotFocus += new EventHandler(ClearUnspecified);
			}

			/// <summary>
			/// Updates a control's text field from a double
			/// </summary>
			/// <param name="ctrl">Control to update</param>
			/// <param name="value">Double to display</param>
			/// <param name="precision">Numeric formatting defined in ConversterTools</param>
			public static void UpdateControlFromDouble(Control ctrl, Double value, int precision, bool bShowZeroAsUnspecified)
			{
				ctrl.Text = ConverterTools.PositiveDblToString(value, precision, bShowZeroAsUnspecified);
			}

			/// <summary>
			/// Updates a control's text field from a double
			/// </summary>
			/// <param name="ctrl">Control to update</param>
			/// <param name="value">Double to display</param>
			/// <param name="precision">Numeric formatting defined in ConversterTools</param>
			public static void UpdateControlFromDouble(Control ctrl, Double value, int precision)
			{
				// This overload always shows zero as Unspecified.
				UpdateControlFromDouble(ctrl, value, precision, true);
			}

			/// <summary>
			/// Updates a control's text field from an int
			/// </summary>
			/// <param name="ctrl">Control to update</param>
			/// <param name="value">Int to display</param>
			/// <param name="bShowZeroAsUnspecified">Flag to set whether zero should be rendered as "unspecified"</param>
			public static void UpdateControlFromInt(Control ctrl, int value, bool bShowZeroAsUnspecified)
			{
				ctrl.Text = ConverterTools.PositiveIntToString(value, bShowZeroAsUnspecified);
			}

			/// <summary>
			/// Wipes out the unspecified filler value. (User got focus.)
			/// </summary>
			/// <param name="source">Control which received focus</param>
			/// <param name="e"></param>
			public static void ClearUnspecified(object source, EventArgs e)
			{
				Control t = source as Control;

				if (t != null)
				{
					// Check whether the control holds a positive number
					bool bBlankString = ConverterTools.IsPositiveNumber(t.Text);

					// also, check to see if the control contains a numeric value of zero, which we will
					// treat as a non-value so we get a blank field when showing the control
					double controlDouble = ConverterTools.ToDouble(t.Text);

					// The field is cleared when it shows the Unspecified text, when its text does
					// not pass IsPositiveNumber, or when its value is within 0.0001 of zero. Text
					// such as "0", "0.00" or "0.00005" is therefore treated as "no value" and
					// blanked when focus arrives.
					if (t.Text == SharedResources.Unspecified || bBlankString == false || Math.Abs(controlDouble) < 0.0001)
					{
						// combo boxes get a blank first item in place of the selected one
						ComboBox cmboBox = t as ComboBox;
						if (cmboBox != null)
						{
							// A combo box is changed only when its first item is selected. That
							// item is replaced by an empty string, which leaves the list the same
							// length but loses the original first entry. Combo boxes with any
							// other selection are left as they are.
							if (cmboBox.SelectedIndex == 0)
							{
								cmboBox.Items.RemoveAt(0);
								cmboBox.Items.Insert(0, "");
								return;
							}
						}
						// regular text boxes can just be blanked out
						else
						{
							// Text boxes and other non-combo controls lose their whole text here.
							// No item list is involved.
							t.Text = "";
						}
					}
				}
			}

			/// <summary>
			/// Fixes a text box with longitude or latitude degrees entered that are invalid.
			/// (User left focus.)
			/// </summary>
			/// <param name="ctrl">The Control to add the event handler.</param>
			public static void FixInvalidTextOnLeave(Control ctrl)
			{
				// Each call adds another subscription, so register a control once.
				ctrl.LostFocus += new EventHandler(FixInvalidTextOnLeave);
			}

			/// <summary>
			/// fixes a text box with longitude or latitude degrees entered that are invalid
			/// (user left focus)
			/// </summary>
			/// <param name="ctrl">control to add event handler</param>
			public static void FixInvalidTextOnLeave(TextBox ctrl)
			{
				// This overload and the Control overload attach the same handler. Calling both on
				// one text box makes the handler run twice per focus loss.
				ctrl.LostFocus += new EventHandler(FixInvalidTextOnLeave);
			}

			/// <summary>
			/// Fixes a text box with longitude or latitude degrees entered that are invalid.
			/// (User left focus. This happens in situations where their entry translates to 0.)
			/// </summary>
			/// <param name="ctrl">Control to update</param>
			/// <param name="e"></param>
			public static void FixInvalidTextOnLeave(object source, EventArgs e)
			{
				Control ctrl = source as Control;

				if (ctrl != null)
				{
					// check for a numeric value on the control that is below the display
					// range of 0.0001, NOT including the unspecified value.
					// above that, 0.001 or 0.0011, etc are ok.
					double controlValue = ConverterTools.ToDouble(ctrl.Text);
					// Values below 0.0001 fall back to the Unspecified text. Both the Unspecified
					// text and a literal "0" are kept as typed, so an explicit zero survives
					// leaving the field. For example, "0.00005" and "-3" become Unspecified, while
					// "0.001" stays.
					if (controlValue < 0.0001 && ctrl.Text != SharedResources.Unspecified && ctrl.Text != "0")
					{
						// user left focus either before entering value or entered an invalid value
						ctrl.Text = SharedResources.Unspecified;
					}
				}
			}

		}

		#endregion

		#region Validation

		/// <summary>
		/// Class that wraps validation; provides functions to set validation
		/// functions to an event of a control
		/// </summary>
		public static class Validation
		{
			/// <summary>
			/// Tell a control to use the passed in validation function
			/// </summary>
			/// <param name="cntrl"></param>
			/// <param name="validationFunction"></param>
			public static void SetValidation(Control cntrl, CancelEventHandler validationFunction)
			{
				// Handlers accumulate. Assigning a second validation to the same control makes
				// both run.
				cntrl.Validating += new CancelEventHandler(validationFunction);
			}

			/// <summary>
			/// Validates the value in the control to be positive and numeric
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			public static void ValidationHandlerPositiveNumber(object sender, CancelEventArgs e)
			{
				Control ctrl = sender as Control;
				if (ctrl != null && ConverterTools.IsPositiveNumber(ctrl.Text) == false)
				{
					ValidationShowErrorMsg(SharedResources.ValidationWarningPositiveNumber, ctrl, e);
				}
			}

			/// <summary>
			/// Validates that a required field is not blank
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			public static void ValidationHandlerEmptyString(object sender, CancelEventArgs e)
			{
				Control ctrl = sender as Control;
				// Any text shorter than two characters fails, so a single character counts as
				// blank as well as an empty field.
				if (ctrl != null && ctrl.Text.Length < 2)
				{
					ValidationShowErrorMsg(SharedResources.ValidationWarningRequiredField, ctrl, e);
				}
			}

			/// <summary>
			/// Validates the value in the control to be a number between 0 and 100
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			public static void ValidationHandlerPercentage(object sender, CancelEventArgs e)
			{
				Control ctrl = sender as Control;
				if (ctrl != null)
				{
					string text = ctrl.Text;
					text = text.Replace("%", "");
					// The percent sign is removed and the text trimmed before the check. "50 %"
					// and "50%" are both accepted. The range check is inclusive, so 0 and 100 pass
					// and 100.1 fails.
					text = text.Trim();

					bool bValid = false;
					if (ConverterTools.IsPositiveNumber(text) == true)
					{
						double textDouble = ConverterTools.ToDouble(text);
						if (textDouble >= 0 && textDouble <= 100)
						{
							bValid = true;
						}
					}

					if (bValid == false)
					{
						ValidationShowErrorMsg(SharedResources.ValidationWarningPercent, ctrl, e);
					}
				}
			}

			/// <summary>
			/// Shows a warning message
			/// </summary>
			/// <param name="errorMsg">Error message to show</param>
			/// <param name="cntrl">Control which failed validation</param>
			/// <param name="e">Event argument for validation</param>
			public static void ValidationShowErrorMsg(string errorMsg, Control cntrl, CancelEventArgs e)
			{
				if (cntrl != null)
				{
					// The message box is shown only when the control does not hold focus. Either
					// way the event is cancelled, so focus cannot leave the control until the
					// value is valid.
					if (cntrl.Focused == false)
					{
						MessageBox.Show(errorMsg);
					}
					e.Cancel = true;
					// go up the parent chain and select every tab page that contains the control
					Control walkParents = cntrl.Parent;
					// The walk goes from the innermost container outwards and selects every
					// enclosing tab page. With nested tab controls, each level ends up showing the
					// page that leads to the invalid control.
					while (walkParents != null)
					{
						TabPage t = walkParents as TabPage;
						if (t != null)
						{
							// a tab page is expected to sit in a tab control
							TabControl tc = t.Parent as TabControl;
							if (tc != null)
							{
								tc.SelectedIndex = tc.TabPages.IndexOf(t);
							}
						}
						walkParents = walkParents.Parent;
					}

					// A text box gets its whole contents selected so the user can retype over
					// them. Other controls are just given focus.
					if (cntrl is TextBox)
					{
						((TextBox)cntrl).Select(0, cntrl.Text.Length);
					}
					else
					{
						cntrl.Focus();
					}
				}
			}
		}

		#endregion

		#endregion
	}


}
