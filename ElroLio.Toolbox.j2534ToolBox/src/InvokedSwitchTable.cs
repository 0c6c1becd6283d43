/*
 * Enumerates the login, password-recovery, registration and auto-login pages, and defines a
 * callback that switches to one page while sliding from a given side.
 */
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using ElroLio.Toolbox.j2534ToolBox.Managers;

namespace ElroLio.Toolbox.j2534ToolBox { namespace Forms {
    public enum LoginPagesTable
    {
        /// <summary>
        /// As the first member, Invalid is what an unset or default LoginPagesTable value equals.
        /// </summary>
        Invalid,
        LoginScreen_Login,
        LoginScreen_ForgotPassword,
        LoginScreen_ForgotPassword2,
        RegistrationScreen1,
        RegistrationScreen2,
        RegistrationScreen3,
        RegistrationScreen4,
        AutoLogin
    }

    public delegate void InvokedSwitchTable(LoginPagesTable LpT, eSlideSide Direction);
}}
