/*
 * First page of password recovery on the login screen. It builds its label, text box and two
 * buttons in code. On Next it stores the trimmed entry in the static UserOrEmail, then switches to
 * the second page, which reads that value when it builds its label. Back slides to the login page
 * from the right and keeps nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    /// <summary>
    /// Forgotten password, first step: asks for the user name or e-mail of the account, then
    /// shows the second step.
    /// </summary>
    public class ForgotPassword : _LoginPageBase, _IPage
    {
        private TextBoxX tb_UserOrEmail;

        public ForgotPassword(ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen MaF)
            : base(MaF)
        {
            Size = new Size(666, 316);
            BackColor = Color.LightSlateGray;
            LabelX lbl = new LabelX() { Text = "Please enter the user name or e-mail address of your account.", Location = new Point(163, 60), Size = new Size(341, 60), WordWrap = true };
            tb_UserOrEmail = new TextBoxX() { Location = new Point(163, 130), Size = new Size(341, 20), WatermarkText = "User Name or E-mail" };
            ButtonX btn_Back = new ButtonX() { Text = "Back", Location = new Point(163, 170), Size = new Size(100, 23) };
            ButtonX btn_Next = new ButtonX() { Text = "Next", Location = new Point(404, 170), Size = new Size(100, 23) };
            // Back does no check and saves nothing, so whatever was typed stays only in this
            // page's text box.
            btn_Back.Click += (s, e) => BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login, eSlideSide.Right);
            btn_Next.Click += btn_Next_Click;
            Controls.AddRange(new Control[] { lbl, tb_UserOrEmail, btn_Back, btn_Next });
        }

        public override LoginPagesTable CtrlName
        {
            get { return LoginPagesTable.LoginScreen_ForgotPassword; }
        }

        /// <summary>
        /// The entered name, kept for the second step.
        /// </summary>
        internal static string UserOrEmail { get; private set; }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            // Input made only of whitespace counts as empty, so "   " is refused and no page
            // switch happens.
            if (tb_UserOrEmail.Text.Trim() == String.Empty)
            {
                BaseForm.SetMessage(E_01_ErrorNoFieldsPopulated, true, false);
                return;
            }
            // ForgotPassword2 reads this property in its constructor to build its label, so it
            // must be set before that page is built. The property is static, so the value outlives
            // this page instance.
            UserOrEmail = tb_UserOrEmail.Text.Trim();
            BaseForm.SwitchForm(LoginPagesTable.LoginScreen_ForgotPassword2);
        }

        public void Unload()
        {
        }

        public void LoadControl()
        {
        }
    }
}
