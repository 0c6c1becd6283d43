/*
 * Contract for login-screen pages, through which each page can load its control and later unload
 * itself.
 */
using J2534TBAuth_CLIENT;
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox
{ 
    namespace Pages.LoginScreen
    {
        interface _IPage
        {
            void Unload();
            void LoadControl();
        }
    }
}
