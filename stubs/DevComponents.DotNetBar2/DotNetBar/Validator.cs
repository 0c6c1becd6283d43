// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): input validation
// (SuperValidator with required-field and regular-expression validators) and the Highlighter that tints controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    public abstract class ValidatorBase : Component
    {
        public string ErrorMessage { get; set; }
        public eHighlightColor HighlightColor { get; set; }
        public string ValuePropertyName { get; set; } = "Text";

        protected object GetValue(Control control)
        {
            PropertyInfo p = control.GetType().GetProperty(string.IsNullOrEmpty(ValuePropertyName) ? "Text" : ValuePropertyName);
            return p != null ? p.GetValue(control, null) : control.Text;
        }

        public abstract bool Validate(Control input);
    }

    public class RequiredFieldValidator : ValidatorBase
    {
        public RequiredFieldValidator() { }
        public RequiredFieldValidator(string errorMessage) { ErrorMessage = errorMessage; }

        public override bool Validate(Control input)
        {
            object v = GetValue(input);
            return v != null && v.ToString().Length > 0;
        }
    }

    public class RegularExpressionValidator : ValidatorBase
    {
        public string ValidationExpression { get; set; }

        public override bool Validate(Control input)
        {
            return Regex.IsMatch(GetValue(input)?.ToString() ?? "", ValidationExpression ?? "");
        }
    }

    /// <summary>Checks controls against the validators set for them; a failing one shows its message
    /// through ErrorProvider and tints the control through Highlighter.</summary>
    public class SuperValidator : Component
    {
        readonly Dictionary<Control, List<ValidatorBase>> validators = new Dictionary<Control, List<ValidatorBase>>();

        public SuperValidator() { }
        public SuperValidator(IContainer container) { container?.Add(this); }

        public Control ContainerControl { get; set; }
        public ErrorProvider ErrorProvider { get; set; }
        public Highlighter Highlighter { get; set; }
        /// <summary>
        /// Enabled, CancelValidatingOnControl and ContainerControl are only stored. This stub
        /// checks controls only when Validate is called, while DotNetBar's SuperValidator can also
        /// validate on each control's Validating event.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public bool CancelValidatingOnControl { get; set; } = true;
        public string LicenseKey { get; set; }

        public void SetValidator1(Control control, ValidatorBase validator) { SetValidator(control, 0, validator); }
        public void SetValidator2(Control control, ValidatorBase validator) { SetValidator(control, 1, validator); }
        public void SetValidator3(Control control, ValidatorBase validator) { SetValidator(control, 2, validator); }

        void SetValidator(Control control, int slot, ValidatorBase validator)
        {
            if (!validators.TryGetValue(control, out List<ValidatorBase> list)) validators[control] = list = new List<ValidatorBase>();
            while (list.Count <= slot) list.Add(null);
            list[slot] = validator;
        }

        public bool Validate(Control control)
        {
            if (control == null || !validators.TryGetValue(control, out List<ValidatorBase> list)) return true;
            foreach (ValidatorBase v in list)
            {
                if (v == null || v.Validate(control)) continue;
                ErrorProvider?.SetError(control, v.ErrorMessage ?? "");
                Highlighter?.SetHighlightColor(control, v.HighlightColor);
                return false;
            }
            ErrorProvider?.SetError(control, "");
            Highlighter?.SetHighlightColor(control, eHighlightColor.None);
            return true;
        }

        public bool Validate()
        {
            bool ok = true;
            foreach (Control c in new List<Control>(validators.Keys)) ok &= Validate(c);
            return ok;
        }
    }

    /// <summary>Tints a control's background in the highlight colour; None gives back its own colour.</summary>
    public class Highlighter : Component
    {
        readonly Dictionary<Control, Color> original = new Dictionary<Control, Color>();

        public Highlighter() { }
        public Highlighter(IContainer container) { container?.Add(this); }

        public Control ContainerControl { get; set; }
        /// <summary>
        /// FocusHighlightColor and ContainerControl are not used, so the focused control is not
        /// highlighted as in DotNetBar. A highlight here also replaces the back colour rather than
        /// drawing a coloured border around the control.
        /// </summary>
        public eHighlightColor FocusHighlightColor { get; set; }
        public string LicenseKey { get; set; }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            if (control == null) return;
            if (color == eHighlightColor.None)
            {
                if (original.TryGetValue(control, out Color back)) { control.BackColor = back; original.Remove(control); }
                return;
            }
            if (!original.ContainsKey(control)) original[control] = control.BackColor;
            control.BackColor = color == eHighlightColor.Red ? Color.MistyRose : color == eHighlightColor.Orange ? Color.PeachPuff : Color.LightSteelBlue;
        }
    }
}
