/*
 * Shows a survey in a dialog centred on its owner and titled with the survey's name. A full-size
 * property grid without a toolbar lists the survey object's properties for viewing and editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Midelor.DF;
using Midelor.Shared;

namespace Midelor.DFUI
{
    /// <summary>
    /// Survey properties (name, contacts, options) in a property grid.
    /// </summary>
    public class SurveyInfo : Form
    {
        public SurveyInfo(Survey survey)
        {
            Text = survey.Name;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 360);
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.ToolbarVisible = false;
            grid.SelectedObject = survey;
            Controls.Add(grid);
        }
    }
}
