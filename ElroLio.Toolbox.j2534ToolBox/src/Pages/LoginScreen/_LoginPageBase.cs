/*
 * Base for the login screen's slide panels, holding the owning LoginScreen form that BaseForm
 * returns and a CtrlName that derived pages override to name themselves.
 */
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using System.Windows.Forms;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    public class _LoginPageBase : SlidePanel
    {
        protected const string E_01_ErrorNoFieldsPopulated = @"Missing Required Fields; Please Check The Form and Try Again.";

        protected Forms.LoginScreen m_LoginMain;

        protected _LoginPageBase(Forms.LoginScreen MaF)
        {
            m_LoginMain = MaF;
        }

        /// <summary>
        /// Leaves m_LoginMain unset, so BaseForm returns null for pages built this way.
        /// </summary>
        protected _LoginPageBase()
        {
        }

        virtual public LoginPagesTable CtrlName => LoginPagesTable.Invalid;

        public Forms.LoginScreen BaseForm
        {
            get { return m_LoginMain; }
        }
    }
}
