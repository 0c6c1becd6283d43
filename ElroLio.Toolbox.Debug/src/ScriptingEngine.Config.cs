/*
 * Adds one J2534 configuration parameter to a script. It builds a small modal dialog in code,
 * shows it over the engine, and parses the typed value. It then maps the chosen name back to its
 * numeric ID and appends the pair both to the ScriptingSubSys settings list and, as a tree node,
 * under the Config node. Cancel or a parse failure returns before either is touched, so the list
 * and the tree stay in step.
 */
namespace ElroLio.Toolbox.Debug
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using ElroLio.Driver.J2534.Defines;
    using ElroLio.Driver.J2534.Objects;
    using ElroLio.Toolbox.Debug.Managers;
    using ElroLio.Toolbox.Debug.ScriptingFunctions;

    public partial class ScriptingEngine
    {
        /// <summary>
        /// Asks for a configuration parameter (a J2534-1 or J2534-2 name) and its value (hex, or decimal
        /// with a trailing '.'). On OK the pair joins ScriptingSubSys.ConfigSettings and the Config node.
        /// </summary>
        private DialogResult CreateNewConfigMessage()
        {
            using (Form f = new Form { Text = "Create New Config Message", ClientSize = new Size(360, 72), FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent })
            {
                ComboBox cmb = new ComboBox { Name = "cmb_Parameter", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 8), Width = 220 };
                // Union drops duplicates, so a name defined in both enums is listed once.
                cmb.Items.AddRange(Enum.GetNames(typeof(J2534API.J2534_1.CONFIG_PARAM_ID)).Union(Enum.GetNames(typeof(J2534API.J2534_2.CONFIG_PARAM_ID))).ToArray());
                cmb.SelectedIndex = 0;
                TextBox tb = new TextBox { Name = "tb_Value", Location = new Point(236, 8), Width = 116 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(196, 40) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(277, 40) };
                f.Controls.AddRange(new Control[] { cmb, tb, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                // The engine form is the owner, which CenterParent uses for placement. The using
                // block keeps the controls readable until it ends.
                DialogResult dr = f.ShowDialog(this);
                if (dr != DialogResult.OK) return dr;

                string name = (string)cmb.SelectedItem;
                uint value;
                try
                {
                    // The bool result is ignored, so an empty box adds the parameter with value 0.
                    // "10" gives 16 and "10." gives 10.
                    ScriptingDevice.Instance.ParseIntegerString(tb.Text, out value);
                }
                catch (Exception ex)
                {
                    Global.ShowErrorDialog(this, ex.Message);
                    // Cancel tells the caller that nothing was added.
                    return DialogResult.Cancel;
                }
                // A name defined in both enums takes its J2534-1 ID.
                uint id = Enum.IsDefined(typeof(J2534API.J2534_1.CONFIG_PARAM_ID), name)
                    ? Convert.ToUInt32(Enum.Parse(typeof(J2534API.J2534_1.CONFIG_PARAM_ID), name))
                    : Convert.ToUInt32(Enum.Parse(typeof(J2534API.J2534_2.CONFIG_PARAM_ID), name));
                ScriptingSubSys.ConfigSettings.Add(new SCONFIG { Parameter = id, Value = value });
                // The node text shows the value in hex, so 500 reads as "= 0x1F4".
                this.m_ConfigNode.Nodes.Add(new Node { Text = name + " = 0x" + value.ToString("X"), Image = Properties.Resources.conf_New });
                return dr;
            }
        }
    }
}
