using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Core.Managers;
using ScintillaNet;

namespace ElroLio.Toolbox.Components.DebugCheck
{
    /// <summary>
    /// A diagnostics tab page that switches driver debug logging and lists the debug logs in the
    /// desktop, temp and log folders. It keeps the list up to date through file watchers and
    /// reloads the open file on a timer.
    /// </summary>
    public class DCheck : ElroLio.Toolbox.Components.BuiltIn.Controls.Base.PluginBase
    {
        #region Variable Declerations
        private const string TooManyFilesMessage = "There is a large amount (> 800) of files inside:\r\n{0}.\r\nPlease reduce the number of log files in that dirctory.\r\nDebug Check will be limited to only showing new files created.";
        private const string DriverInUseMessage = "The driver is currently in use. Please allow the current function to complete before attempting to enable debugging.";
        private const string ReloadErrorMessage = "The PassThru Device Driver returned an error while trying to reload.";
        private const string DebugStillEnabledMessage = "Warning: Debugging is still enabled on {0}!\r\n\r\nLeaving \"Debug Enabled\" on may result in decreased performance.\r\nThis also includes unncessary disk usage.\r\n\r\nYou can change this easily in the Debug Check window.\r\n1. Select Support.\r\n2. Select Debug Check\r\n3. Select the driver: {0} and press the \"Disable Debug\" button.\r\n\r\n";

        /// <summary>
        /// Supplies the file filter, the log path and the enable and verify calls used throughout
        /// this class.
        /// </summary>
        private Sentinels.DebugSettings bSetup;

        private string lastFile = string.Empty;
        private string lastPath = string.Empty;
        private bool SyntaxHighlighting = true;

        public string SyntHkeyWords = " PTGetNextCarDAQ| PTStartMsgFilter| PTStopMsgFilter| PTWriteMsgs| PTIoctl| PTReadMsgs| PTOpen| PTConnect| PTClose| PTDisconnect";

        private System.Windows.Forms.Timer RefreshTimer;
        #endregion

        public DCheck()
        {
            InitializeComponent();

            // Check to see if they are on the Trial.  If they are, keep syntax highlighting on.
            if (ToolboxCM.IsTrial)
                SyntaxHighlighting = true;

            // Let's see if we have routed to a new device
            if( DeviceMgr.PassThruDevice() != null )
                DevMgr.subDeviceChanged( DeviceMgr.PassThruDevice(), new ElroLio.Toolbox.Core.Managers.DeviceChanged( subPassThruDevChanged ) );

            // Create the debug settings.
            bSetup = new Sentinels.DeviceMonitor();

            try
            {
                // The watcher paths must be set before the tree is filled, since RefreshTree reads
                // its folders from them.
                FileWatcherTemp.Path = Path.GetTempPath();
                FileWatcherTemp.Filter = bSetup.debugFilter;
                FileWatcherTemp.EnableRaisingEvents = true;

                FileWatcherDesktop.Path = Environment.GetFolderPath( Environment.SpecialFolder.Desktop );
                FileWatcherDesktop.Filter = bSetup.debugFilter;
                FileWatcherDesktop.EnableRaisingEvents = true;

                // Temp and desktop first, while the log watcher has no path yet; showNodesWithFiles
                // then sets the log watcher up and lists the log directory once.
                RefreshTree( false );
                showNodesWithFiles();

                // Subscribe to the Monitoring Selection, this is set by the LEFT column.
                bSetup.MonitoringDeviceListChanged += new ElroLio.Toolbox.Components.DebugCheck.Controls.MonitoringDeveiceSelection( subMonitorDevChanged );

                // Create a new instance of the timer, this is the auto-refersh when selecting a file.
                RefreshTimer = new Timer();
                RefreshTimer.Tick += new EventHandler( tick );
                // Interval in milliseconds; an open file is reloaded at most every 5 seconds.
                RefreshTimer.Interval = 5000;
                RefreshTimer.Enabled = true; // Let's allow this to start, it's just going to refresh whatever file we select.
            }
            catch( Exception ) {
                // Any failure in setup ends the constructor here. The timer and the monitoring
                // update below are then never set up.
                MsgMgr.DisplayIssue( TCM.DT, "Settings are corrupt; reinstallation is necessary.", MsgMgr.WarningIcon.Error );
                return;
            }

            // Now, Let's just update the Monitoring on Get.
            if( ConfMgr.GetString( Constants.MonitoringDevice ) != null )
                subMonitorDevChanged( null, new ElroLio.Toolbox.Components.DebugCheck.Controls.Events.MonitoringDeviceSelectedEventArgs( DevMgr.GetDeviceName( ConfMgr.GetString( Constants.MonitoringDevice ) ) ) );
        }

        public override DockStyle PreferredDockStyle
        {
            get { return System.Windows.Forms.DockStyle.Fill; }
        }

        public override AnchorStyles PreferredAnchorStyle
        {
            get { return System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top; }
        }

        public override Interfaces.IntConstants.PlugInType GetPlugInType
        {
            get { return Interfaces.IntConstants.PlugInType.FirstLevelTabPage; }
        }

        public override void Execute(object arg) { }

        public override string ControlName
        {
            get { return "DebugCheck"; }
        }

        /// <summary>
        /// The timer is stopped before it is disposed, and the field is then set to null so cleanup
        /// can run more than once.
        /// </summary>
        protected override void ManualCleanup()
        {
            if( RefreshTimer != null )
            {
                RefreshTimer.Enabled = false;
                RefreshTimer.Dispose();
                RefreshTimer = null;
            }
        }

        #region RefreshTimer Event Methods
        /// <summary>
        /// Tick Event, this will refresh a currently selected log file in the display box automatically.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tick( object sender, EventArgs e ) {

            // If we don't have a node selected don't do the refresh.
            if( TreeViewFiles.SelectedIndex == -1 )
                return;

            // If the top node is selected don't do the refresh
            if( TreeViewFiles.SelectedNode == DesktopFileSystemNode || TreeViewFiles.SelectedNode == LogFilesFileSystemNode || TreeViewFiles.SelectedNode == TempFileSystemNode )
                return;

            // If we want to auto-refresh
            if( autoRefreshItem.Checked )
                displayFileContents( textBoxEx1, TreeViewFiles.SelectedNode.TagString, true );
        }
        #endregion

        #region Methods for handling content from the Log Files section
        /// <summary>
        /// This method fills the file nodes on the left hand side of the screen.
        /// </summary>
        /// <remarks>
        /// The temporary path and the desktop are only read when the tree is set up for the first time,
        /// the log directory is read every time.
        /// </remarks>
        /// <param name="e">True if it's a refresh, false if it is to be setup for the first time.</param>
        private void RefreshTree( bool e ) {

            // Temp and desktop are read only on the first fill. Later refreshes clear and re-read
            // only the log directory node, so the other two nodes are not duplicated.
            if( !e )
            {
                DirectoryInfo x = new DirectoryInfo( FileWatcherTemp.Path );
                FileInfo[] y = x.GetFiles(bSetup.debugFilter);

                if (!doManagement(y, x))
                {
                    Array.Sort(y, new FilenameSort());
                    addTemporaryNodes(y, TempFileSystemNode);
                }

                // Populate the Desktop System Node.
                x = new DirectoryInfo( FileWatcherDesktop.Path );
                y = x.GetFiles( bSetup.debugFilter );

                if (!doManagement(y, x))
                {
                    Array.Sort(y, new FilenameSort());
                    addTemporaryNodes(y, DesktopFileSystemNode);
                }
            }


            // Populate Log Files System Node.
            if (FileWatcherLog.Path != string.Empty)
            {
                DirectoryInfo x = new DirectoryInfo(FileWatcherLog.Path);
                FileInfo[] y = x.GetFiles(bSetup.debugFilter);

                if (!doManagement(y, x))
                {
                    Array.Sort(y, new FilenameSort());
                    addTemporaryNodes(y, LogFilesFileSystemNode);
                }
            }
        }

        /// <summary>
        /// Returns true when a folder is too large to list, after warning the user once.
        /// </summary>
        private bool doManagement(FileInfo[] f, DirectoryInfo dir)
        {
            // Check to see if we have too many files here'
            if (f.Length > 800)
            {
                // The TopMost form is used only as the owner, so the warning appears above other
                // windows during startup.
                Form form = new Form();
                form.TopMost = true;

                MessageBox.Show( form, string.Format( TooManyFilesMessage, dir.FullName ), "Warning: Too many files.", MessageBoxButtons.OK, MessageBoxIcon.Error );
                // True tells the caller to skip sorting and listing for this folder.
                return true;
            }
            else                
                return false; // This will tell us that we have not exceeded 800.
        }

        /// <summary>
        /// Adds the nodes to the second level with their "absolute path" so that when you click on the contents it will load that particular file.
        /// </summary>
        /// <param name="f">Files located inside directory.</param>
        /// <param name="node">The node that these files are to be appended to.</param>
        private void addTemporaryNodes(FileInfo[] f, Node node)
        {
            // Each file node's tag holds the full path. Clicking, delete, copy, open and
            // removeNode all read it from there.
            for (int index = 0; index < f.Length; index++)
            {
                DevComponents.AdvTree.Node n = new Node();
                n.Image = global::ElroLio.Toolbox.Properties.Resources.new_log16x16;
                n.Text = f[index].Name;
                n.Tag = f[index].FullName;
                n.ContextMenu = contextMenuNODES;
                n.NodeClick += new EventHandler(subFileNodeClick);
                node.Nodes.Add(n);
            }
        }

        /// <summary>
        /// When a user clicks on a temporary log file, the contents will be displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subFileNodeClick( object sender, EventArgs e )
        {
         
           DevComponents.AdvTree.Node dn = (DevComponents.AdvTree.Node)sender;
           string fileContents = displayFileContents(textBoxEx1, dn.TagString, false );
        }

        /// <summary>
        /// Reads the file at p. When t is null, only the text is returned; otherwise the text is
        /// also shown in the box. An unreadable file gives an empty string.
        /// </summary>
        private string displayFileContents( ElroLio.Controls.TextEditors.TextBoxEx t, string p, bool refresh )
        {
            try
            {
                // We don't want to recall this to happen, we are stopping the timer so that it doesn't start
                // reading again and again cycling because debug files would not be allowed to be open while we are viewing them!
                RefreshTimer.Enabled = false;

                string s;
                // FileShare.ReadWrite lets the file be opened while another process still has it
                // open for writing, which is the normal state of a live debug log.
                StreamReader sr = new StreamReader( new FileStream( p, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) );

                s = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                sr = null;

                // If this is null that means that they don't want to display the file contents anywhere.
                // Therefore, it's just meant to grab the file contents.
                if( t == null )
                    return s;

                // This check will not allow us to refresh the screen instead of clearing the screen out.
                // Also does not allow us to refresh if the file we are viewing has changed.
                if( lastFile.Length == s.Length && lastPath == p ) return s;

                try
                {
                    // Clear the log window and display the window.
                    t.Text = string.Empty;
                    pnl_PlzWait.Visible = true;
                    // DoEvents lets the wait panel paint before the long text assignment. It can
                    // also run other queued handlers here; the tick handler cannot re-enter
                    // because the timer is off.
                    Application.DoEvents();
                    // Track if the window is painting so that we can call this when we are finished, reduces flickering
                    // and should decrease the amount of time it actually takes to display the log file contents.
                    bool repainting = lockLogWindow( textBoxEx1.Handle );

                    textBoxEx1.SuspendLayout();

                    // The cache is updated before the text is assigned. If the assignment throws,
                    // the catch below forgets it again, so the next call reads the file anew.
                    lastFile = s;
                    lastPath = p;

                    // I'm debating between updating the contents and then applying Syntax Highlighting or doing both at the same time.
                    // For all intents and purposes, non highlight is not viable.  Whether I display letter by letter or in total, it doesn't
                    // appear to work, especially when the files are so drastically over 100kb.
                    if( !SyntaxHighlighting )
                    {
                        t.Text = s;
                        t.Enabled = true;
                    }
                    else
                    {
                        t.Text = s;
                        t.Enabled = true;
                    }
                    
                }
                finally
                {
                    pnl_PlzWait.Visible = false;
                    textBoxEx1.ResumeLayout();
                    lockLogWindow( IntPtr.Zero );
                }
                

                // Move to the bottom of the file. (Sends a message to the text box and the VScrollbar to go to the Bottom)
                if( autoScrollBottomMenuItem.Checked )
                    if( refresh )
                        scrollLogToBottom();

                return s;
            }
            catch( Exception )
            {
                // A failed read leaves the box disabled. Delete, Email, the copy items and their
                // menu enabling all treat a disabled box as "no readable file is shown". The cached
                // path is forgotten, so the next read of the same unchanged file shows it again.
                if( t != null )
                {
                    lastPath = string.Empty;
                    t.Enabled = false;
                    t.Text = "\r\n\r\nFile can not be currently accessed. Please verify the file exists and is not in use.";
                    // Both failure branches return an empty string, so callers cannot tell a
                    // failed read from an empty file.
                    return string.Empty;
                }
                else return string.Empty;
            }
            finally
            {
                // This runs even when t is null, so a contents-only read from the copy menu also
                // turns the timer back on.
                RefreshTimer.Enabled = true; // allow the timer to fire again
            }
        }
        #endregion

        #region FileSystemWatcher Event Methods
        /// <summary>
        /// When a new file is created or a file is deleted, this method is called to determine which node needs to be modified.
        /// </summary>
        /// <param name="sender">The object that called the event.</param>
        /// <param name="e">The arguments inside of the event.</param>
        private void subFilesysChanges( object sender, FileSystemEventArgs e ) {

            WatchSource nodeLocation = WatchSource.Unknown;

            // Paths are matched with Contains, and the order of the tests decides the owner: temp
            // first, then the log directory (only while its watcher has a path), then the desktop.
            // A path that matches several folders goes to the first test that succeeds.
            if( e.FullPath.Contains( FileWatcherTemp.Path ) )
                nodeLocation = WatchSource.TempFiles;
            else if( FileWatcherLog.Path != string.Empty && e.FullPath.Contains( FileWatcherLog.Path ) )
                nodeLocation = WatchSource.LogDirectory;
            else if( e.FullPath.Contains( FileWatcherDesktop.Path ) )
                nodeLocation = WatchSource.Desktop;

            // Events from paths outside the three folders are dropped, so addNode and removeNode
            // only ever see a known source.
            if( nodeLocation == WatchSource.Unknown ) return;

            switch( e.ChangeType )
            {
                case WatcherChangeTypes.Created:
                    addNode( nodeLocation, e.FullPath );
                    break;
                case WatcherChangeTypes.Deleted:
                    removeNode( nodeLocation, e.FullPath );
                    break;
            }

        }

        /// <summary>
        /// Upon creating a new file, this will add it to the front of the Tree.
        /// </summary>
        /// <param name="s">Where the file was created (which specific node such as the Desktop Node, Temp Node or Logs Node).</param>
        /// <param name="path">Absolute Path of the file created.</param>
        private void addNode( WatchSource s, string path )
        {
            Node n;
            string pathArr;
            Node newNode;

            // First, we need to retrieve the File Name.
            switch (s)
            {
                case WatchSource.LogDirectory: n = LogFilesFileSystemNode;  break;
                case WatchSource.TempFiles: n = TempFileSystemNode; break;
                case WatchSource.Desktop: n = DesktopFileSystemNode; break;
                case WatchSource.Unknown: return;
                default: return;
            }

            // The file name: everything after the last directory separator.
            pathArr = Path.GetFileName( path );

            // We need to add it to the front.
            newNode = new DevComponents.AdvTree.Node();
            newNode.Text = pathArr;
            newNode.Image = global::ElroLio.Toolbox.Properties.Resources.new_log16x16;
            // The tag must hold the exact full path, because removeNode finds nodes by comparing
            // it with the path in the Deleted event.
            newNode.Tag = path;
            newNode.ContextMenu = contextMenuNODES;
            newNode.NodeClick += new EventHandler( subFileNodeClick );

            // New files go to index 0, so live additions appear above the name-sorted list that
            // was loaded at startup.
            n.Nodes.Insert(0, newNode);
        }

        /// <summary>
        /// Upon deleting a new file, this will remove it from the Tree.
        /// </summary>
        /// <param name="s">Where the file has been deleted from(Which specific node such as Desktop, Temp or Log)</param>
        /// <param name="path">Absolute Path of the file deleted.</param>
        private void removeNode( WatchSource s, string path )
        {
            Node n;

            switch (s)
            {
                case WatchSource.LogDirectory: n = LogFilesFileSystemNode; break;
                case WatchSource.TempFiles: n = TempFileSystemNode; break;
                case WatchSource.Desktop: n = DesktopFileSystemNode; break;
                case WatchSource.Unknown: return;
                default: return;
            }

            // Only the first node whose tag equals the path is removed. The comparison is exact,
            // so a path that differs only in letter case is not found.
            for( int index = 0; index < n.Nodes.Count; index++ )
                if( n.Nodes[index].TagString == path ) {
                    n.Nodes.RemoveAt(index);
                    return;
                }

            return;
        }
        #endregion

        #region contextMenuNODES /  textBoxMenu Event Methods
        /// <summary>
        /// This method will clear out the log file displaying window.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subLogWindowClear(object sender, EventArgs e)
        {
            textBoxEx1.Text = string.Empty;
        }

        /// <summary>
        /// This method is called from the ContextMenu.  Allowing a user to delete a file from the Tree System.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subContextMenuDelete(object sender, EventArgs e)
        {
            // While we are reading the log file contents, don't allow a deletion.
            if( !textBoxEx1.Enabled ) return;

            try 
            { 
                Node n = TreeViewFiles.SelectedNode; // Retrieve the node.
                // Only the file is deleted here. The tree node goes away when the watcher reports
                // the deletion and removeNode runs.
                File.Delete((string)n.Tag);
            } 
            catch (Exception ex) 
            { 
                ElroLio.Toolbox.Core.Managers.MsgMgr.DisplayIssue( ElroLio.Toolbox.Core.Managers.TCM.DT, "Delete Failed: " + ex.Message, ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Error ); 
            }
        }

        /// <summary>
        /// This method will call calculate the email url and then prompt for additional case information so that we can supply additional important information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subMail(object sender, EventArgs e)
        {
            // If there isn't anything to send, don't let the user email nothing!
            if (!textBoxEx1.Enabled)
            {
                menu_Email.Enabled = false;
                return;
            }

            ElroLio.Toolbox.Components.DebugCheck.Forms.UserInformation ui = new ElroLio.Toolbox.Components.DebugCheck.Forms.UserInformation();
            ui.StartPosition = FormStartPosition.CenterParent; // Start the window in the center.
            // Closing the information dialog with Cancel ends the send without building a message.
            if( ui.ShowDialog() == DialogResult.Cancel ) return; // Window has been closed without any information being entered.

            // Calculate the email URL.
            StringBuilder s = new StringBuilder();
            // The subject depends on whether a name was given. With no name: "?subject=<company>
            // is submitting debug check data". With a name, it is placed in brackets after the
            // company.
            StringBuilder r = s.Append("mailto:support@toolvendor.example");

            if( ui.FirstLastName == string.Empty )
                s.Append( "?subject=" + ui.CompanyName + " is submitting debug check data" );
            else
                s.Append( "?subject=" + ui.CompanyName + " [" + ui.FirstLastName + "] is submitting debug check data" );
            
            // Create the bodypart of the email, it has the necessarry information as well as a message about not pasting.
            string k = formatMail( ui );
            // formatMail always starts with the case header, so a body is always added.
            if( k != string.Empty ) s.Append( "&body=" + k );

            // Allow the user to paste the log file contents!! Very nice, saves an extra step!
            if( string.IsNullOrEmpty( textBoxEx1.Text ) == false ) System.Windows.Forms.Clipboard.SetText( textBoxEx1.Text );
            else return;

            // Launch the default mail program.
            launchMail( s.ToString() );
        }

        /// <summary>
        /// This method will actually format the body of the Email being invokved.
        /// </summary>
        /// <param name="e">User Information that was entered from the previous window. Name, Email, Company, Etc.</param>
        /// <returns>The string body portion of the Email. </returns>
        private string formatMail( ElroLio.Toolbox.Components.DebugCheck.Forms.UserInformation e ) {

            StringBuilder s = new StringBuilder();
            // Every field is followed by an encoded line break even when it is empty, so company,
            // number, name and email always stay on the same lines. For example, an empty number
            // still leaves a blank second line.
            StringBuilder a = s.Append( "Case Information %0D%0A================%0D%0A" );

            // Line breaks are written as %0D%0A so that the mail program keeps them.
            if( e.CompanyName != string.Empty ) s.Append( e.CompanyName );
            s.Append("%0D%0A");

            if( e.CompanyNumber != string.Empty )
                s.Append( e.CompanyNumber );
            StringBuilder c = s.Append("%0D%0A");

            if( e.FirstLastName != string.Empty ) s.Append( e.FirstLastName );
            StringBuilder h = s.Append("%0D%0A");

            if( e.EmailAddress != string.Empty ) s.Append( e.EmailAddress );
            StringBuilder J = s.Append("%0D%0A");


            // An extra line break separates the case details from the paste request.
            s.Append( "%0D%0A" );
                StringBuilder messg = s.Append( "********************************************************************%0D%0A" +
                                        "Please, do not press send yet!%0D%0A" +
                                        "Please paste the log information in this email.%0D%0A" +
                                        "(Achieved by Right Clicking after this message and selecting: Paste)%0D%0A" +
                                        "********************************************************************%0D%0A" +
                                        "%0D%0A" +
                                        "%0D%0A");


            return s.ToString();
        }

        /// <summary>
        /// Method to launch the current location of windows default mail program.
        /// </summary>
        /// <param name="u">The prepared mailto URL with the subject line and the body.</param>
        private void launchMail( string u )
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();

            // UseShellExecute must be true for a mailto URL to open in the default mail program
            // instead of being started as a file.
            p.StartInfo.FileName = u;
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.RedirectStandardOutput = false;

            bool started = p.Start();

            // Disposing only releases the local process handle; the mail program keeps running.
            p.Dispose();
        }

        /// <summary>
        /// Opening the node menu enables every item. Hovering an item then resets it to match the
        /// log box state.
        /// </summary>
        private void menu_Email_MouseEnter(object sender, EventArgs e)
        {
            menu_Email.Enabled = true;
            deletenode.Enabled = true;
            menu_Copy_File.Enabled = true;
            menu_Copy_Contents.Enabled = true;
            menu_Copy_Link.Enabled = true;
        }

        /// <summary>
        /// All five items follow textBoxEx1.Enabled, so they are greyed out after a failed read.
        /// </summary>
        private void br_Email_MouseEnter(object sender, EventArgs e)
        {
            menu_Email.Enabled = textBoxEx1.Enabled;
            deletenode.Enabled = textBoxEx1.Enabled;
            menu_Copy_File.Enabled = textBoxEx1.Enabled;
            menu_Copy_Contents.Enabled = textBoxEx1.Enabled;
            menu_Copy_Link.Enabled = textBoxEx1.Enabled;
        }

        /// <summary>
        /// Method handles the functionality to copy the contents of the selected log file to the clipboard.
        /// </summary>
        /// <param name="sender">Method Call Source Representation.</param>
        /// <param name="e">Args Call Source Representation.</param>
        private void menu_Copy_Contents_Click( object sender, EventArgs e ) {
            if( TreeViewFiles.SelectedNode == null ) return;

            // The file is read again without touching the display. The copy still happens only
            // when the log box is not empty, and not when the read gave nothing (an unreadable file).
            string dt = displayFileContents( null, TreeViewFiles.SelectedNode.TagString, false );

            if( string.IsNullOrEmpty( textBoxEx1.Text ) == false && string.IsNullOrEmpty( dt ) == false )
                System.Windows.Forms.Clipboard.SetText( dt );
        }

        /// <summary>
        /// This method will copy the physical file to the clipboard for which the user can paste it into an Email for instance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Copy_File_Click(object sender, EventArgs e)
        {
            // Create a new dataobject.
            DataObject data = new DataObject();

            // Copy the selected node to the clipboard
            string[] selectedNode = new string[1];
            selectedNode[0] = TreeViewFiles.SelectedNode.TagString;
            // FileDrop takes an array of full paths, so the clipboard holds the file itself.
            // Passing true also allows conversion to compatible formats.
            data.SetData( System.Windows.Forms.DataFormats.FileDrop, true, selectedNode );
            
            if( data == null ) return;
            // Passing true keeps the data on the clipboard after this application exits.
            System.Windows.Forms.Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// This method will clear the entire display box on the screen "actually resetting the colors as well".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subTextBoxMenu_Clear(object sender, EventArgs e)
        {
            textBoxEx1.Text = string.Empty;
            lastPath = string.Empty; // The box no longer shows the cached file.
        }
        #endregion

        #region Methods to Control the Debug Status regarding user selection
        /// <summary>
        /// Interrupt this form, simply stating please wait during a refresh of the DebugCheck.
        /// </summary>
        private void subRefresh() {
            textBoxEx1.Text = string.Empty; // Clear out all log contents.
            lastPath = string.Empty; // The box no longer shows the cached file.
            // Only the log directory node is cleared, because showNodesWithFiles refreshes with
            // true and re-adds only that folder.
            LogFilesFileSystemNode.Nodes.Clear(); // Cycle through all the log file entries and dellocate them.

            showNodesWithFiles();
        }

        /// <summary>
        /// This method will determine with device is the owner, this then allows a user to start the debug process for that specific device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subMonitorDevChanged( object sender, ElroLio.Toolbox.Components.DebugCheck.Controls.Events.MonitoringDeviceSelectedEventArgs e )
        {
            // The status panel and button text follow only the result of GetSelectedDebugStatus. The
            // sender and event arguments are not read.
            bool enable = true;

            // Retrieve the current debug status from the settings.
            bool boolean = bSetup.GetSelectedDebugStatus();

            // First we need to verify the debug status.
            if (!boolean)
            {
                DebugStatus.Text = "Debug Disabled";
                DebugStatus.Style.BackColor1.Color = Color.FromArgb( 255, 191, 191, 162 );
                DebugStatus.Style.BackColor2.Color = Color.FromArgb( 255, 152, 152, 126 );
                DebugStatus.Style.GradientAngle = 90;

                BN_Enable.Text = "Enable Debug";
                BN_Enable.Checked = false;
            }
            else if (boolean == enable)
            {
                DebugStatus.Text = "Debug Enabled";
                DebugStatus.Style.BackColor1.Color = Color.FromArgb( 255, 60, 166, 65 );
                DebugStatus.Style.BackColor2.Color = Color.FromArgb( 255, 45, 125, 49 );
                DebugStatus.Style.GradientAngle = 90;

                BN_Enable.Text = "Disable Debug";
                BN_Enable.Checked = true;
            }

            // Might as well just refresh.
            subRefresh();
        }

        /// <summary>
        /// This method sets up the watcher for the log directory, creating the directory
        /// when it doesn't exist yet, and then refreshes the log directory node.
        /// </summary>
        private void showNodesWithFiles() {
            // With no log path, the watcher stops raising events but keeps whatever Path it had.
            if( bSetup.GetLogDirectory == string.Empty )
            {
                FileWatcherLog.EnableRaisingEvents = false;
            }
            else
            {
                // The directory is created first because the watcher's Path setter throws for a
                // folder that does not exist.
                if( !Directory.Exists( bSetup.GetLogDirectory ) )
                    Directory.CreateDirectory( bSetup.GetLogDirectory );

                try
                {
                    FileWatcherLog.Path = bSetup.GetLogDirectory;
                    FileWatcherLog.Filter = bSetup.debugFilter;
                    FileWatcherLog.EnableRaisingEvents = true;
                }
                catch( ArgumentException )
                {
                    // An empty path here makes RefreshTree and subFilesysChanges skip the log
                    // directory until a valid path is set.
                    FileWatcherLog.Path = string.Empty;
                    FileWatcherLog.Filter = bSetup.debugFilter;
                    FileWatcherLog.EnableRaisingEvents = false;
                }
            }

            RefreshTree( true );
        }

        /// <summary>
        /// The method that gets called when the user presses the BN_Enable Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subGenericStartDebug( object sender, EventArgs e )
        {

            // Don't change the debug status while the driver is in use.
            if (PassThru.ActivityMgr.IsActive(ToolboxCM.SelectedDevice))
            {
                // The same activity check runs twice in a row; the message is shown only when both
                // calls report activity.
                if( PassThru.ActivityMgr.IsActive( ToolboxCM.SelectedDevice ) )
                {
                    ElroLio.Toolbox.Core.Managers.MsgMgr.DisplayIssue( ElroLio.Toolbox.Core.Managers.TCM.DT, DriverInUseMessage, ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Error );
                    return; 
                }
            }

            bool failed = true;
            // With no device stored, the button is unchecked and disabled. subPassThruDevChanged
            // enables it again once a device message arrives.
            if( string.IsNullOrEmpty(ConfMgr.GetString(Constants.PassThruDevice)) == true )
            {
                ElroLio.Toolbox.Core.Managers.MsgMgr.DisplayIssue( ElroLio.Toolbox.Core.Managers.TCM.DT, "PassThru Device not selected. Please select a PassThru device from the upper right hand corner.", ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Error );
                BN_Enable.Checked = false;
                BN_Enable.Enabled = false;
                return;
            }
            else
            {
                uint b;
                // BN_Enable checks itself on click, so Checked already holds the state the user
                // asked for when this handler runs.
                bool tf = BN_Enable.Checked;
                if( tf == false )
                {
                    // The result of disabling is not checked. The message below is shown after
                    // every disable.
                    bool a = bSetup.SetDebugMode(false);

                    // Disable always succeedes, so we will also just tell them that debug should be disabled.
                    UserMessageManager.ShowException(ExceptionMessageLevels.WarningInformation,
                        string.Format(DebugStillEnabledMessage, DevMgr.GetDeviceName(ConfMgr.GetString(Constants.PassThruDevice))));
                }
                else if (tf == failed)
                {
                    bool a = bSetup.SetDebugMode(true);
                    // A failed enable unchecks the button again so it matches the real state.
                    if( a == false ) BN_Enable.Checked = false;

                    if (a)
                        UserMessageManager.ShowConfirmException(
                            string.Format(DebugStillEnabledMessage, DevMgr.GetDeviceName(ConfMgr.GetString(Constants.PassThruDevice))));
                }

                // This sets the NI Device Driver Trace to On/Off, this is obviously a request by the user.
                b = PassThru.PCM.subNI_SetDebug( ToolboxCM.SelectedDevice );
                if( b != 0x00 )
                {
                    ElroLio.Toolbox.Core.Managers.MsgMgr.DisplayIssue( ElroLio.Toolbox.Core.Managers.TCM.DT, DriverInUseMessage, ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Error );
                    return;
                }
                
            }
        }
        #endregion

        #region PassThru Device Methods
        /// <summary>
        /// Enables the debug button only while a PassThru device is selected.
        /// </summary>
        /// <param name="sender">Method Call for Source Representation.</param>
        /// <param name="e">Argurments for Source Representation.</param>
        private void subPassThruDevChanged(object sender, ElroLio.Toolbox.Core.Managers.Events.DeviceChangedEventArgs e)
        {
            // An empty message disables the debug button; any other message enables it.
            if (e.Message != string.Empty)
                BN_Enable.Enabled = true;
            else
                BN_Enable.Enabled = false;
        }


        private void copyFilePath_Click( object sender, EventArgs e ) {

            // We have no node selected.
            if( TreeViewFiles.SelectedIndex == -1 ) return;

            // Copy to the clipboard the path of the node selected.
            if( !string.IsNullOrEmpty( (string)TreeViewFiles.SelectedNode.Tag ) )
                System.Windows.Forms.Clipboard.SetText( (string)TreeViewFiles.SelectedNode.Tag );
        }

        /// <summary>
        /// Copies the selected text of the log window to the clipboard, or the whole log when nothing is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subGenericMnuCopy( object sender, EventArgs e ) {
            if( textBoxEx1.Enabled )
            {
                if( textBoxEx1.Selection.Text != string.Empty )
                {
                    System.Windows.Forms.Clipboard.SetText( textBoxEx1.Selection.Text );
                    return;
                }

                if( !string.IsNullOrEmpty( textBoxEx1.Text ) )
                    System.Windows.Forms.Clipboard.SetText( textBoxEx1.Text );
            }
        }

        /// <summary>
        /// Opens the folder of the selected base node inside of windows explorer.
        /// </summary>
        /// <param name="sender">Method Call for Source Representation.</param>
        /// <param name="e">Argurments for Source Representation.</param>
        private void subAdvTreeNodeDoubleClick(object sender, EventArgs e)
        {
            // First verify that we have selected a device. 
            if (string.IsNullOrEmpty(ConfMgr.GetString(Constants.PassThruDevice)) == true)
            {
                ElroLio.Toolbox.Core.Managers.MsgMgr.DisplayIssue( ElroLio.Toolbox.Core.Managers.TCM.DT, "PassThru Device not selected. Please select a PassThru device from the upper right hand corner.", ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Error );
                BN_Enable.Checked = false;
                return;
            }

            // Check to see which node we have clicked on, if we have clicked on a file instead, this method does nothing.
            // If we click on the base nodes, it will open that directory inside of windows explorer.
            if (TreeViewFiles.SelectedNode == DesktopFileSystemNode)
            {
                // Only the three root nodes open a folder; a file node falls through every test
                // and nothing happens.
                Process.Start( FileWatcherDesktop.Path );
            }
            else if (TreeViewFiles.SelectedNode == LogFilesFileSystemNode)
            {
                Process.Start( FileWatcherLog.Path );
            }
            else if (TreeViewFiles.SelectedNode == TempFileSystemNode)
            {
                Process.Start( FileWatcherTemp.Path );
            }
        }
        #endregion

        /// <summary>
        /// Allows the user to tap into the keyboard action instead of having to use the right click menu.
        /// </summary>
        /// <param name="sender">Method Call for Source Representation.</param>
        /// <param name="e">Argurments for Source Representation.</param>
        private void subAdvTreeKeyUp(object sender, KeyEventArgs e)
        {
            Node n = TreeViewFiles.SelectedNode;
            if (n == null) return;

            // The Delete key acts only on file nodes. The three root nodes hold no file path in
            // their tags.
            if (n != TempFileSystemNode && n != LogFilesFileSystemNode)
                {
                    if (n != DesktopFileSystemNode)
                    {
                        if (e.KeyValue == (int)Keys.Delete)
                        {
                            try
                            {
                                // As with the menu delete, the node is removed later by the
                                // watcher's Deleted event, not here.
                                File.Delete((string)n.Tag);
                            }
                            catch (Exception ex)
                            {
                                ElroLio.Toolbox.Core.Managers.MsgMgr.DisplayIssue( ElroLio.Toolbox.Core.Managers.TCM.DT, "Delete Failed: " + ex.Message, ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Error );
                            }

                        }
                    }
                }
        }
        
        /// <summary>
        /// This method opens the selected Log File with its default program.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subContextMenuOpenNodeo(object sender, EventArgs e)
        {
          if (TreeViewFiles.SelectedNode == null) return;
          Process.Start( TreeViewFiles.SelectedNode.TagString );
        }

        /// <summary>
        /// When a user selects the font special menu item, we want to present a dialog window to allow them to select a font.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subTextBoxMenu_Font(object sender, EventArgs e) {

            System.Windows.Forms.FontDialog fDiag = new FontDialog();
            fDiag.AllowScriptChange = false;
            try {
                // Any exception while showing the dialog or applying the font is reported as an
                // unsupported font. The exception text is added only for an internal device.
                if( DialogResult.OK == fDiag.ShowDialog() ) {
                    applyFont( fDiag.Font );
                }

            } catch( Exception ex ) {

                if( DevMgr.IsInternalDevice( DeviceMgr.PassThruDevice() ) )
                {
                    DevComponents.DotNetBar.TaskDialogInfo taskDialog = new DevComponents.DotNetBar.TaskDialogInfo();
                    taskDialog.DialogButtons = DevComponents.DotNetBar.eTaskDialogButton.Ok;
                    taskDialog.Header = "Not Supported";
                    taskDialog.Text = "Adobe fonts are not supported.\r\n\r\n Exception:\r\n " + ex.Message + "\r\n";
                    taskDialog.Title = "Sorry. . .";
                    taskDialog.TaskDialogIcon = DevComponents.DotNetBar.eTaskDialogIcon.ShieldError;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.TaskDialog.Show( taskDialog );
                }
                else
                {
                    DevComponents.DotNetBar.TaskDialogInfo taskDialog = new DevComponents.DotNetBar.TaskDialogInfo();
                    taskDialog.DialogButtons = DevComponents.DotNetBar.eTaskDialogButton.Ok;
                    taskDialog.Header = "Not Supported";
                    taskDialog.Text = "Adobe fonts are not supported.\r\n";
                    taskDialog.Title = "Sorry. . .";
                    taskDialog.TaskDialogIcon = DevComponents.DotNetBar.eTaskDialogIcon.ShieldError;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.TaskDialog.Show( taskDialog );
                }
            }            
        }

        /// <summary>
        /// Applies the selected font to all styles of the log window.
        /// </summary>
        /// <param name="f">The font to apply.</param>
        private void applyFont( Font f ) {
            textBoxEx1.Styles.Default.Font = f;

            // Styles 0 through 31 are set by index, then each predefined style by name, so every
            // style shown in the box uses the chosen font.
            for (int i = 0; i < 32; i++)
                textBoxEx1.Styles[i].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.BraceBad].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.BraceLight].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.CallTip].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.ControlChar].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.Default].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.IndentGuide].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.LastPredefined].Font = f;
            textBoxEx1.Styles[ScintillaNet.StylesCommon.Max].Font = f;
        }

        /// <summary>
        /// This method is called by a menu item that forces a log contents refresh.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subReload( object sender, EventArgs e ) {
            if( TreeViewFiles.SelectedNode == null ) return;

            // Refresh Now passes true, so the view jumps to the bottom when Auto-Scroll is
            // checked. It reloads only when the text length or path has changed, or the box was
            // cleared or showed a failed read since.
            displayFileContents( textBoxEx1, TreeViewFiles.SelectedNode.TagString, true );
        }

        /// <summary>
        /// Opens the folder that holds the selected log file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFolder_Click( object sender, EventArgs e ) {
            if( TreeViewFiles.SelectedNode == null ) return;
            if( TreeViewFiles.SelectedNode.TagString == null ) return;

            // The folder of the file; for example, C:\Temp\a.txt opens C:\Temp.
            Process.Start( Path.GetDirectoryName( TreeViewFiles.SelectedNode.TagString ) );
        }
        #region Utilizing Mouse Locations and DLL Imports in User32.dll, as well as copying/exec files
        
        /// <summary>
        /// Send Message API for Moving to the Bottom of the Window, allows us to auto-scroll to the bottom.
        /// </summary>
        /// <param name="hWnd">The window handler to recieve the message.</param>
        /// <param name="msg">The Message being sent</param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns>0</returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Stops or resumes the painting of a window.
        /// </summary>
        /// <param name="hWndLock">The window to lock, IntPtr.Zero unlocks.</param>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Pauses (the box's handle) or resumes (IntPtr.Zero) the painting of the log box. Where user32.dll
        /// does not exist (Mono) the box is hidden for that time instead.
        /// </summary>
        private bool lockLogWindow(IntPtr hWndLock)
        {
            try { return LockWindowUpdate(hWndLock); }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                textBoxEx1.Visible = hWndLock == IntPtr.Zero;
                return false;
            }
        }

        /// <summary>
        /// Scrolls the log box to its end (WM_VSCROLL = 277, SB_BOTTOM = 7); through the box itself where
        /// user32.dll is not Windows' own (Mono).
        /// </summary>
        private void scrollLogToBottom()
        {
            // Mono's user32 takes SendMessage but does nothing with WM_VSCROLL.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SendMessage(textBoxEx1.Handle, 277, new UIntPtr(7u), IntPtr.Zero);
            else
            {
                textBoxEx1.SelectionStart = textBoxEx1.TextLength;
                textBoxEx1.ScrollToCaret();
            }
        }

        /// <summary>
        /// This method checks the users mouse position when they have highlighted a segment of text.  Simply,this will determine
        /// if it's an Error Message or a PCMScan Command.
        /// </summary>
        /// <param name="sender">Method Call for Source Representation.</param>
        /// <param name="e">Parameters of MouseEvent as it is implied to.</param>
        private void subLocateTextSelection(object sender, MouseEventArgs e)
        {
            // Selections longer than 4128 characters are ignored. The rest are trimmed and passed
            // to the converter whole.
            if( textBoxEx1.Selection.Length > 0 ) {

                if( textBoxEx1.Selection.Text.Length > 4128 ) return;
                string x = textBoxEx1.Selection.Text.Trim();

                // The label prefix is at most the first 15 characters; for example, a 40-character
                // selection shows its first 15 in brackets.
                int length = ( x.Length > 15 ) ? 15 : x.Length;
                string c = x.Substring( 0, length );

                string conv = PassThru.Converters.Convert365BytesToString( x );

                // If we couldn't convert it, don't even display in the label.
                if( string.IsNullOrEmpty( conv ) || c.Contains( "\r\n" ) )
                {
                    ts_ConvertedValue.Text = string.Empty;
                    return;
                }

                // Set the new text.
                ts_ConvertedValue.Text = "[" + c + "]: " + conv;
            }
            else // We have no selected text.
                ts_ConvertedValue.Text = string.Empty;
        }
        /// <summary>
        /// This method is called by the refresh item on the display context menu, allows us to check status of the syntax highlight button.
        /// If this is not checked, then the file will go when a new selection is made.  Currently, this is a little choppy and needs work.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onCheckChanged( object sender, EventArgs e)
        {
            // The field follows the item's checked state; AutoCheckOnClick has already toggled it
            // by the time Click runs.
            SyntaxHighlighting = this.btn_DisableSyntHighlight.Checked;
        }

        private void onShowCheckProp(object sender, EventArgs e)
        {
            // On the trial, the highlighting item is forced on and locked every time the menu
            // opens.
            if( ToolboxCM.IsTrial ) {
                this.btn_DisableSyntHighlight.Checked = true;
                this.btn_DisableSyntHighlight.Enabled = false;
                SyntaxHighlighting = true;
                return;
            }

              this.btn_DisableSyntHighlight.Enabled = true;
              // Outside the trial, the item shows the current setting each time the menu opens.
              this.btn_DisableSyntHighlight.Checked = SyntaxHighlighting;


        }

        #endregion

        private void textBoxEx1_Resize(object sender, EventArgs e)
        {
            // If we are viewing PCMSCAN, we want to have it fill the screen, otherwise it will only take up
            // the first 800 width of the screen no matter how large you make the window to display the log 
            // contents.
            textBoxEx1.Scrolling.HorizontalWidth = textBoxEx1.Width - 45; //Total Leftside Width (with Operating System Offset)
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            ErrMgr.ComponentExeHandler(this, disposing);
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.IO.FileSystemWatcher FileWatcherTemp;
        private System.IO.FileSystemWatcher FileWatcherLog;
        private System.IO.FileSystemWatcher FileWatcherDesktop;
        private DevComponents.DotNetBar.ButtonItem contextMenuNODES;
        private DevComponents.DotNetBar.ButtonItem menu_Copy_File;
        private DevComponents.DotNetBar.ButtonItem deletenode;
        private DevComponents.DotNetBar.ButtonItem menu_Email;
        private DevComponents.DotNetBar.LabelItem lbl_Menu;
        private DevComponents.DotNetBar.ButtonItem menu_Copy_Contents;
        private DevComponents.DotNetBar.ButtonItem textBoxMenu;
        private DevComponents.DotNetBar.ButtonItem clearLogWindow;
        private DevComponents.DotNetBar.ButtonItem menu_Copy_Link;
        private DevComponents.DotNetBar.LabelItem lbl_LW;
        private DevComponents.DotNetBar.ButtonItem autoRefreshItem;
        private DevComponents.DotNetBar.ButtonItem autoScrollBottomMenuItem;
        private DevComponents.DotNetBar.ButtonItem subTextBoxMenuCopy;
        private DevComponents.DotNetBar.ButtonItem contextMenuOPENFOLDER;
        private DevComponents.DotNetBar.ButtonItem openFolderNode;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx DebugStatus;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx pnl_LogFiles;
        private DevComponents.AdvTree.AdvTree TreeViewFiles;
        private DevComponents.AdvTree.Node DesktopFileSystemNode;
        private DevComponents.AdvTree.Node LogFilesFileSystemNode;
        private DevComponents.AdvTree.Node TempFileSystemNode;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ButtonX btn_Clear;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX BN_Enable;
        private DevComponents.DotNetBar.ButtonItem opennode;
        private DevComponents.DotNetBar.ButtonItem subPP_Submit_Click;
        private DevComponents.DotNetBar.ButtonItem textBoxMenu_Font;
        private DevComponents.DotNetBar.ButtonItem btn_LogWinRefresh;
        private DevComponents.DotNetBar.ButtonItem newnode;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ts_ConvertedValue;
        private DevComponents.DotNetBar.ButtonItem btn_DisableSyntHighlight;
        private DevComponents.DotNetBar.PanelEx pnl_PlzWait;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private ElroLio.Controls.TextEditors.TextBoxEx textBoxEx1;
        private DevComponents.DotNetBar.ButtonX btn_CopyToClip;

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btn_Clear = new DevComponents.DotNetBar.ButtonX();
            this.btn_CopyToClip = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_Enable = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.pnl_PlzWait = new DevComponents.DotNetBar.PanelEx();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contextMenuNODES = new DevComponents.DotNetBar.ButtonItem();
            this.lbl_Menu = new DevComponents.DotNetBar.LabelItem();
            this.opennode = new DevComponents.DotNetBar.ButtonItem();
            this.newnode = new DevComponents.DotNetBar.ButtonItem();
            this.menu_Copy_Contents = new DevComponents.DotNetBar.ButtonItem();
            this.menu_Copy_File = new DevComponents.DotNetBar.ButtonItem();
            this.menu_Copy_Link = new DevComponents.DotNetBar.ButtonItem();
            this.deletenode = new DevComponents.DotNetBar.ButtonItem();
            this.menu_Email = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxMenu = new DevComponents.DotNetBar.ButtonItem();
            this.lbl_LW = new DevComponents.DotNetBar.LabelItem();
            this.subTextBoxMenuCopy = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxMenu_Font = new DevComponents.DotNetBar.ButtonItem();
            this.clearLogWindow = new DevComponents.DotNetBar.ButtonItem();
            this.btn_DisableSyntHighlight = new DevComponents.DotNetBar.ButtonItem();
            this.btn_LogWinRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.autoRefreshItem = new DevComponents.DotNetBar.ButtonItem();
            this.autoScrollBottomMenuItem = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuOPENFOLDER = new DevComponents.DotNetBar.ButtonItem();
            this.openFolderNode = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxEx1 = new ElroLio.Controls.TextEditors.TextBoxEx();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ts_ConvertedValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnl_LogFiles = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.TreeViewFiles = new DevComponents.AdvTree.AdvTree();
            this.DesktopFileSystemNode = new DevComponents.AdvTree.Node();
            this.LogFilesFileSystemNode = new DevComponents.AdvTree.Node();
            this.TempFileSystemNode = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.DebugStatus = new DevComponents.DotNetBar.PanelEx();
            this.subPP_Submit_Click = new DevComponents.DotNetBar.ButtonItem();
            this.FileWatcherTemp = new System.IO.FileSystemWatcher();
            this.FileWatcherLog = new System.IO.FileSystemWatcher();
            this.FileWatcherDesktop = new System.IO.FileSystemWatcher();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnl_PlzWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEx1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pnl_LogFiles.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileWatcherTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileWatcherLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileWatcherDesktop)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.MinimumSize = new System.Drawing.Size(630, 465);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(630, 465);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.DarkGray;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.groupPanel1);
            this.panelEx2.Controls.Add(this.groupPanel2);
            this.panelEx2.Controls.Add(this.panel1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.MinimumSize = new System.Drawing.Size(630, 465);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(630, 465);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 13;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btn_Clear);
            this.groupPanel1.Controls.Add(this.btn_CopyToClip);
            this.groupPanel1.Location = new System.Drawing.Point(460, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(167, 82);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 23;
            this.groupPanel1.Text = "Log Commands";
            // 
            // btn_Clear
            // 
            this.btn_Clear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Clear.ColorTable = DevComponents.DotNetBar.eButtonColor.FlatOrange;
            this.btn_Clear.CustomColorName = "DT";
            this.btn_Clear.FocusCuesEnabled = false;
            this.btn_Clear.Location = new System.Drawing.Point(3, 33);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_Clear.Size = new System.Drawing.Size(155, 23);
            this.btn_Clear.TabIndex = 7;
            this.btn_Clear.Text = "Clear Log Window";
            this.btn_Clear.Click += new System.EventHandler(this.subTextBoxMenu_Clear);
            // 
            // btn_CopyToClip
            // 
            this.btn_CopyToClip.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_CopyToClip.ColorTable = DevComponents.DotNetBar.eButtonColor.FlatOrange;
            this.btn_CopyToClip.CustomColorName = "DT";
            this.btn_CopyToClip.FocusCuesEnabled = false;
            this.btn_CopyToClip.Location = new System.Drawing.Point(3, 5);
            this.btn_CopyToClip.Name = "btn_CopyToClip";
            this.btn_CopyToClip.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_CopyToClip.Size = new System.Drawing.Size(155, 23);
            this.btn_CopyToClip.TabIndex = 6;
            this.btn_CopyToClip.Text = "Copy To Clipboard";
            this.btn_CopyToClip.Click += new System.EventHandler(this.subGenericMnuCopy);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.BN_Enable);
            this.groupPanel2.Location = new System.Drawing.Point(3, 7);
            this.groupPanel2.MinimumSize = new System.Drawing.Size(292, 82);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(451, 82);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.Class = "";
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 22;
            this.groupPanel2.Text = "Set Debug Status";
            // 
            // BN_Enable
            // 
            this.BN_Enable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Enable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_Enable.AutoCheckOnClick = true;
            this.BN_Enable.BackColor = System.Drawing.Color.Transparent;
            this.BN_Enable.ColorTable = DevComponents.DotNetBar.eButtonColor.FlatOrange;
            this.BN_Enable.CustomColorName = "DT";
            this.BN_Enable.FocusCuesEnabled = false;
            this.BN_Enable.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BN_Enable.Location = new System.Drawing.Point(46, 5);
            this.BN_Enable.Name = "bn_Enable";
            this.BN_Enable.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.BN_Enable.Size = new System.Drawing.Size(353, 51);
            this.BN_Enable.TabIndex = 20;
            this.BN_Enable.Text = "Enable Debug";
            this.BN_Enable.Click += new System.EventHandler(this.subGenericStartDebug);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panelEx4);
            this.panel1.Controls.Add(this.expandableSplitter1);
            this.panel1.Controls.Add(this.pnl_LogFiles);
            this.panel1.Location = new System.Drawing.Point(0, 94);
            this.panel1.MinimumSize = new System.Drawing.Size(630, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 371);
            this.panel1.TabIndex = 12;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.pnl_PlzWait);
            this.panelEx4.Controls.Add(this.contextMenuBar1);
            this.panelEx4.Controls.Add(this.textBoxEx1);
            this.panelEx4.Controls.Add(this.statusStrip1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(185, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(445, 371);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 2;
            // 
            // pnl_PlzWait
            // 
            this.pnl_PlzWait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnl_PlzWait.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_PlzWait.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_PlzWait.Controls.Add(this.reflectionLabel1);
            this.pnl_PlzWait.Location = new System.Drawing.Point(111, 154);
            this.pnl_PlzWait.Name = "pnl_PlzWait";
            this.pnl_PlzWait.Size = new System.Drawing.Size(222, 63);
            this.pnl_PlzWait.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_PlzWait.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnl_PlzWait.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(169)))), ((int)(((byte)(104)))));
            this.pnl_PlzWait.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_PlzWait.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_PlzWait.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_PlzWait.Style.GradientAngle = 90;
            this.pnl_PlzWait.TabIndex = 17;
            this.pnl_PlzWait.Visible = false;
            // 
            // reflectionLabel1
            // 
            // 
            // 
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Location = new System.Drawing.Point(0, 1);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.Size = new System.Drawing.Size(222, 60);
            this.reflectionLabel1.TabIndex = 0;
            this.reflectionLabel1.Text = "<b><div align=\"center\"><font size=\"+6\"><i>Please Wait.</i></font></div></b>";
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.CanCustomize = false;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contextMenuNODES,
            this.textBoxMenu,
            this.contextMenuOPENFOLDER});
            this.contextMenuBar1.Location = new System.Drawing.Point(302, 12);
            this.contextMenuBar1.Name = "ContectMenuBar";
            this.contextMenuBar1.Size = new System.Drawing.Size(134, 69);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 13;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // contextMenuNODES
            // 
            this.contextMenuNODES.AutoExpandOnClick = true;
            this.contextMenuNODES.CanCustomize = false;
            this.contextMenuNODES.Name = "CM_Nodes";
            this.contextMenuNODES.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_Menu,
            this.opennode,
            this.newnode,
            this.menu_Copy_Contents,
            this.menu_Copy_File,
            this.menu_Copy_Link,
            this.deletenode,
            this.menu_Email});
            this.contextMenuNODES.Text = "NodeContextMenu";
            this.contextMenuNODES.PopupShowing += new System.EventHandler(this.menu_Email_MouseEnter);
            // 
            // lbl_Menu
            // 
            this.lbl_Menu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.lbl_Menu.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lbl_Menu.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbl_Menu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.lbl_Menu.Name = "lbl_Menu";
            this.lbl_Menu.PaddingBottom = 1;
            this.lbl_Menu.PaddingLeft = 10;
            this.lbl_Menu.PaddingTop = 1;
            this.lbl_Menu.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lbl_Menu.Text = "Log Menu";
            // 
            // opennode
            // 
            this.opennode.Image = global::ElroLio.Toolbox.Properties.Resources._1264438738_insert_link;
            this.opennode.Name = "btn_OpenFile";
            this.opennode.Text = "Open File";
            this.opennode.Click += new System.EventHandler(this.subContextMenuOpenNodeo);
            // 
            // newnode
            // 
            this.newnode.Image = global::ElroLio.Toolbox.Properties.Resources._1264434777_folder_open;
            this.newnode.Name = "btn_OpenFolder";
            this.newnode.Text = "Open Folder";
            this.newnode.Click += new System.EventHandler(this.openFolder_Click);
            // 
            // menu_Copy_Contents
            // 
            this.menu_Copy_Contents.BeginGroup = true;
            this.menu_Copy_Contents.Image = global::ElroLio.Toolbox.Properties.Resources._1265482802_copy;
            this.menu_Copy_Contents.Name = "NCM_Copy_Contents";
            this.menu_Copy_Contents.Text = "Copy (Contents)";
            this.menu_Copy_Contents.MouseEnter += new System.EventHandler(this.br_Email_MouseEnter);
            this.menu_Copy_Contents.Click += new System.EventHandler(this.menu_Copy_Contents_Click);
            // 
            // menu_Copy_File
            // 
            this.menu_Copy_File.Image = global::ElroLio.Toolbox.Properties.Resources._1265483587_page_copy;
            this.menu_Copy_File.Name = "NCM_Copy_File";
            this.menu_Copy_File.Text = "Copy (File)";
            this.menu_Copy_File.MouseEnter += new System.EventHandler(this.br_Email_MouseEnter);
            this.menu_Copy_File.Click += new System.EventHandler(this.menu_Copy_File_Click);
            // 
            // menu_Copy_Link
            // 
            this.menu_Copy_Link.Image = global::ElroLio.Toolbox.Properties.Resources._1265491233_link_copy;
            this.menu_Copy_Link.Name = "NCM_Copy_Link";
            this.menu_Copy_Link.Text = "Copy File Location";
            this.menu_Copy_Link.Click += new System.EventHandler(this.copyFilePath_Click);
            // 
            // deletenode
            // 
            this.deletenode.BeginGroup = true;
            this.deletenode.Image = global::ElroLio.Toolbox.Properties.Resources._1264440167_cross;
            this.deletenode.Name = "NCM_Delete";
            this.deletenode.Text = "Delete";
            this.deletenode.MouseEnter += new System.EventHandler(this.br_Email_MouseEnter);
            this.deletenode.Click += new System.EventHandler(this.subContextMenuDelete);
            // 
            // menu_Email
            // 
            this.menu_Email.BeginGroup = true;
            this.menu_Email.Image = global::ElroLio.Toolbox.Properties.Resources._1265337787_label;
            this.menu_Email.Name = "NCM_Email";
            this.menu_Email.Text = "Email";
            this.menu_Email.MouseEnter += new System.EventHandler(this.br_Email_MouseEnter);
            this.menu_Email.Click += new System.EventHandler(this.subMail);
            // 
            // textBoxMenu
            // 
            this.textBoxMenu.AutoExpandOnClick = true;
            this.textBoxMenu.CanCustomize = false;
            this.textBoxMenu.Name = "TextBoxMenu";
            this.textBoxMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_LW,
            this.subTextBoxMenuCopy,
            this.textBoxMenu_Font,
            this.clearLogWindow,
            this.btn_DisableSyntHighlight,
            this.btn_LogWinRefresh,
            this.autoRefreshItem,
            this.autoScrollBottomMenuItem});
            this.textBoxMenu.Text = "TextBoxMenu";
            this.textBoxMenu.PopupShowing += new System.EventHandler(this.onShowCheckProp);
            // 
            // lbl_LW
            // 
            this.lbl_LW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.lbl_LW.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lbl_LW.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbl_LW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.lbl_LW.Name = "lbl_LW";
            this.lbl_LW.PaddingBottom = 1;
            this.lbl_LW.PaddingLeft = 10;
            this.lbl_LW.PaddingTop = 1;
            this.lbl_LW.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lbl_LW.Text = "Log Window";
            // 
            // subTextBoxMenuCopy
            // 
            this.subTextBoxMenuCopy.Image = global::ElroLio.Toolbox.Properties.Resources._1265350087_PastePlainText;
            this.subTextBoxMenuCopy.Name = "btn_TBM_Copy";
            this.subTextBoxMenuCopy.Text = "Copy";
            this.subTextBoxMenuCopy.Click += new System.EventHandler(this.subGenericMnuCopy);
            // 
            // textBoxMenu_Font
            // 
            this.textBoxMenu_Font.BeginGroup = true;
            this.textBoxMenu_Font.Image = global::ElroLio.Toolbox.Properties.Resources._1264957974_document_font;
            this.textBoxMenu_Font.Name = "btn_txMenu_Font";
            this.textBoxMenu_Font.Text = "Font. . .";
            this.textBoxMenu_Font.Click += new System.EventHandler(this.subTextBoxMenu_Font);
            // 
            // clearLogWindow
            // 
            this.clearLogWindow.BeginGroup = true;
            this.clearLogWindow.Image = global::ElroLio.Toolbox.Properties.Resources._1264438916_llindi_on___45;
            this.clearLogWindow.Name = "btn_ClearText";
            this.clearLogWindow.Text = "Clear Display";
            this.clearLogWindow.Click += new System.EventHandler(this.subTextBoxMenu_Clear);
            // 
            // btn_DisableSyntHighlight
            // 
            this.btn_DisableSyntHighlight.AutoCheckOnClick = true;
            this.btn_DisableSyntHighlight.Image = global::ElroLio.Toolbox.Properties.Resources._1264956418_file_edit;
            this.btn_DisableSyntHighlight.Name = "btn_DisableSyntHighlight";
            this.btn_DisableSyntHighlight.Text = "Disable Syntax Highlighting";
            this.btn_DisableSyntHighlight.Visible = false;
            this.btn_DisableSyntHighlight.Click += new System.EventHandler(this.onCheckChanged);
            // 
            // btn_LogWinRefresh
            // 
            this.btn_LogWinRefresh.BeginGroup = true;
            this.btn_LogWinRefresh.Image = global::ElroLio.Toolbox.Properties.Resources._1264438883_forward;
            this.btn_LogWinRefresh.Name = "btn_LogWinRefresh";
            this.btn_LogWinRefresh.Text = "Refresh Now";
            this.btn_LogWinRefresh.Click += new System.EventHandler(this.subReload);
            // 
            // autoRefreshItem
            // 
            this.autoRefreshItem.AutoCheckOnClick = true;
            this.autoRefreshItem.BeginGroup = true;
            this.autoRefreshItem.Checked = true;
            this.autoRefreshItem.Image = global::ElroLio.Toolbox.Properties.Resources.reloaddoc_16x16;
            this.autoRefreshItem.Name = "btn_AutoRefresh";
            this.autoRefreshItem.Text = "Auto-Refresh";
            // 
            // autoScrollBottomMenuItem
            // 
            this.autoScrollBottomMenuItem.AutoCheckOnClick = true;
            this.autoScrollBottomMenuItem.Checked = true;
            this.autoScrollBottomMenuItem.Image = global::ElroLio.Toolbox.Properties.Resources._1264445602_agt_down;
            this.autoScrollBottomMenuItem.Name = "btn_AutoScrollToBottom";
            this.autoScrollBottomMenuItem.Text = "Auto-Scroll";
            // 
            // contextMenuOPENFOLDER
            // 
            this.contextMenuOPENFOLDER.AutoExpandOnClick = true;
            this.contextMenuOPENFOLDER.Name = "ctm_OpenFolder";
            this.contextMenuOPENFOLDER.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.openFolderNode});
            this.contextMenuOPENFOLDER.Text = "OpenFolder";
            // 
            // openFolderNode
            // 
            this.openFolderNode.Image = global::ElroLio.Toolbox.Properties.Resources.reloaddoc_16x16;
            this.openFolderNode.Name = "btn_open";
            this.openFolderNode.Text = "Open Folder in Windows Explorer";
            this.openFolderNode.Click += new System.EventHandler(this.subAdvTreeNodeDoubleClick);
            // 
            // textBoxEx1
            // 
            this.contextMenuBar1.SetContextMenuEx(this.textBoxEx1, this.textBoxMenu);
            this.textBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEx1.Location = new System.Drawing.Point(0, 0);
            this.textBoxEx1.Margins.Margin0.Width = 35;
            this.textBoxEx1.Margins.Margin1.Width = 2;
            this.textBoxEx1.Name = "tb_Log";
            this.textBoxEx1.Scrolling.HorizontalWidth = 330;
            this.textBoxEx1.Scrolling.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxEx1.Size = new System.Drawing.Size(445, 349);
            this.textBoxEx1.Styles.BraceBad.FontName = "Verdana";
            this.textBoxEx1.Styles.BraceLight.FontName = "Verdana";
            this.textBoxEx1.Styles.ControlChar.FontName = "Verdana";
            this.textBoxEx1.Styles.Default.FontName = "Verdana";
            this.textBoxEx1.Styles.IndentGuide.BackColor = System.Drawing.Color.White;
            this.textBoxEx1.Styles.IndentGuide.FontName = "Verdana";
            this.textBoxEx1.Styles.LastPredefined.FontName = "Verdana";
            this.textBoxEx1.Styles.LineNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxEx1.Styles.LineNumber.FontName = "Verdana";
            this.textBoxEx1.Styles.LineNumber.ForeColor = System.Drawing.Color.Teal;
            this.textBoxEx1.Styles.Max.FontName = "Verdana";
            this.textBoxEx1.TabIndex = 18;
            this.textBoxEx1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.subLocateTextSelection);
            this.textBoxEx1.Resize += new System.EventHandler(this.textBoxEx1_Resize);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_ConvertedValue});
            this.statusStrip1.Location = new System.Drawing.Point(0, 349);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(445, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ts_ConvertedValue
            // 
            this.ts_ConvertedValue.Name = "ts_ConvertedValue";
            this.ts_ConvertedValue.Size = new System.Drawing.Size(430, 17);
            this.ts_ConvertedValue.Spring = true;
            this.ts_ConvertedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(169)))), ((int)(((byte)(104)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Expandable = false;
            this.expandableSplitter1.ExpandActionClick = false;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(179, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 371);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 1;
            this.expandableSplitter1.TabStop = false;
            // 
            // pnl_LogFiles
            // 
            this.pnl_LogFiles.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_LogFiles.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_LogFiles.Controls.Add(this.panelEx3);
            this.pnl_LogFiles.Controls.Add(this.DebugStatus);
            this.pnl_LogFiles.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_LogFiles.Location = new System.Drawing.Point(0, 0);
            this.pnl_LogFiles.Name = "pnl_LogFiles";
            this.pnl_LogFiles.Size = new System.Drawing.Size(179, 371);
            this.pnl_LogFiles.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_LogFiles.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnl_LogFiles.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnl_LogFiles.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_LogFiles.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_LogFiles.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_LogFiles.Style.GradientAngle = 90;
            this.pnl_LogFiles.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.TreeViewFiles);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 35);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(179, 336);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 6;
            this.panelEx3.Text = "panelEx3";
            // 
            // TreeViewFiles
            // 
            this.TreeViewFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.TreeViewFiles.AllowDrop = true;
            this.TreeViewFiles.AllowUserToReorderColumns = true;
            this.TreeViewFiles.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.TreeViewFiles.BackgroundStyle.Class = "TreeBorderKey";
            this.TreeViewFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TreeViewFiles.ColumnsVisible = false;
            this.TreeViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewFiles.DragDropEnabled = false;
            this.TreeViewFiles.DragDropNodeCopyEnabled = false;
            this.TreeViewFiles.GridColumnLines = false;
            this.TreeViewFiles.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.TreeViewFiles.Location = new System.Drawing.Point(0, 0);
            this.TreeViewFiles.Name = "advTree1";
            this.TreeViewFiles.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.DesktopFileSystemNode,
            this.LogFilesFileSystemNode,
            this.TempFileSystemNode});
            this.TreeViewFiles.NodesConnector = this.nodeConnector1;
            this.TreeViewFiles.NodeStyle = this.elementStyle2;
            this.TreeViewFiles.PathSeparator = ";";
            this.TreeViewFiles.Size = new System.Drawing.Size(179, 336);
            this.TreeViewFiles.Styles.Add(this.elementStyle2);
            this.TreeViewFiles.TabIndex = 0;
            this.TreeViewFiles.Text = "advTree1";
            this.TreeViewFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.subAdvTreeKeyUp);
            // 
            // DesktopFileSystemNode
            // 
            this.DesktopFileSystemNode.ContextMenu = this.contextMenuOPENFOLDER;
            this.DesktopFileSystemNode.Expanded = true;
            this.DesktopFileSystemNode.Image = global::ElroLio.Toolbox.Properties.Resources.desktop_16x16;
            this.DesktopFileSystemNode.Name = "advTree_NODE_Desktop";
            this.DesktopFileSystemNode.Text = "Desktop";
            // 
            // LogFilesFileSystemNode
            // 
            this.LogFilesFileSystemNode.ContextMenu = this.contextMenuOPENFOLDER;
            this.LogFilesFileSystemNode.FullRowBackground = true;
            this.LogFilesFileSystemNode.Image = global::ElroLio.Toolbox.Properties.Resources.folder_16x16;
            this.LogFilesFileSystemNode.Name = "advTree_NODE_Logs";
            this.LogFilesFileSystemNode.Text = "Log Directory";
            // 
            // TempFileSystemNode
            // 
            this.TempFileSystemNode.ContextMenu = this.contextMenuOPENFOLDER;
            this.TempFileSystemNode.Image = global::ElroLio.Toolbox.Properties.Resources.folder_16x16;
            this.TempFileSystemNode.Name = "advTree_NODE_Temp";
            this.TempFileSystemNode.Text = "Temporary Files";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Class = "";
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // DebugStatus
            // 
            this.DebugStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.DebugStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.DebugStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.DebugStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.DebugStatus.Location = new System.Drawing.Point(0, 0);
            this.DebugStatus.Name = "DebugPanel";
            this.DebugStatus.Size = new System.Drawing.Size(179, 35);
            this.DebugStatus.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.DebugStatus.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(162)))));
            this.DebugStatus.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(126)))));
            this.DebugStatus.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.DebugStatus.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.DebugStatus.Style.ForeColor.Color = System.Drawing.Color.White;
            this.DebugStatus.Style.GradientAngle = 90;
            this.DebugStatus.TabIndex = 5;
            this.DebugStatus.Text = "Debug Disabled";
            // 
            // subPP_Submit_Click
            // 
            this.subPP_Submit_Click.Name = "btn_PP_PCMSCAN";
            this.subPP_Submit_Click.Text = "PCMSCAN";
            // 
            // FileWatcherTemp
            // 
            this.FileWatcherTemp.EnableRaisingEvents = true;
            this.FileWatcherTemp.Filter = "*.txt";
            this.FileWatcherTemp.NotifyFilter = ((System.IO.NotifyFilters)((((((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName) 
            | System.IO.NotifyFilters.Size) 
            | System.IO.NotifyFilters.LastWrite) 
            | System.IO.NotifyFilters.LastAccess) 
            | System.IO.NotifyFilters.CreationTime)));
            this.FileWatcherTemp.SynchronizingObject = this;
            this.FileWatcherTemp.Deleted += new System.IO.FileSystemEventHandler(this.subFilesysChanges);
            this.FileWatcherTemp.Created += new System.IO.FileSystemEventHandler(this.subFilesysChanges);
            // 
            // FileWatcherLog
            // 
            this.FileWatcherLog.EnableRaisingEvents = true;
            this.FileWatcherLog.NotifyFilter = ((System.IO.NotifyFilters)((((((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName) 
            | System.IO.NotifyFilters.Size) 
            | System.IO.NotifyFilters.LastWrite) 
            | System.IO.NotifyFilters.LastAccess) 
            | System.IO.NotifyFilters.CreationTime)));
            this.FileWatcherLog.SynchronizingObject = this;
            this.FileWatcherLog.Deleted += new System.IO.FileSystemEventHandler(this.subFilesysChanges);
            this.FileWatcherLog.Created += new System.IO.FileSystemEventHandler(this.subFilesysChanges);
            // 
            // FileWatcherDesktop
            // 
            this.FileWatcherDesktop.EnableRaisingEvents = true;
            this.FileWatcherDesktop.NotifyFilter = ((System.IO.NotifyFilters)((((((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName) 
            | System.IO.NotifyFilters.Size) 
            | System.IO.NotifyFilters.LastWrite) 
            | System.IO.NotifyFilters.LastAccess) 
            | System.IO.NotifyFilters.CreationTime)));
            this.FileWatcherDesktop.SynchronizingObject = this;
            this.FileWatcherDesktop.Deleted += new System.IO.FileSystemEventHandler(this.subFilesysChanges);
            this.FileWatcherDesktop.Created += new System.IO.FileSystemEventHandler(this.subFilesysChanges);
            // 
            // DCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(630, 465);
            this.Name = "DCheck";
            this.Size = new System.Drawing.Size(630, 465);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.pnl_PlzWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEx1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnl_LogFiles.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileWatcherTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileWatcherLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileWatcherDesktop)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Unknown is the default before a path is matched; addNode and removeNode return without
        /// changes for it.
        /// </summary>
        private enum WatchSource : byte
        {
            Desktop = 0,
            LogDirectory = 1,
            TempFiles = 2,
            Unknown = 3,
        }

    }
}
