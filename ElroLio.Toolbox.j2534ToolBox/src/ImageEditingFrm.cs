/*
 * Offers actions on one image file named by CurrentFileName: open it with the shell's default
 * handler or with applications from the current user's .png open-with list, copy its pixels to the
 * clipboard, save a copy elsewhere, or delete it. Load runs three guarded stages in order: it
 * reads the open-with list into OpenWithApps, resolves each entry to a program path through App
 * Paths, then the Applications open/edit commands, then file or ExistsOnPath checks, and adds one
 * icon button per resolved entry to itemPanel1. Each button keeps its program path in Tag, which
 * btn_Click launches with the quoted file name. The caller sets CurrentFileName before the form
 * loads, because Load copies it into the text box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib.Utilities;
using Microsoft.Win32;

namespace ElroLio.Toolbox.j2534ToolBox {
    public partial class ImageEditingFrm : Form {
        //open with applications list
        const string LOCALMACHINE_APP_PATHS = @"Software\Microsoft\Windows\CurrentVersion\App Paths";
        /// <summary>
        /// The MRUList value under this key is a string whose characters are each used below as the
        /// name of another value holding an application name.
        /// </summary>
        const string CURRENT_USER_PNG_OPENWITHLIST = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.png\OpenWithList";
        const string CLASSES_ROOT_APPLICATIONS = "Applications";
        const string CLASSES_ROOT_APPLICATIONS_OPEN_CMD = @"shell\open\command";
        const string CLASSES_ROOT_APPLICATIONS_EDIT_CMD = @"shell\edit\command";
        /// <summary>
        /// Holds ApplicationEntry objects; it is created on the first Load and filled there, and
        /// later stages walk it in the same order.
        /// </summary>
        ArrayList OpenWithApps;
        public ImageEditingFrm() {
            InitializeComponent();
            // Starts empty; the real path is assigned by the caller after construction.
            this.CurrentFileName = String.Empty;
        }
        public string CurrentFileName { get; set; }
        private void ImageEditingFrm_Load(object sender, EventArgs e) {
            // Declared outside the first try so the second stage can use the App Paths key opened
            // at the end of the first.
            RegistryKey appPaths;
            try {
                //Load the current filename
                this.textBoxX1.Text = this.CurrentFileName;
                //Fetch List Of Applicatoins
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(CURRENT_USER_PNG_OPENWITHLIST);
                // If the OpenWithList key is absent, rKey is null and this call throws, which the
                // catch below turns into an early return with no buttons. An empty MRUList leaves
                // the list empty, so no buttons are added.
                string OpenWithList = (string)rKey.GetValue("MRUList", string.Empty);
                if (OpenWithList == null) {
                    return;
                }
                if (this.OpenWithApps == null) {
                    this.OpenWithApps = new ArrayList();
                }
                // Each character is a value name, so an MRUList of "ba" reads value "b" and then
                // value "a", adding applications in that order.
                foreach (char c in OpenWithList) {
                    string app = (string)rKey.GetValue(c.ToString(), string.Empty);
                    ApplicationEntry AE = new ApplicationEntry() { ApplicationName = app };
                    // The test is case-sensitive; every other name is kept, even an empty one.
                    if (!app.Contains("DLLHost") && !app.Contains("RunDLL")) {
                        int i = this.OpenWithApps.Add(AE);
                    }
                }
                rKey.Close();
                //now attempt looking up the application path....
                appPaths = Registry.LocalMachine.OpenSubKey(LOCALMACHINE_APP_PATHS);
            }
            catch (Exception X) {
                // The exception is shown only in debug mode; either way the return skips both
                // later stages.
                if (SystemInformationMgr.Instance.MainWindow.AppDebug) {
                    MsgMgr.Instance.WriteBlockingMsgBox("Exception", "Exception Thrown", X.Message + "<br/>" + X.StackTrace + "<br/>", eTaskDialogIcon.Erase, eTaskDialogButton.Ok);
                }
                return;
            }
            try {//in the event of an exception; make sure a message is sent.
                // This loop runs only after the first block has filled OpenWithApps and opened appPaths;
                // any failure in it shows a message and leaves the panel without application
                // buttons.
                foreach (ApplicationEntry E in this.OpenWithApps) {
                    // First lookup: the default value of App Paths\<name> is taken as the full
                    // program path.
                    RegistryKey rKey = appPaths.OpenSubKey(E.ApplicationName);
                    //lets walk the list
                    if (rKey == null) {
                        E.Found = false;
                    }
                    else {
                        E.ApplicationPath = (string)rKey.GetValue("", string.Empty);
                        E.ApplicationExecutionPath = E.ApplicationPath;
                        if (string.IsNullOrEmpty(E.ApplicationPath)) {
                            E.Found = false;
                        }
                        else {
                            E.Found = true;
                        }
                        // A value naming a missing file sends the entry on to the ClassesRoot
                        // lookups below.
                        if (!File.Exists(E.ApplicationPath)) {
                            E.Found = false;
                        }
                    }
                    if (rKey != null) {
                        rKey.Close();
                    }
                    if (!E.Found) {//attempt to look it up another location
                        // Fallback: Applications\<name>\shell\open\command, then
                        // shell\edit\command; their default value is a whole command line, not a
                        // bare path.
                        rKey = Registry.ClassesRoot.OpenSubKey(CLASSES_ROOT_APPLICATIONS + @"\" + E.ApplicationName + @"\" + CLASSES_ROOT_APPLICATIONS_OPEN_CMD);
                        if (rKey == null) {
                            E.Found = false;//NOT FOUND; REINIT
                            rKey = Registry.ClassesRoot.OpenSubKey(CLASSES_ROOT_APPLICATIONS + @"\" + E.ApplicationName + @"\" + CLASSES_ROOT_APPLICATIONS_EDIT_CMD);
                            if (rKey == null) {
                                E.Found = false;
                            }
                        }
                        if (rKey != null) {
                            E.ApplicationPath = (string)rKey.GetValue("", string.Empty);
                            if (string.IsNullOrEmpty(E.ApplicationPath)) {
                                E.Found = false;
                            }
                            else {
                                // The program is the quoted text when the command starts with a
                                // quote, otherwise everything up to and including ".exe"; the
                                // placeholder and any switches are dropped. For example,
                                // "C:\x\app.exe" /e "%1" becomes C:\x\app.exe.
                                string cmd = E.ApplicationPath.Trim();
                                // A closing quote is required; a lone opening quote falls through
                                // to the ".exe" search.
                                if (cmd.StartsWith("\"") && cmd.IndexOf('"', 1) > 0) {
                                    cmd = cmd.Substring(1, cmd.IndexOf('"', 1) - 1);
                                }
                                else if (cmd.IndexOf(".exe", StringComparison.OrdinalIgnoreCase) >= 0) {
                                    // The + 4 keeps the ".exe" itself and its original case; for
                                    // C:\x\APP.EXE /p %1 the match is at 8, so the first 12
                                    // characters, C:\x\APP.EXE, remain.
                                    cmd = cmd.Substring(0, cmd.IndexOf(".exe", StringComparison.OrdinalIgnoreCase) + 4);
                                }
                                // A command with neither a leading quoted part nor ".exe" keeps
                                // its full text apart from these quote removals, and Found is set
                                // without checking that the file exists.
                                E.ApplicationPath = cmd.Replace("\"%1\"", "");
                                E.ApplicationPath = E.ApplicationPath.Replace("\"", "");
                                E.Found = true;
                            }
                        }
                        // Runs only when no path was obtained, so an entry whose App Paths value
                        // names a missing file and which has no command key skips this and stays
                        // not found.
                        if (E.ApplicationPath == string.Empty) {
                            //test the existance of the node and see if its classed as a file, or a command path
                            if (File.Exists(E.ApplicationName)) {
                                E.ApplicationPath = E.ApplicationName;
                                E.Found = true;
                            }
                            else if (E.ApplicationName.ExistsOnPath()) {
                                E.ApplicationPath = E.ApplicationName;
                                E.Found = true;
                            }
                        }
                        if (rKey != null) {
                            rKey.Close();
                        }
                    }
                }
            }
            catch (Exception X) {
                // Unlike the other two stages, this one always shows a message, adding the
                // exception text only in debug mode.
                if (SystemInformationMgr.Instance.MainWindow.AppDebug) {
                    MsgMgr.Instance.WriteErrorMessageBox("Registry Failure", "Parsing the registry failed.<br/>Exception: " + X.Message);
                }
                else {
                    MsgMgr.Instance.WriteErrorMessageBox("Registry Failure", "Parsing the registry failed.<br/>");
                }
                return;
            }
            try {
                //Load Item Entries
                bool First = true;
                foreach (ApplicationEntry AE in this.OpenWithApps) {
                    if (AE.Found) {
                        AE.ApplicationExecutionPath = AE.ApplicationPath; ;
                        // These Contains checks are case-sensitive, unlike the stage above. When
                        // both ".exe" and ".dll" occur, the path is cut after whichever comes
                        // later, so C:\a.exe C:\b.dll,Run becomes C:\a.exe C:\b.dll.
                        bool IsEXE = AE.ApplicationPath.Contains(".exe");
                        bool IsDLL = AE.ApplicationPath.Contains(".dll");
                        bool IsParam = AE.ApplicationPath.Contains("%1");
                        if (IsEXE) {
                            if (IsDLL) {
                                int Index1 = AE.ApplicationPath.IndexOf(".exe");
                                int Index2 = AE.ApplicationPath.IndexOf(".dll");
                                if (Index2 > Index1) {
                                    AE.ApplicationPath = AE.ApplicationPath.Substring(0, Index2 + 4);
                                }
                                else {
                                    AE.ApplicationPath = AE.ApplicationPath.Substring(0, Index1 + 4);
                                }
                            }
                        }
                        ButtonItem BI = new ButtonItem();
                        // This throws when the path does not name an existing file; the catch then
                        // ends the loop, so entries after it get no button.
                        BI.Icon = Icon.ExtractAssociatedIcon(AE.ApplicationPath);
                        BI.Size = new Size(40, 38);
                        // The path in Tag is what btn_Click launches; only the first resolved
                        // entry begins a new group, setting the set apart from
                        // btn_DefaultHandlers.
                        BI.Tag = AE.ApplicationPath;
                        BI.Click += btn_Click;
                        if (First) {
                            BI.BeginGroup = true;
                            First = false;
                        }
                        int i = this.itemPanel1.Items.Add(BI);
                    }
                }
            }
            catch (Exception X) {
                if (SystemInformationMgr.Instance.MainWindow.AppDebug) {
                    eTaskDialogResult R = MsgMgr.Instance.WriteBlockingMsgBox("Exception", "Exception Thrown", X.Message + "<br/>" + X.StackTrace + "<br/>", eTaskDialogIcon.Erase, eTaskDialogButton.Ok);
                }
                return;
            }
        }
        private void btn_Click(Object sender, EventArgs e) {
            try {
                // The file name is wrapped in quotes so a path containing spaces reaches the
                // program as one argument.
                Process.Start(((ButtonItem)sender).Tag.ToString(), "\"" + this.CurrentFileName + "\"");
            }
            catch (Exception X) {
                if (SystemInformationMgr.Instance.MainWindow.AppDebug) {
                    MsgMgr.Instance.WriteErrorMessageBox("Open Failed", "Could not open the program associated with this extension.<br/>Exception: " + X.Message);
                }
                else {
                    MsgMgr.Instance.WriteErrorMessageBox("Open Failed", "Could not open the program associated with this extension.<br/>");
                }
                return;
            }
        }
        private void btn_DefaultHandlers_Click(object sender, EventArgs e) {
            // Starting the file itself lets the shell choose its registered program; exceptions
            // from this call are not caught here.
            Process.Start(this.CurrentFileName);
        }
        private void btn_CopyToClipboard_Click(object sender, EventArgs e) {
            // The image is copied into a second Bitmap because a Bitmap loaded from a file keeps
            // the file open until disposed, which the using does on exit.
            using (Bitmap bmp = new Bitmap(this.CurrentFileName)) {
                Clipboard.SetImage(new Bitmap(bmp));
            }
        }
        private void btn_Delete_Click(object sender, EventArgs e) {
            // The form closes whether or not the user confirms the deletion.
            if (MsgMgr.Instance.WriteBlockingMsgBox("Confirmation Needed", "Are You Sure?", "Are you sure you would like to delete this file?", eTaskDialogIcon.Question, eTaskDialogButton.YesNo) == eTaskDialogResult.Yes) {
                File.Delete(this.CurrentFileName);
            }
            this.Close();
        }
        private void btn_SaveAs_Click(object sender, EventArgs e) {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "PNG files (*.png)|*.png";
            // The default name is the text after the last backslash: for C:\img\shot.png, i is 6
            // and the 8 characters from 7 give shot.png; with no backslash, i is -1 and the whole
            // name is used.
            int i = this.CurrentFileName.LastIndexOf(@"\");
            dialog.FileName = this.CurrentFileName.Substring(i + 1, this.CurrentFileName.Length - (i + 1));
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            if (dialog.ShowDialog() == DialogResult.OK) {
                try {
                    // An existing target is overwritten; on success CurrentFileName points at the
                    // copy, so later open, copy and delete actions use the new file.
                    File.Copy(this.CurrentFileName, dialog.FileName, true);
                    this.CurrentFileName = dialog.FileName;
                    this.textBoxX1.Text = this.CurrentFileName;
                }
                catch (Exception X) {
                    if (SystemInformationMgr.Instance.MainWindow.AppDebug) {
                        MsgMgr.Instance.WriteErrorMessageBox("Copy Failed", "Could not copy the file to the directory / location requested.<br/>Exception: " + X.Message);
                    }
                    else {
                        MsgMgr.Instance.WriteErrorMessageBox("Copy Failed", "Could not copy the file to the directory / location requested.");
                    }
                }
            }
        }
        private void btn_Close_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
    /// <summary>
    /// One open-with candidate: the name read from the MRU list, the resolved path and Found, which
    /// decides whether a button is made. The constructor empties name, path and icon;
    /// ApplicationExecutionPath starts null until Load sets it.
    /// </summary>
    sealed class ApplicationEntry {
        public ApplicationEntry() {
            this.ApplicationName = this.ApplicationPath = this.ApplicationIcon = string.Empty;
            this.Found = false;
        }
        public string ApplicationName { get; set; }
        public string ApplicationPath { get; set; }
        public string ApplicationExecutionPath { get; set; }
        public string ApplicationIcon { get; set; }
        public bool Found { get; set; }
    }
}
