/*
 * Shows a small modal wait window whose OnShown override reloads the IDimableForm held in
 * BaseForm. It dims that form, calls LoadXML, undims it even if loading throws, and then closes
 * itself. BaseForm must be set before ShowDialog; when it is not set, the window just closes.
 */
using System;
using System.Windows.Forms;
using ElroLio.Toolbox.Components.Interfaces;

namespace ElroLio.Toolbox.Components.BuiltIn.Forms
{
    /// <summary>
    /// Modal "Updating" window: dims the base form, reloads its catalogue entries and closes.
    /// </summary>
    public class Updating : Form
    {
        public Updating()
        {
            Text = "Updating";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(260, 60);
            Controls.Add(new Label { Text = "Updating, please wait...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        }

        public IDimableForm BaseForm { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pumps pending messages so the window and its label paint before the blocking reload
            // starts.
            Application.DoEvents();
            if (BaseForm != null)
            {
                BaseForm.Dim();
                try { BaseForm.LoadXML(); }
                finally { BaseForm.UnDim(); }
            }
            Close();
        }
    }
}
