/*
 * Second page of password recovery. It shows a fixed notice naming the account held in
 * ForgotPassword.UserOrEmail, with one button that slides back to the login page; nothing is sent
 * or checked here.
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
    /// Forgotten password, second step: tells the user how the password of the named account is
    /// reset, and leads back to the login page.
    /// </summary>
    public class ForgotPassword2 : _LoginPageBase, _IPage
    {
        public ForgotPassword2(ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen MaF)
            : base(MaF)
        {
            Size = new Size(666, 316);
            BackColor = Color.LightSlateGray;
            // The name is put into the text once, at construction. If UserOrEmail is still null
            // then, String.Format writes nothing between the quotes.
            LabelX lbl = new LabelX() { Location = new Point(163, 60), Size = new Size(341, 100), WordWrap = true,
                Text = String.Format("The password of the account \"{0}\" can only be reset by support. Please contact support with this user name or e-mail address.", ForgotPassword.UserOrEmail) };
            ButtonX btn_Login = new ButtonX() { Text = "Back To Login", Location = new Point(404, 170), Size = new Size(100, 23) };
            btn_Login.Click += (s, e) => BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login, eSlideSide.Right);
            Controls.AddRange(new Control[] { lbl, btn_Login });
        }

        public override LoginPagesTable CtrlName
        {
            get { return LoginPagesTable.LoginScreen_ForgotPassword2; }
        }

        public void Unload()
        {
        }

        public void LoadControl()
        {
        }
    }
}
