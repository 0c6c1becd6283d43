/*
 * Tracks the main toolbox form and the login screen and switches between them, creating the main
 * form once and keeping it hidden until requested. The form references are static, so every
 * WindowMgr shares them. SwitchScreen drives the flow: choosing the main form unloads and drops
 * the login screen, while choosing the login screen hides the main form and shows a new or kept
 * login screen. The show and hide helpers move onto the form's own thread when called from
 * another.
 */
using System;
using ElroLio.Toolbox.Core.Managers;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using System.Drawing;

namespace ElroLio.Toolbox.j2534ToolBox.Managers
{
    public class WindowMgr
    {
        static WindowMgr m_Instance;

        static j2534ToolBoxFrm m_MainWindow;

        static LoginScreen m_LoginScr;

        /// <summary>
        /// Primary Application Windows Enum
        /// </summary>
        public enum ApplicationWindows
        {
            Unknown = -1,
            J2534Form = 0,
            LoginWindow = 1
        }


        public WindowMgr()
        {
        }

        /// <summary>
        /// The login screen wins when it exists and is visible; otherwise the main form counts if
        /// it exists and is visible, and anything else is Unknown. For example, a hidden login
        /// screen with a visible main form gives J2534Form.
        /// </summary>
        public ApplicationWindows CurrentApplicationWindow
        {
            get
            {
                if (m_LoginScr == null)
                {
                    if (m_MainWindow == null)
                    {
                        return ApplicationWindows.Unknown;
                    }
                    else
                    {
                        if (m_MainWindow.Visible == true)
                        {
                            return ApplicationWindows.J2534Form;
                        }
                        else
                        {
                            return ApplicationWindows.Unknown;
                        }
                    }
                }
                else
                {
                    if (m_LoginScr.Visible == true)
                    {
                        return ApplicationWindows.LoginWindow;
                    }
                    else
                    {
                        if (m_MainWindow == null)
                        {
                            return ApplicationWindows.Unknown;
                        }
                        else
                        {
                            if (m_MainWindow.Visible == true)
                            {
                                return ApplicationWindows.J2534Form;
                            }
                        }

                        return ApplicationWindows.Unknown;
                    }
                }

            }
        }

        public static WindowMgr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new WindowMgr();
                    return m_Instance;
                }
                else
                {
                    return m_Instance;
                }
            }
        }

        public j2534ToolBoxFrm? MainApplicationRef
        {
            get
            {
                return m_MainWindow;
            }

        }

        public LoginScreen? LoginScreenRef
        {
            get
            {
                return m_LoginScr;
            }
        }


        /// <summary>
        /// Created by CreateMainWindow if still null and passed to the main form's constructor, so
        /// values set before the first switch reach that form.
        /// </summary>
        public SwitchSettings? SwSettings { get; set; }

        public void CreateMainWindow()
        {
            if (SwSettings == null)
                SwSettings = new SwitchSettings();

            if (m_MainWindow == null)
            {
                m_MainWindow = new j2534ToolBoxFrm(SwSettings);
                // A new main form starts hidden; SwitchScreen makes it visible when the main form
                // is chosen.
                SetMainWindowHidden();
            }
        }

        public void SwitchScreen(ApplicationWindows Window)
        {
            switch (Window)
            {
                case ApplicationWindows.J2534Form:
                    if (m_LoginScr != null)
                    {
                        m_LoginScr.Visible = false;
                        m_LoginScr.Unload();
                        // Dropping the reference makes a later LoginWindow switch build a fresh
                        // login screen.
                        m_LoginScr = null;
                    }
                    CreateMainWindow();
                    // CreateMainWindow has just guaranteed m_MainWindow is set.
                    m_MainWindow.SetMainForm(j2534ToolBoxFrm.MainFormPanels.MainTab);
                    SetMainWindowVisible();
                    m_MainWindow.Show();

                    break;
                case ApplicationWindows.LoginWindow:
                    // The main form is only hidden, not disposed, so switching back reuses it.
                    if (MainApplicationRef != null)
                        SetMainWindowHidden();

                    if (m_LoginScr == null)
                    {
                        m_LoginScr = new LoginScreen();
                        m_LoginScr.ShowIcon = true;
                        m_LoginScr.Show();
                    }
                    else
                    {
                        m_LoginScr.Show();
                    }
                    break;
                case ApplicationWindows.Unknown:
                    // Unknown and any value outside the enum both end in a blocking warning box
                    // and change no window.
                    MsgMgr.Instance.WriteBlockingMsgBox("Unknown Switch Window Request", "This should not happen...", $@"Unknown Switch Window Request: {Window.ToString()}", eTaskDialogIcon.Warning, eTaskDialogButton.OK);
                    break;
                default:
                    MsgMgr.Instance.WriteBlockingMsgBox("Unknown Switch Window Request", "This should not happen...", $@"Unknown Switch Window Request: {Window.ToString()}", eTaskDialogIcon.Warning, eTaskDialogButton.OK);
                    break;
            }

        }

        public void SetMainWindowVisible()
        {
            if (MainApplicationRef == null)
            {
                MessageBox.Show("App Null");
                return;
            }

            // A call from another thread re-enters this method through Invoke on the form's
            // thread, where InvokeRequired is false and the else branch runs.
            if (MainApplicationRef.InvokeRequired)
            {
                MainApplicationRef.Invoke(new MethodInvoker(SetMainWindowVisible));
            }
            else
            {
                // Centres the form on the primary screen: a 1920x1080 screen and an 800x600 form
                // give (960-400, 540-300) = (560, 240).
                MainApplicationRef.Location = new Point((Screen.PrimaryScreen.Bounds.Size.Width / 2) - (MainApplicationRef.Size.Width / 2), (Screen.PrimaryScreen.Bounds.Size.Height / 2) - (MainApplicationRef.Size.Height / 2));
                MainApplicationRef.Visible = true;
            }



        }

        public void SetMainWindowHidden()
        {
            if (MainApplicationRef == null)
                return;

            if (MainApplicationRef.InvokeRequired)
            {
                var res = MainApplicationRef.Invoke(new MethodInvoker(SetMainWindowHidden));
            }
            else
            {
                MainApplicationRef.Visible = false;
            }
        }

        public void Shutdown()
        {
            // Only the login screen is unloaded; the main form and both references are left as
            // they are.
            if (m_LoginScr != null)
            {
                m_LoginScr.Unload();
            }
        }
    }
}
