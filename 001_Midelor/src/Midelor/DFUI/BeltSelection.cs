/*
 * A WinForms user control for choosing belt product lines and cross sections in a tri-state tree,
 * then a known belt length and width, with every choice written into a shared
 * DrivePropertyManager. SetDriveMgr has to come first, because most members dereference that
 * manager. PopulateBeltLines builds the tree and restores the manager's checked sections. A user
 * check or selection then runs SetKnownBeltline, which calls FillDriveManager, then
 * UpdateKnownBeltLists, then the bool overload of comboBeltLen_SelectedIndexChanged, then
 * UpdateKnownBeltState, and finally raises BeltLineChanged. Two flags steer this path: isInUpdate
 * silences the combo handlers while a list is refilled, and isLoadingFromDrive makes the control
 * read stored values instead of overwriting them.
 */
using System;
using System.Windows.Forms;

using Midelor.Controls;
using Midelor.DF;
using Midelor.Shared;
using Midelor.Shared.Units;

namespace Midelor.DFUI
{
	public class BeltSelection : UserControl
	{
		/// <summary>
		/// The shared drive model, null until SetDriveMgr. The tree handlers and PopulateBeltLines
		/// test it for null; UpdateControl, ClearControl and the combo handlers use it directly.
		/// </summary>
		private DrivePropertyManager driveMgr = null;
		/// <summary>
		/// Every event of this control carries BeltEventArgs built from isKnownDrive, a true flag
		/// and a product line.
		/// </summary>
		public delegate void BeltEventHandler(object sender, BeltEventArgs be);
		public event BeltEventHandler BeltLineChanged;
		public event BeltEventHandler BeltLengthChanged;
		public event BeltEventHandler MechatronicsChanged;
		/// <summary>
		/// Holds the last FillDriveManager result: true when exactly one section is checked or a
		/// roller-chain section is checked.
		/// </summary>
		private bool isKnownDrive = false;
		/// <summary>
		/// While true, the width is taken from the manager instead of the combo, the length list
		/// restores the manager's length, and AfterCheck ignores checks. Set through
		/// SetLoadingFromDrive and cleared by ClearControl.
		/// </summary>
		private bool isLoadingFromDrive = false;
		/// <summary>
		/// True only while UpdateKnownBeltLists refills comboBeltLen, so the index-change handlers
		/// return without touching the manager.
		/// </summary>
		private bool isInUpdate = false;
		private System.ComponentModel.IContainer components;
		private GroupBox tabDesiredBeltSimplified;
		private Label lblWidth;
		private CheckBox checkSinglesOK;
		private baseCombo comboBeltWidth;
		private CheckBox checkPwrBandOK;
		private Label lblLength;
		private baseCombo comboBeltLen;
		private TriStateTreeView treeProdLines;
		private CheckBox checkHVAC;
		/// <summary>
		/// Drives the short flashing of whichever combo still needs a value, ticking every 400 ms.
		/// </summary>
		private Timer timer1;
		/// <summary>
		/// Recomputed by UpdatePowerBandOKCheckbox; when true, checkSinglesOK stands for
		/// mechatronics rather than single belts.
		/// </summary>
		private bool canDoMechatronics = false;
        private bool hasbothSinglesAndPBs = false;
        /// <summary>
        /// Counts flash ticks; timer1_Tick resets it to 0 when it stops the timer.
        /// </summary>
        private int tickCount = 0;

		/// <summary>
		/// The handler is copied to a local first, so a handler removed between the null test and
		/// the call cannot cause a null invocation; the two methods below follow the same pattern.
		/// </summary>
		protected virtual void OnBeltLineChanged(BeltEventArgs e)
		{
			BeltEventHandler handler = this.BeltLineChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnBeltLengthChanged(BeltEventArgs e)
		{
			BeltEventHandler handler = this.BeltLengthChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnMechatronicsChanged(BeltEventArgs e)
		{
			BeltEventHandler handler = this.MechatronicsChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// The section whose lengths currently fill comboBeltLen. UpdateKnownBeltLists compares
		/// against it to skip needless refills, and its ProdLine goes into the length and
		/// mechatronics events. It starts as an empty CrossSect, not null.
		/// </summary>
		private CrossSect CurrentKnownsect = new CrossSect();

		/// <summary>
		/// The designer leaves both combos hidden, so they are made visible here. Colors are
		/// applied after InitializeComponent because the child controls must already exist.
		/// </summary>
		public BeltSelection()
		{
			isInUpdate = false;
			driveMgr = null;
			isLoadingFromDrive = false;
			InitializeComponent();
			comboBeltWidth.Visible = true;
			comboBeltLen.Visible = true;

			FormTools.SetAllControlColors((Control)this, Program.ProgramSettings, true);
		}

		/// <summary>
		/// dm must not be null, since its width is read at once. Unless SetLoadingFromDrive(true)
		/// was called before, ClearControl then wipes the tree checks and resets the lists, so a
		/// stored selection survives only when loading.
		/// </summary>
		public void SetDriveMgr(DrivePropertyManager dm)
		{
			driveMgr = dm;
			comboBeltWidth.Text = driveMgr.KnownBeltWidth.Width.Value.ToString();
			if (!isLoadingFromDrive)
			{
				ClearControl();
			}
		}

		/// <summary>
		/// While loading, the length/width sync is rerun with false, so the stored values are
		/// applied and no BeltLengthChanged is raised.
		/// </summary>
		public void UpdateControl()
		{
			SetLanguage();
			if (isLoadingFromDrive)
			{
				comboBeltLen_SelectedIndexChanged(false);
			}
			checkHVAC.Visible = driveMgr.DriveProblem.ShowHVAC();
			// HVAC is offered only for an electric motor above this RPM, and only when neither the
			// sync nor the V service factor exceeds 1.2. For example, 1750 RPM with UsingSync and
			// SF 1.3 disables the box. Unchecking it also clears HVACApplication through
			// checkHVAC_CheckedChanged.
			if (driveMgr.DriveProblem.ShowHVAC() && driveMgr.IsElectricMotor && driveMgr.DriverRPM > 1724.9 && !((driveMgr.UsingSync && driveMgr.SB_SF.SF > 1.2) || (driveMgr.UsingV && driveMgr.VB_SF.SF > 1.2)))
			{
				checkHVAC.Enabled = true;
			}
			else
			{
				checkHVAC.Enabled = false;
				checkHVAC.Checked = false;
			}
			// Returns early when KnownXSect is the section already listed and the length list
			// holds more than the Unspecified entry.
			UpdateKnownBeltLists(driveMgr.KnownXSect);
		}

		/// <summary>
		/// The flags are cleared first so the refill below selects Unspecified instead of restoring
		/// a stored length. Passing null leaves only the Unspecified length entry, and the method
		/// ends by refreshing through UpdateControl.
		/// </summary>
		public void ClearControl()
		{
			isInUpdate = false;
			isLoadingFromDrive = false;
			ClearAllCheckedNodes(true);
			UpdateKnownBeltLists(null);
			UpdateKnownBeltState(false);
			UpdatePowerBandOKCheckbox();
			UpdateControl();
		}

		/// <summary>
		/// The checkSinglesOK caption follows canDoMechatronics, matching the caption
		/// UpdatePowerBandOKCheckbox sets.
		/// </summary>
		public void SetLanguage()
		{
			checkPwrBandOK.Text = SharedResources.PowerBand + " OK?";
			checkHVAC.Text = SharedResources.DriveInput_HVACButton;
			if (canDoMechatronics)
			{
				checkSinglesOK.Text = SharedResources.Mechatronics;
			}
			else
			{
				checkSinglesOK.Text = SharedResources.SingleBelts;
			}
			lblWidth.Text = SharedResources.DriveInput_label9;
			lblLength.Text = SharedResources.DriveInput_label8;
			tabDesiredBeltSimplified.Text = SharedResources.DesiredBeltLine;
		}

		/// <summary>
		/// Wired to Validated, so a typed or picked width is committed once the combo validates,
		/// and BeltLengthChanged is raised.
		/// </summary>
		private void comboBeltWidth_Leave(object sender, System.EventArgs e)
		{
			if (isInUpdate)
			{
				return;
			}
			comboBeltLen_SelectedIndexChanged(true);
		}

		/// <summary>
		/// Wired to SelectionChangeCommitted, so only user picks run the sync; SelectedIndex
		/// changes made in code do not re-enter here.
		/// </summary>
		private void comboBeltLen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (isInUpdate)
			{
				return;
			}
			comboBeltLen_SelectedIndexChanged(true);
		}

		/// <summary>
		/// Synchronises the width and length combos with the manager, and raises BeltLengthChanged
		/// only when bDoUpdate is true. Internal refreshes pass false.
		/// </summary>
		private void comboBeltLen_SelectedIndexChanged(bool bDoUpdate)
		{
			if (isInUpdate)
			{
				return;
			}
			BeltWidth beltWidth = (BeltWidth)comboBeltWidth.SelectedItem;
			// A width typed but not picked from the list is parsed as inches; for example, text
			// "1.5" becomes a BeltWidth of 1.5 in, which is stored in the manager.
			if (!isLoadingFromDrive)
			{
				if (comboBeltWidth.SelectedIndex < 0)
				{
					Length length3 = new Length(ConverterTools.ToDouble(comboBeltWidth.Text), LengthUnitType.inch);
					beltWidth = new BeltWidth(comboBeltWidth.Text, length3);
				}
				else
				{
					beltWidth = (BeltWidth)comboBeltWidth.SelectedItem;
				}
				this.driveMgr.KnownBeltWidth = beltWidth;
			}
			else
			{
				beltWidth = this.driveMgr.KnownBeltWidth;
			}
			// A width counts as known only when positive; the Unspecified entry, with its zero
			// width, leaves hasKnownBeltWidth false.
			if (beltWidth.Width.Value > 0.0)
			{
				this.driveMgr.hasKnownBeltWidth = true;
			}
			else
			{
				this.driveMgr.hasKnownBeltWidth = false;
			}
			// The width list is rebuilt on every call. Roller chain takes widths from the belt
			// data for KnownXSect and gets no Unspecified entry. Other belts get Unspecified at
			// index 0 plus the widths of the chosen length, and no widths at all while the length
			// is Unspecified.
			this.comboBeltWidth.Items.Clear();
            System.Collections.Generic.List<BeltWidth> list = null;
			if (this.driveMgr.RollerChain)
			{
				list = Program.BeltData.GetBeltWidths(this.driveMgr.KnownXSect, "");
			}
			else
			{
				this.comboBeltWidth.Items.Insert(0, new BeltWidth(SharedResources.Unspecified));
				BeltLen beltLen2 = null;
				if (this.comboBeltLen.SelectedIndex > 0)
				{
					beltLen2 = (this.comboBeltLen.Items[this.comboBeltLen.SelectedIndex] as BeltLen);
					if (beltLen2 != null)
					{
						list = beltLen2.WidthList;
					}
				}
			}
			if (Util.IsNotNull(list) && list.Count > 1)
			{
				list.Sort();
			}
			if (Util.IsNotNull(list))
			{
                foreach (BeltWidth current in list)
				{
					this.comboBeltWidth.Items.Add(current);
				}
			}
			// IndexOf must be above 0, so a match on the Unspecified slot falls through to the
			// later branches. For chain, a width under 1.0 is replaced by the first list width.
			// Otherwise a zero width shows Unspecified, and any other unlisted width, such as a
			// typed 1.5, stays as text with no selection.
			if (Util.IsNotNull(beltWidth))
			{
				if (this.comboBeltWidth.Items.IndexOf(beltWidth) > 0)
				{
					this.comboBeltWidth.SelectedIndex = this.comboBeltWidth.Items.IndexOf(beltWidth);
				}
				else if (this.driveMgr.RollerChain)
				{
					if (beltWidth.Width.Value < 1.0)
					{
						this.comboBeltWidth.SelectedIndex = 0;
						beltWidth = (BeltWidth)this.comboBeltWidth.SelectedItem;
					}
					else
					{
						this.comboBeltWidth.SelectedItem = beltWidth;
					}
				}
				else if (beltWidth.Width.Value <= 0.0 || this.comboBeltWidth.Text == "0")
				{
					this.comboBeltWidth.SelectedIndex = 0;
					this.comboBeltWidth.Text = SharedResources.Unspecified;
				}
				else
				{
					this.comboBeltWidth.SelectedIndex = -1;
					this.comboBeltWidth.Text = beltWidth.ToString();
				}
			}
			else
			{
				this.comboBeltWidth.SelectedIndex = 0;
			}
			// The chosen length, Unspecified included, is copied to the manager.
			if (this.comboBeltLen.SelectedIndex > -1)
			{
				this.driveMgr.KnownBeltLength = (BeltLen)this.comboBeltLen.SelectedItem;
			}
			// Written again because the roller-chain branch above may have swapped in the first
			// list width.
			if (!this.isLoadingFromDrive)
			{
				this.driveMgr.KnownBeltWidth = beltWidth;
			}
			// A belt is known when a real length (index above 0) is chosen on a known drive, or
			// always for roller chain; both flags follow together.
			if ((this.isKnownDrive && this.comboBeltLen.SelectedIndex > 0) || this.driveMgr.RollerChain)
			{
				this.driveMgr.KnownBelt = true;
				this.driveMgr.hasKnownBeltLength = true;
			}
			else
			{
				this.driveMgr.KnownBelt = false;
				this.driveMgr.hasKnownBeltLength = false;
			}
			this.UpdateKnownBeltState(this.isKnownDrive);
			if (bDoUpdate)
			{
				BeltEventArgs e = new BeltEventArgs(this.isKnownDrive, true, this.CurrentKnownsect.ProdLine);
				this.OnBeltLengthChanged(e);
			}
		}

		/// <summary>
		/// A section node is tagged with a CrossSect and a product-line node with a ProductLine, so
		/// for a section the product line is taken from its parent. Root nodes have no tag and no
		/// parent and are ignored.
		/// </summary>
		private void treeProdLines_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (Util.IsNull(driveMgr) || Util.IsNull(sender))
			{
				return;
			}
			TriStateTreeView triStateTreeView = sender as TriStateTreeView;
			triStateTreeView.GetChecked(e.Node);
			ProductLine knownPL = e.Node.Tag as ProductLine;
			if (Util.IsNull(knownPL))
			{
				if (Util.IsNull(e.Node.Parent))
				{
					return;
				}
				knownPL = (e.Node.Parent.Tag as ProductLine);
			}
			SetKnownBeltline(knownPL);
		}

		/// <summary>
		/// Notifications for CNBelt are suspended across the whole update and resumed only after
		/// BeltLineChanged is raised. KnownXSect is reset before FillDriveManager, so a stale
		/// section is not kept when no single section is checked. Pulley catalog numbers are zeroed
		/// because the belt line has changed.
		/// </summary>
		private void SetKnownBeltline(ProductLine pl)
		{
			driveMgr.SuspendChangeNotifications(DriveChangeCaller.CNBelt);
			driveMgr.KnownXSect = new CrossSect();
			isKnownDrive = FillDriveManager(GetCheckedNodeCount());
			driveMgr.iDrPulleyCatNumber = 0;
			driveMgr.iDnPulleyCatNumber = 0;
			if (isKnownDrive)
			{
				UpdateKnownBeltLists(driveMgr.KnownXSect);
				if (driveMgr.RollerChain)
				{
					driveMgr.KnownBelt = true;
				}
				// Stored length and width descriptions are reselected only when non-empty.
				if (driveMgr.KnownBeltLength.Description.Length > 0)
				{
					FormTools.SetSelectedComboItem(comboBeltLen, driveMgr.KnownBeltLength.Description);
				}
				if (driveMgr.KnownBeltWidth.Description.Length > 0)
				{
					FormTools.SetSelectedComboItem(comboBeltWidth, driveMgr.KnownBeltWidth.Description);
				}
			}
			else
			{
				driveMgr.KnownBelt = false;
			}
			UpdateKnownBeltState(isKnownDrive);
			UpdatePowerBandOKCheckbox();
			// Setting Checked fires the CheckedChanged handlers, which write the same manager
			// values back; in mechatronics mode no event follows, because the value is unchanged.
			checkPwrBandOK.Checked = driveMgr.ConsiderPwrBand;
			checkHVAC.Checked = driveMgr.HVACApplication;
			if (canDoMechatronics)
			{
				checkSinglesOK.Checked = driveMgr.UseMechatronics;
			}
			else
			{
				checkSinglesOK.Checked = driveMgr.ConsiderSingles;
			}
			BeltEventArgs e = new BeltEventArgs(isKnownDrive, true, pl);
			OnBeltLineChanged(e);
			driveMgr.ResumeChangeNotifications(DriveChangeCaller.CNBelt);
		}

		/// <summary>
		/// Changes made in code arrive with TreeViewAction.Unknown and are ignored. That keeps the
		/// SetChecked calls below and in the clearing helpers from re-entering this handler.
		/// </summary>
		private void treeProdLines_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (Util.IsNull(driveMgr) || Util.IsNull(sender))
			{
				return;
			}

			bool bChecked = (this.treeProdLines.GetChecked(e.Node) == TriStateTreeView.CheckState.Checked);
			if (this.isLoadingFromDrive || e.Action == TreeViewAction.Unknown)
			{
				return;
			}

			ProductLine knownPL = e.Node.Tag as ProductLine;
			if (Util.IsNull(knownPL) && Util.IsNotNull(e.Node.Parent))
			{
				knownPL = (e.Node.Parent.Tag as ProductLine);
			}
			if (e.Node.Tag is CrossSect && Util.IsNotNull(knownPL))
			{
				if (bChecked)
				{
					// A section's grandparent is its root. Checking a section under the
					// roller-chain or tension-only root resets every root; otherwise only roots
					// whose last section sits under those two roots are reset. The node is then
					// checked again, since the reset may have changed it.
					if (e.Node.Parent.Parent.Name == "rcRoot" || e.Node.Parent.Parent.Name == "toRoot")
					{
						this.ClearAllCheckedNodes(true);
					}
					else
					{
						this.ClearAllCheckedNodes(false);
					}
					this.treeProdLines.SetChecked(e.Node, TriStateTreeView.CheckState.Checked);
				}
			}
			else if (bChecked)
			{
				// Checking a product line or a root resets the tension-only and roller-chain
				// roots.
				this.ClearAllTensionOnlyNodes();
			}
			// A click on a box does not select its node under Mono, so the checked sections reach
			// the drive here as they do on selection (a root's sections too, with no product line).
			SetKnownBeltline(knownPL);
		}

		/// <summary>
		/// Decides whether checkSinglesOK means mechatronics or singles, and whether both option
		/// boxes show. With a known drive, the named V product-line and section-name check forces
		/// ConsiderSingles and hides both boxes; a V section with both power bands and singles
		/// shows them. Without a known drive, mechatronics needs the user flag, at least one
		/// desired section, and every section non-V and capable. For example, a V section with both
		/// options plus a capable sync section gives no mechatronics, with both boxes shown.
		/// </summary>
		private void UpdatePowerBandOKCheckbox()
		{
			canDoMechatronics = false;
            hasbothSinglesAndPBs = false;
			if (isKnownDrive)
			{
				if (driveMgr.KnownXSect.ProdLine.Type == BeltType.V)
				{
					if (driveMgr.KnownPL.Contains("Hi-Power II") && driveMgr.KnownXSect.Name.Contains("A"))
					{
                        driveMgr.ConsiderSingles = true;
                        hasbothSinglesAndPBs = false;
					}
                    else if (driveMgr.KnownXSect.HasPowerBands && driveMgr.KnownXSect.HasSingles)
					{
                        hasbothSinglesAndPBs = true;
					}
				}
				else if (driveMgr.KnownXSect.XSCandDoMechatronics && Program.ProgramSettings.CheckUserLevel(UserFlags.RptPrivate))
				{
					canDoMechatronics = true;
				}
			}
			else
			{
				canDoMechatronics = Program.ProgramSettings.CheckUserLevel(UserFlags.RptPrivate) && driveMgr.DesiredCrossSections.Count > 0;
				foreach (CrossSect current in driveMgr.DesiredCrossSections)
				{
					if (current.ProdLine.Type == BeltType.V)
					{
						canDoMechatronics = false;
                        if (current.HasPowerBands && current.HasSingles)
                        {
                            hasbothSinglesAndPBs = true;
                        }
					}
					else if (!current.XSCandDoMechatronics)
					{
						canDoMechatronics = false;
					}
				}
			}
			// Mechatronics mode hides the power-band box and clears both consider flags; otherwise
			// mechatronics is switched off in the manager.
			if (canDoMechatronics)
			{
				checkSinglesOK.Text = SharedResources.Mechatronics;
				checkPwrBandOK.Visible = false;
				checkSinglesOK.Visible = true;
				driveMgr.ConsiderPwrBand = false;
				driveMgr.ConsiderSingles = false;
			}
			else
			{
				driveMgr.UseMechatronics = false;
				checkSinglesOK.Text = SharedResources.SingleBelts;
                checkPwrBandOK.Visible = hasbothSinglesAndPBs;
                checkSinglesOK.Visible = hasbothSinglesAndPBs;
			}
		}

		/// <summary>
		/// Index 0 of the length list is always Unspecified with length 0.0. The result of
		/// GetBeltLengths is not used; sect.LengthList is read right after it and sorted only when
		/// it holds more than one entry.
		/// </summary>
		public void UpdateKnownBeltLists(CrossSect sect)
		{
			if (Util.IsNotNull(sect) && Util.IsNotNull(CurrentKnownsect) && sect == CurrentKnownsect && this.comboBeltLen.Items.Count > 1)
			{
				return;
			}
			this.isInUpdate = true;
			this.comboBeltLen.Items.Clear();
			this.comboBeltLen.Items.Add(new BeltLen(SharedResources.Unspecified, 0.0));
			if (Util.IsNotNull(sect))
			{
				this.CurrentKnownsect = sect;
				this.comboBeltLen.SuspendLayout();
				Program.BeltData.GetBeltLengths(sect);
				if (Util.IsNotNull(sect.LengthList) && sect.LengthList.Count > 1)
				{
					sect.LengthList.Sort();
				}
                foreach (BeltLen current in sect.LengthList)
				{
					this.comboBeltLen.Items.Add(current);
				}
				this.driveMgr.KnownBeltPitch = sect.Pitch;
				// Loading restores the manager's stored length; otherwise Unspecified is selected.
				if (this.isLoadingFromDrive)
				{
					this.comboBeltLen.SelectedItem = this.driveMgr.KnownBeltLength;
				}
				else
				{
					this.comboBeltLen.SelectedIndex = 0;
				}
			}
			else
			{
				this.comboBeltLen.SelectedIndex = 0;
			}
			// isInUpdate is cleared before the sync call so the sync actually runs. It is called
			// with false, so refilling the list raises no event.
			this.isInUpdate = false;
			this.comboBeltLen_SelectedIndexChanged(false);
			this.comboBeltLen.ResumeLayout(true);
		}

		/// <summary>
		/// Walks the tree as root, then product line, then section, rebuilding DesiredCrossSections
		/// from the checked sections. Once the roller-chain root is reached, its first checked
		/// section becomes KnownXSect and the walk stops. With count == 1 the first checked section
		/// becomes KnownXSect and true is returned. With two checked V sections, both are listed
		/// and false is returned.
		/// </summary>
		private bool FillDriveManager(int count)
		{
			driveMgr.DesiredCrossSections.Clear();
			bool bFoundRC = false;
			driveMgr.RollerChain = false;
			CrossSect crossSect = null;
			foreach (TreeNode item in this.treeProdLines.Nodes)
			{
				if (item.Name == "rcRoot")
				{
					bFoundRC = true;
				}
				TreeNodeCollection nodes = item.Nodes;
				foreach (TreeNode item2 in nodes)
				{
					TreeNodeCollection nodes2 = item2.Nodes;
					foreach (TreeNode tn in nodes2)
					{
						if ((this.treeProdLines.GetChecked(tn) == TriStateTreeView.CheckState.Checked))
						{
							driveMgr.DesiredCrossSections.Add((CrossSect)tn.Tag);
							if (bFoundRC)
							{
								driveMgr.RollerChain = true;
								driveMgr.KnownXSect = (CrossSect)tn.Tag;
								break;
							}
							if (count == 1)
							{
								driveMgr.KnownXSect = (CrossSect)tn.Tag;
								return true;
							}
						}
					}
					if (driveMgr.RollerChain)
					{
						break;
					}
				}
				if (driveMgr.RollerChain)
				{
					break;
				}
			}
			// For roller chain, every section in the tree flagged as a roller-chain replacement is
			// added as a desired section, and the motor standard is reset to Unknown.
			if (driveMgr.RollerChain)
			{
				foreach (TreeNode item3 in this.treeProdLines.Nodes)
				{
					foreach (TreeNode item4 in item3.Nodes)
					{
						foreach (TreeNode item5 in item4.Nodes)
						{
							crossSect = (CrossSect)item5.Tag;
							if (crossSect.IsRollerChainReplacement)
							{
								driveMgr.DesiredCrossSections.Add(crossSect);
							}
						}
						driveMgr.MotorStandards = ElectricMotorStandardType.Unknown;
					}
				}
				return true;
			}
			return false;
		}

		public void SetLoadingFromDrive(bool isloadingfromdrive)
		{
			this.isLoadingFromDrive = isloadingfromdrive;
		}

		/// <summary>
		/// Keeps the tree's current selection mode.
		/// </summary>
		public void PopulateBeltLines(bool sbelt, bool vbelt, bool tensiononly, bool chain)
		{
			PopulateBeltLines(sbelt, vbelt, tensiononly, chain, treeProdLines.SelectionMode);
		}

		/// <summary>
		/// Builds four roots in fixed order: sync, V, tension-only, roller chain. A product line is
		/// shown if it is roller chain, if the user has any of the three access flags, or if it has
		/// a production section. Its root follows from the type and the four switches, and lines
		/// that match no enabled switch are skipped.
		/// </summary>
		public void PopulateBeltLines(bool sbelt, bool vbelt, bool tensiononly, bool chain, System.Windows.Forms.SelectionMode mode)
		{
			TreeNode treeNode = null;
			this.treeProdLines.SuspendLayout();
			this.treeProdLines.Nodes.Clear();
			TreeNode treeNode2 = null;
			TreeNode treeNode3 = null;
			treeProdLines.SelectionMode = mode;
			TreeNode treeNode4 = treeProdLines.AddNode(SharedResources.BeltLine_Synchronous, null, TriStateTreeView.CheckState.Unchecked);
			treeNode4.Name = "syncRoot";
			TreeNode treeNode5 = treeProdLines.AddNode(SharedResources.BeltLine_V, null, TriStateTreeView.CheckState.Unchecked);
			treeNode5.Name = "vRoot";
			TreeNode treeNode6 = treeProdLines.AddNode(SharedResources.DriveInput_TensionOnly, null, TriStateTreeView.CheckState.Unchecked);
			treeNode6.Name = "toRoot";
			TreeNode treeNode7 = treeProdLines.AddNode(SharedResources.DriveInput_ReplaceRollerChain, null, TriStateTreeView.CheckState.Unchecked);
			treeNode7.Name = "rcRoot";
			foreach (ProductLine current in Program.BeltData.PLList)
			{
				if (current.Type == BeltType.RollerChain || Program.ProgramSettings.CheckUserLevel(UserFlags.FSAccess | UserFlags.RptPrivate | UserFlags.Admin) || IsPLProduction(current))
				{
					bool bTobelt = false;
					if (current.Type == BeltType.RollerChain & chain)
					{
						treeNode = treeNode7;
					}
					else if ((current.IsPLTensionOnly() || current.IsNotProduction()) & tensiononly)
					{
						bTobelt = true;
					}
					else if (current.Type == BeltType.Sync & sbelt)
					{
						treeNode = treeNode4;
					}
					else
					{
						if (!(current.Type == BeltType.V & vbelt))
						{
							continue;
						}
						treeNode = treeNode5;
					}
					treeNode2 = null;
					treeNode3 = null;
					// Tension-only or non-production lines go under the tension-only root. When
					// the line is also a sync or V line, and not just tension-only, it is repeated
					// there as a grayed node.
					if (bTobelt)
					{
						treeNode = treeNode6;
						treeNode3 = this.treeProdLines.AddNode(current.Name, treeNode, TriStateTreeView.CheckState.Unchecked);
						treeNode3.Name = treeNode3.Text;
						treeNode3.Tag = current;
						if (current.Type == BeltType.Sync & sbelt)
						{
							treeNode = treeNode4;
						}
						else if (current.Type == BeltType.V & vbelt)
						{
							treeNode = treeNode5;
						}
						if (treeNode != treeNode6 && current.IsPLNotJustTensionOnly())
						{
							treeNode2 = this.treeProdLines.AddNode(current.Name, treeNode, TriStateTreeView.CheckState.Grayed);
						}
					}
					else if (treeNode == treeNode6 || treeNode == treeNode7 || mode == System.Windows.Forms.SelectionMode.One)
					{
						treeNode2 = this.treeProdLines.AddNode(current.Name, treeNode, TriStateTreeView.CheckState.Unchecked);
					}
					else
					{
						treeNode2 = this.treeProdLines.AddNode(current.Name, treeNode, TriStateTreeView.CheckState.Grayed);
						if (current.IsPreferred())
						{
							this.treeProdLines.SetBold(treeNode2);
						}
					}
					if (Util.IsNotNull(treeNode2))
					{
						treeNode2.Name = treeNode2.Text;
						treeNode2.Tag = current;
					}
					// Sections are added only when the AllowBeltSectionSelect setting is on. Users
					// lacking all three access flags do not see PA-only sections.
					if (Program.ProgramSettings.AllowBeltSectionSelect)
					{
						if (Util.IsNotNull(treeNode2))
						{
							PopulateSectionNodes(treeNode, treeNode2, !Program.ProgramSettings.CheckUserLevel(UserFlags.FSAccess | UserFlags.RptPrivate | UserFlags.Admin));
						}
						if (Util.IsNotNull(treeNode3))
						{
							PopulateSectionNodes(treeNode6, treeNode3, !Program.ProgramSettings.CheckUserLevel(UserFlags.FSAccess | UserFlags.RptPrivate | UserFlags.Admin));
						}
					}
				}
			}
			// Roots left without product lines are removed.
			if (treeNode4.GetNodeCount(false) == 0)
			{
				this.treeProdLines.Nodes.Remove(treeNode4);
			}
			if (treeNode5.GetNodeCount(false) == 0)
			{
				this.treeProdLines.Nodes.Remove(treeNode5);
			}
			if (treeNode7.GetNodeCount(false) == 0)
			{
				this.treeProdLines.Nodes.Remove(treeNode7);
			}
			if (treeNode6.GetNodeCount(false) == 0)
			{
				this.treeProdLines.Nodes.Remove(treeNode6);
			}
			// Restores checks from the manager: each section is grayed, then checked when it
			// equals the roller-chain KnownXSect (with its branch expanded) or any desired
			// section. The steps after mirror SetKnownBeltline, but raise no event and leave
			// pulley numbers untouched.
			if (Util.IsNotNull(driveMgr))
			{
				foreach (TreeNode item in this.treeProdLines.Nodes)
				{
					TreeNodeCollection nodes = item.Nodes;
					foreach (TreeNode item2 in nodes)
					{
						TreeNodeCollection nodes2 = item2.Nodes;
						foreach (TreeNode tn in nodes2)
						{
							if (tn.Tag is CrossSect)
							{
								treeProdLines.SetChecked(tn, TriStateTreeView.CheckState.Grayed);
								if (driveMgr.RollerChain)
								{
									if (driveMgr.KnownXSect.Equals((CrossSect)tn.Tag))
									{
										treeProdLines.SetChecked(tn, TriStateTreeView.CheckState.Checked);
										item.Expand();
										item2.ExpandAll();
									}
								}
								else
								{
									foreach (CrossSect current2 in driveMgr.DesiredCrossSections)
									{
										if (current2.Equals((CrossSect)tn.Tag))
										{
											treeProdLines.SetChecked(tn, TriStateTreeView.CheckState.Checked);
										}
									}
								}
							}
						}
					}
				}
				this.isKnownDrive = this.FillDriveManager(this.GetCheckedNodeCount());
				if (this.isKnownDrive)
				{
					this.UpdateKnownBeltLists(this.driveMgr.KnownXSect);
					if (driveMgr.RollerChain)
					{
						driveMgr.KnownBelt = true;
					}
					if (driveMgr.KnownBeltLength.Description.Length > 0)
					{
						FormTools.SetSelectedComboItem(comboBeltLen, driveMgr.KnownBeltLength.Description);
					}
					if (driveMgr.KnownBeltWidth.Description.Length > 0)
					{
						FormTools.SetSelectedComboItem(comboBeltWidth, driveMgr.KnownBeltWidth.Description);
					}
				}
				else
				{
					this.driveMgr.KnownBelt = false;
				}
				this.UpdateKnownBeltState(this.isKnownDrive);
				this.UpdatePowerBandOKCheckbox();
				this.checkPwrBandOK.Checked = this.driveMgr.ConsiderPwrBand;
				this.checkHVAC.Checked = this.driveMgr.HVACApplication;
				if (this.canDoMechatronics)
				{
					this.checkSinglesOK.Checked = this.driveMgr.UseMechatronics;
				}
				else
				{
					this.checkSinglesOK.Checked = this.driveMgr.ConsiderSingles;
				}
			}
			this.treeProdLines.ResumeLayout(true);
		}

		/// <summary>
		/// Under the roller-chain root only chain lines' sections are added; under the tension-only
		/// root, non-production or tension-only sections; under the others, production sections.
		/// Each section node starts Grayed and is tagged with its CrossSect.
		/// </summary>
		private void PopulateSectionNodes(TreeNode parent, TreeNode PLNode, bool productionOnly)
		{
			ProductLine productLine = PLNode.Tag as ProductLine;
			foreach (CrossSect current in productLine.XSectList)
			{
				if (!(current.IsPAOnly & productionOnly))
				{
					TreeNode treeNode;
					if (parent.Name == "rcRoot" && productLine.Type == BeltType.RollerChain)
					{
						treeNode = this.treeProdLines.AddNode(current.Name, PLNode, TriStateTreeView.CheckState.Grayed);
					}
					else if ((!current.IsProduction || current.IsTensionOnly) && parent.Name == "toRoot")
					{
						treeNode = this.treeProdLines.AddNode(current.Name, PLNode, TriStateTreeView.CheckState.Grayed);
					}
					else if (current.IsProduction && parent.Name != "toRoot" && parent.Name != "rcRoot")
					{
						treeNode = this.treeProdLines.AddNode(current.Name, PLNode, TriStateTreeView.CheckState.Grayed);
					}
					else
					{
						continue;
					}
					treeNode.Name = treeNode.Text;
					treeNode.Tag = current;
				}
			}
		}

		/// <summary>
		/// True when at least one section is production; a line with no sections gives false.
		/// </summary>
		private bool IsPLProduction(ProductLine pl)
		{
			foreach (CrossSect current in pl.XSectList)
			{
				if (current.IsProduction)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For each root, the flag ends as the test for the last section visited, so a root is
		/// reset when that section sits under the roller-chain or tension-only root, or when
		/// ClearAll is set. A root with no sections is always reset. Resetting sets the root to
		/// Grayed.
		/// </summary>
		public void ClearAllCheckedNodes(bool ClearAll)
		{
			bool flag;
			foreach (TreeNode item in this.treeProdLines.Nodes)
			{
				flag = true;
				TreeNodeCollection nodes = item.Nodes;
				foreach (TreeNode item2 in nodes)
				{
					TreeNodeCollection nodes2 = item2.Nodes;
					foreach (TreeNode treeNode in nodes2)
					{
						flag = false;
						if (treeNode.Tag is CrossSect)
						{
							if ((treeNode.Parent.Parent.Name == "rcRoot" || treeNode.Parent.Parent.Name == "toRoot") || ClearAll)
							{
								flag = true;
							}
						}
					}
				}
				if (flag)
				{
					treeProdLines.SetChecked(item, TriStateTreeView.CheckState.Grayed);
				}
			}
		}

		/// <summary>
		/// A section's grandparent is the root itself, so only the tension-only and roller-chain
		/// roots are grayed, once for each section they hold.
		/// </summary>
		public void ClearAllTensionOnlyNodes()
		{
			foreach (TreeNode item in this.treeProdLines.Nodes)
			{
				TreeNodeCollection nodes = item.Nodes;
				foreach (TreeNode item2 in nodes)
				{
					TreeNodeCollection nodes2 = item2.Nodes;
					foreach (TreeNode treeNode in nodes2)
					{
						if (treeNode.Tag is CrossSect && (treeNode.Parent.Parent.Name == "rcRoot" || treeNode.Parent.Parent.Name == "toRoot"))
						{
							treeProdLines.SetChecked(item, TriStateTreeView.CheckState.Grayed);
						}
					}
				}
			}
		}

		/// <summary>
		/// The length combo is enabled only for a known, non-chain belt, and it flashes while
		/// Unspecified is selected. The width combo needs a real length or roller chain. While
		/// enabled, the width combo stays editable, so a free width can be typed, with append-style
		/// autocomplete for V and chain; when disabled it becomes a fixed list.
		/// </summary>
		public void UpdateKnownBeltState(bool knownBelt)
		{
			this.lblLength.Enabled = knownBelt;
			this.lblWidth.Enabled = knownBelt;
			this.comboBeltLen.Enabled = (knownBelt && !this.driveMgr.RollerChain);
			if (this.lblLength.Enabled)
			{
				this.comboBeltLen.BackColor = System.Drawing.Color.White;
				if (this.comboBeltLen.SelectedIndex == 0)
				{
					this.timer1.Enabled = true;
				}
			}
			if (Util.IsNotNull(this.driveMgr))
			{
				FormTools.SetSelectedComboItem(this.comboBeltLen, this.driveMgr.KnownBeltLength.Description);
				this.comboBeltWidth.Enabled = (knownBelt && (this.comboBeltLen.SelectedIndex > 0 || this.driveMgr.RollerChain));
				FormTools.SetSelectedComboItem(this.comboBeltWidth, this.driveMgr.KnownBeltWidth.Description);
			}
			else
			{
				if (!this.comboBeltLen.Enabled && this.comboBeltLen.Items.Count > 0)
				{
					this.comboBeltLen.SelectedIndex = 0;
				}
				this.comboBeltWidth.Enabled = (knownBelt && this.comboBeltLen.SelectedIndex > 0);
				if (!this.comboBeltWidth.Enabled && this.comboBeltWidth.Items.Count > 0)
				{
					this.comboBeltWidth.SelectedIndex = 0;
				}
			}
			if (comboBeltWidth.Enabled)
			{
				this.comboBeltWidth.BackColor = System.Drawing.Color.White;
				if (this.comboBeltWidth.SelectedIndex == 0)
				{
					this.timer1.Enabled = true;
				}
				if (driveMgr.KnownBeltCategory == BeltType.V || driveMgr.KnownBeltCategory == BeltType.RollerChain)
				{
					this.comboBeltWidth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
					this.comboBeltWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
					return;
				}
				this.comboBeltWidth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
				this.comboBeltWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
				return;
			}
			else
			{
				this.comboBeltWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>
		/// Counts only checked nodes at section depth, so checked roots or product lines never
		/// count.
		/// </summary>
		private int GetCheckedNodeCount()
		{
			int num = 0;
			foreach (TreeNode item in this.treeProdLines.Nodes)
			{
				TreeNodeCollection nodes = item.Nodes;
				foreach (TreeNode item2 in nodes)
				{
					TreeNodeCollection nodes2 = item2.Nodes;
					foreach (TreeNode tn in nodes2)
					{
						if (treeProdLines.GetChecked(tn) == TriStateTreeView.CheckState.Checked)
						{
							num++;
						}
					}
				}
			}
			return num;
		}

		/// <summary>
		/// In mechatronics mode the manager is updated and MechatronicsChanged raised only on a
		/// real change, so a value set in code that equals the manager raises nothing. Otherwise
		/// only ConsiderSingles is written, with no event.
		/// </summary>
		private void checkSinglesOK_CheckedChanged(object sender, System.EventArgs e)
		{
			if (canDoMechatronics)
			{
				if (driveMgr.UseMechatronics != checkSinglesOK.Checked)
				{
					driveMgr.UseMechatronics = checkSinglesOK.Checked;
					BeltEventArgs e2 = new BeltEventArgs(isKnownDrive, true, CurrentKnownsect.ProdLine);
					OnMechatronicsChanged(e2);
				}
				return;
			}
			driveMgr.ConsiderSingles = checkSinglesOK.Checked;
		}

		private void checkPwrBandOK_CheckedChanged(object sender, System.EventArgs e)
		{
			driveMgr.ConsiderPwrBand = checkPwrBandOK.Checked;
		}

		private void checkHVAC_CheckedChanged(object sender, System.EventArgs e)
		{
			driveMgr.HVACApplication = checkHVAC.Checked;
		}

		/// <summary>
		/// Toggles the pending combo between white and LightBlue for four ticks: two blinks over
		/// 1.6 s at 400 ms. The fifth tick restores white and stops the timer. The length combo
		/// flashes while width is disabled; otherwise the enabled width combo does.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (tickCount < 4)
			{
				if (comboBeltLen.Enabled && !comboBeltWidth.Enabled)
				{
					if (comboBeltLen.BackColor == System.Drawing.Color.White)
					{
						comboBeltLen.BackColor = System.Drawing.Color.LightBlue;
					}
					else
					{
						comboBeltLen.BackColor = System.Drawing.Color.White;
					}
				}
				else if (comboBeltWidth.Enabled)
				{
					if (comboBeltWidth.BackColor == System.Drawing.Color.White)
					{
						comboBeltWidth.BackColor = System.Drawing.Color.LightBlue;
					}
					else
					{
						comboBeltWidth.BackColor = System.Drawing.Color.White;
					}
				}
				tickCount++;
			}
			else
			{
				if (comboBeltLen.Enabled && !comboBeltWidth.Enabled)
				{
					comboBeltLen.BackColor = System.Drawing.Color.White;
				}
				else if (comboBeltWidth.Enabled)
				{
					comboBeltWidth.BackColor = System.Drawing.Color.White;
				}
				timer1.Enabled = false;
				tickCount = 0;
			}
		}

		/// <summary>
		/// components owns timer1, so disposing it also stops and releases the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both combos start hidden and disabled, and the tree starts in single-selection mode. The
		/// width combo reacts on Validated, the length combo on SelectionChangeCommitted, and the
		/// tree on AfterCheck and AfterSelect.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabDesiredBeltSimplified = new System.Windows.Forms.GroupBox();
			this.checkHVAC = new System.Windows.Forms.CheckBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.checkSinglesOK = new System.Windows.Forms.CheckBox();
			this.comboBeltWidth = new Midelor.Controls.baseCombo();
			this.checkPwrBandOK = new System.Windows.Forms.CheckBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.comboBeltLen = new Midelor.Controls.baseCombo();
			this.treeProdLines = new Midelor.Controls.TriStateTreeView();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabDesiredBeltSimplified.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabDesiredBeltSimplified
			// 
			this.tabDesiredBeltSimplified.BackColor = System.Drawing.Color.Transparent;
			this.tabDesiredBeltSimplified.Controls.Add(this.checkHVAC);
			this.tabDesiredBeltSimplified.Controls.Add(this.lblWidth);
			this.tabDesiredBeltSimplified.Controls.Add(this.checkSinglesOK);
			this.tabDesiredBeltSimplified.Controls.Add(this.comboBeltWidth);
			this.tabDesiredBeltSimplified.Controls.Add(this.checkPwrBandOK);
			this.tabDesiredBeltSimplified.Controls.Add(this.lblLength);
			this.tabDesiredBeltSimplified.Controls.Add(this.comboBeltLen);
			this.tabDesiredBeltSimplified.Controls.Add(this.treeProdLines);
			this.tabDesiredBeltSimplified.Location = new System.Drawing.Point(0, 0);
			this.tabDesiredBeltSimplified.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabDesiredBeltSimplified.Name = "tabDesiredBeltSimplified";
			this.tabDesiredBeltSimplified.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabDesiredBeltSimplified.Size = new System.Drawing.Size(315, 342);
			this.tabDesiredBeltSimplified.TabIndex = 0;
			this.tabDesiredBeltSimplified.TabStop = false;
			this.tabDesiredBeltSimplified.Text = "Desired Belt Line";
			// 
			// checkHVAC
			// 
			this.checkHVAC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkHVAC.Location = new System.Drawing.Point(8, 316);
			this.checkHVAC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.checkHVAC.Name = "checkHVAC";
			this.checkHVAC.Size = new System.Drawing.Size(295, 22);
			this.checkHVAC.TabIndex = 7;
			this.checkHVAC.TabStop = false;
			this.checkHVAC.Text = "HVAC-R Application";
			this.checkHVAC.CheckedChanged += new System.EventHandler(this.checkHVAC_CheckedChanged);
			// 
			// lblWidth
			// 
			this.lblWidth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWidth.Location = new System.Drawing.Point(8, 250);
			this.lblWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(84, 23);
			this.lblWidth.TabIndex = 3;
			this.lblWidth.Text = "Width";
			// 
			// checkSinglesOK
			// 
			this.checkSinglesOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkSinglesOK.Location = new System.Drawing.Point(8, 277);
			this.checkSinglesOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.checkSinglesOK.Name = "checkSinglesOK";
			this.checkSinglesOK.Size = new System.Drawing.Size(295, 22);
			this.checkSinglesOK.TabIndex = 4;
			this.checkSinglesOK.TabStop = false;
			this.checkSinglesOK.Text = "Single Belts OK?";
			this.checkSinglesOK.CheckedChanged += new System.EventHandler(this.checkSinglesOK_CheckedChanged);
			// 
			// comboBeltWidth
			// 
			this.comboBeltWidth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBeltWidth.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBeltWidth.BackColor = System.Drawing.Color.White;
			this.comboBeltWidth.Enabled = false;
			this.comboBeltWidth.ForeColor = System.Drawing.Color.Black;
			this.comboBeltWidth.FormattingEnabled = true;
			this.comboBeltWidth.Location = new System.Drawing.Point(100, 246);
			this.comboBeltWidth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBeltWidth.Name = "comboBeltWidth";
			this.comboBeltWidth.Size = new System.Drawing.Size(205, 24);
			this.comboBeltWidth.TabIndex = 1;
			this.comboBeltWidth.TabStop = false;
			this.comboBeltWidth.Visible = false;
			this.comboBeltWidth.Validated += new System.EventHandler(this.comboBeltWidth_Leave);
			// 
			// checkPwrBandOK
			// 
			this.checkPwrBandOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkPwrBandOK.Location = new System.Drawing.Point(8, 297);
			this.checkPwrBandOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.checkPwrBandOK.Name = "checkPwrBandOK";
			this.checkPwrBandOK.Size = new System.Drawing.Size(295, 22);
			this.checkPwrBandOK.TabIndex = 5;
			this.checkPwrBandOK.TabStop = false;
			this.checkPwrBandOK.Text = "PowerBand OK?";
			this.checkPwrBandOK.CheckedChanged += new System.EventHandler(this.checkPwrBandOK_CheckedChanged);
			// 
			// lblLength
			// 
			this.lblLength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLength.Location = new System.Drawing.Point(8, 220);
			this.lblLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(84, 23);
			this.lblLength.TabIndex = 2;
			this.lblLength.Text = "Length";
			// 
			// comboBeltLen
			// 
			this.comboBeltLen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.comboBeltLen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBeltLen.BackColor = System.Drawing.Color.White;
			this.comboBeltLen.Enabled = false;
			this.comboBeltLen.ForeColor = System.Drawing.Color.Black;
			this.comboBeltLen.FormattingEnabled = true;
			this.comboBeltLen.Location = new System.Drawing.Point(100, 217);
			this.comboBeltLen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBeltLen.Name = "comboBeltLen";
			this.comboBeltLen.Size = new System.Drawing.Size(205, 24);
			this.comboBeltLen.TabIndex = 0;
			this.comboBeltLen.TabStop = false;
			this.comboBeltLen.Visible = false;
			this.comboBeltLen.SelectionChangeCommitted += new System.EventHandler(this.comboBeltLen_SelectedIndexChanged);
			// 
			// treeProdLines
			// 
			this.treeProdLines.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeProdLines.Location = new System.Drawing.Point(8, 18);
			this.treeProdLines.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.treeProdLines.Name = "treeProdLines";
			this.treeProdLines.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.treeProdLines.Size = new System.Drawing.Size(297, 195);
			this.treeProdLines.TabIndex = 6;
			this.treeProdLines.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeProdLines_AfterCheck);
			this.treeProdLines.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProdLines_AfterSelect);
			// 
			// timer1
			// 
			this.timer1.Interval = 400;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// BeltSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tabDesiredBeltSimplified);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "BeltSelection";
			this.Size = new System.Drawing.Size(315, 346);
			this.tabDesiredBeltSimplified.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
