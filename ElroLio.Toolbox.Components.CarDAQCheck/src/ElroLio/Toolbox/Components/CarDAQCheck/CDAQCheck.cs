/*
 * Finds pass-thru devices, reads their versions and network settings, and writes new settings or
 * firmware. Devices come from a UDP ping broadcast on the network and from a walk of the USB buses
 * through a 32- or 64-bit native USB library. Both scans fill one static list before the device
 * combo is rebuilt, so the UDP scan must run first. DeviceID holds the open J2534DLL handle, with
 * uint.MaxValue meaning none is open. Firmware goes over HTTP for Ethernet and through a J2534
 * IOCTL for USB, both on BackgroundWorker threads, so their UI updates are marshalled with Invoke.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Components.CarDAQCheck.Properties;
using UsbLib;

using BelteNia.ExtLib.Marshalling;
using BelteNia.ExtLib.Web;
using BelteNia.ExtLib.Utilities;
using BelteNia.ExtLib.Converters;
using DevComponents.AdvTree;
using ElroLio.Toolbox.Components.DeviceCheck.Base;
using ElroLio.Toolbox.Components.CarDAQCheck.Usb;

namespace ElroLio.Toolbox.Components.CarDAQCheck
{
	/// <summary>
	/// Summary description for Car_Daq_Check_Component.
	/// </summary>
	public partial class CDAQCheck : ChecknUpdateBase
	{
        # region Enums and Structures for ETHERNET

        /// <summary>
        /// Title and label templates. {0} takes a device label, and Clear_User_Interface fills it
        /// with an empty string, so only the fixed text remains.
        /// </summary>
        private string sb_EthernetConfiguration = "{0} Ethernet Configuration";
        private string sb_Information = "{0} Information";
        private string sb_UpdateFirmware = "Update the {0}'s Firmware";
        private string sb_Firmware = "{0} Firmware Version:";
        private string sb_DLLVersion = "{0} DLL Version:";


        /// <summary>
        /// Placeholder shown in the firmware panel title while no device is selected.
        /// </summary>
        private string DeviceNull = "PassThru Device";
        /// <summary>
        /// Substrings looked for in a device's reported name. get_Device_Info refuses a name
        /// containing RecoveryNotation or InUse, and btn_Scan_Click skips InUse names when it picks
        /// a default device.
        /// </summary>
        private string RecoveryNotation = "Recovery";
        private string InUse = "in use";

        /// <summary>
        /// UDP port the discovery ping is broadcast to.
        /// </summary>
        private int DEVICE_PORT = 5001;

        /// <summary>
        /// Static, so every instance shares it. OpenSocketForSending clears it, ReceiveCallback
        /// adds network replies under SupplyLock, and the USB scans append to it before each
        /// rebuild of the device combo.
        /// </summary>
        private static ArrayList ayDevicesOnNetwork = new ArrayList();
        /// <summary>
        /// Collects WMI adapter objects that have a first IP address; FindOperatingNetworkCards
        /// only ever adds to it.
        /// </summary>
        private ArrayList ayAdapterDevices = new ArrayList();
        /// <summary>
        /// Flags shared with the static ReceiveCallback. IsRcvMsg is true while a callback is
        /// running, so the polling loop posts no further receive. CommIsCompleted tells late
        /// callbacks to drop their data once the listen window has ended.
        /// </summary>
        private static bool IsRcvMsg = false;
        private static bool CommIsCompleted = false;

        /// <summary>
        /// Password used for the HTTP firmware upload when the password box is left empty.
        /// </summary>
        private static string DefaultEPW = "DEFAULT_WEB_PASSWORD";

        /// <summary>
        /// Handle from PTOPEN. uint.MaxValue marks that no device is open, and CloseDeviceIfOpen
        /// and OpenDeviceIfClosed test for it.
        /// </summary>
        private uint DeviceID = uint.MaxValue;
        /// <summary>
        /// Fixed buffers that PTREADVERSION writes into through a reference to their first element;
        /// the version text is then read out with AsciiByteToString.
        /// </summary>
        private byte[] szAPI = new byte[80];
        private byte[] szDLL = new byte[80];
        private byte[] szFirm = new byte[80];
        private byte[] szerrorstring = new byte[256];

        /// <summary>
        /// Scratch buffers filled in UpdateFirmware: the Ethernet address bytes or the USB name,
        /// the device name and the chosen file path.
        /// </summary>
        private byte[] szIPAddr = new byte[256];
        private byte[] szCarDAQName = new byte[256];
        private byte[] szDownloadFileName = new byte[256];
        private byte[] szCurrentCardaqName = new byte[32];

        /// <summary>
        /// Guards additions to ayDevicesOnNetwork from receive callbacks, which run off the UI
        /// thread.
        /// </summary>
        private static object SupplyLock = new object();

        /// <summary>
        /// Delegates kept for Control.Invoke, so the setters below can re-call themselves on the UI
        /// thread when reached from a worker thread.
        /// </summary>
        private InvokedTextUpdater m_DEL_InvokedLibraryVersion;
        private InvokedTextUpdater m_DEL_InvokedFirmwareVersion;
        private InvokedFixedIP m_DEL_FixedIPAddress;
        private InvokedTextUpdater m_DEL_FixedIP;
        private InvokedSendInformationEntry m_DEL_MsgStatus;
        private InvokedCUploadStatus m_DEL_UploadCntrl;

        /// <summary>
        /// Index into the WMI IPAddress array. It holds its default of 0, so the first address of
        /// each adapter is tested.
        /// </summary>
        private int WMI_IPADDRESS;
        /// <summary>
        /// Set whenever the network-mode selection changes; btn_SaveSettings_Click only writes
        /// settings while it is true.
        /// </summary>
        private bool ConfigValueChange;
        /// <summary>
        /// Backs IsOpen. ShowBusy and a successful get_Device_Info set it; HideBusy and Unlock
        /// clear it.
        /// </summary>
        private bool m_busy;

        # endregion

        /// <summary>
        /// Builds the controls, binds the invoke delegates, subscribes to the main window's
        /// device-list change when a main window exists, and starts from an empty interface.
        /// </summary>
        public CDAQCheck()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.m_DEL_InvokedLibraryVersion = new InvokedTextUpdater(this.UpdateLibraryVersionText);
            this.m_DEL_InvokedFirmwareVersion = new InvokedTextUpdater(this.UpdateFirmwareVersionText);
            this.m_DEL_FixedIPAddress = new InvokedFixedIP(this.SetNetworkMode);
            this.m_DEL_FixedIP = new InvokedTextUpdater(this.SetFixedIP);
            
            this.m_DEL_MsgStatus = new InvokedSendInformationEntry(this.SendInformationEntry);
            this.m_DEL_UploadCntrl = new InvokedCUploadStatus(CUpload_StatusChanged);

            // The handler is attached only when the main window is already set at construction
            // time.
            if (SystemInformationMgr.Instance.MainWindow != null)
                SystemInformationMgr.Instance.MainWindow.DeviceListChanged += new DeviceChanged(MainWindow_DeviceListChanged);

            // This also resets both combos to no selection, which can raise their
            // selection-changed handlers.
            Clear_User_Interface();
		}

        /// <summary>
        /// Runs when the main window reports a changed device list. It resets the UI, closes any
        /// open handle, empties the device combo and clears the busy flag, so the user must scan
        /// again.
        /// </summary>
        void MainWindow_DeviceListChanged(object Sender, DeviceChangedEventArgs DCEvent)
        {
            Clear_User_Interface();
            CloseDeviceIfOpen();
            EnableAllActionButtons();
            cmb_SelectedDriver.Items.Clear();
            Unlock();
        }

        #region Public Functions
        /// <summary>
        /// Reports m_busy, which is true while the busy marquee shows or after get_Device_Info has
        /// opened and read a device.
        /// </summary>
        public override bool IsOpen
        {
            get { return m_busy; }
        }

        /// <summary>
        /// Closes any open handle and clears the busy flag; always returns true.
        /// </summary>
        public override bool Unlock()
        {
            CloseDeviceIfOpen();
            m_busy = false;
            return true;
        }

        /// <summary>
        /// Switches the progress bar to a marquee and marks the control busy. When called from a
        /// worker thread it re-invokes itself on the UI thread and returns.
        /// </summary>
        public void ShowBusy()
        {
            if (this.pb_MainUpload.InvokeRequired == true)
            {
                this.pb_MainUpload.Invoke(new MethodInvoker(ShowBusy));
                return;
            }

            this.pb_MainUpload.MarqueeAnimationSpeed = 10;
            this.pb_MainUpload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_busy = true;
        }

        /// <summary>
        /// Restores a continuous, empty progress bar and clears the busy flag, marshalling to the
        /// UI thread the same way as ShowBusy.
        /// </summary>
        public void HideBusy()
        {
            if (this.pb_MainUpload.InvokeRequired == true)
            {
                this.pb_MainUpload.Invoke(new MethodInvoker(HideBusy));
                return;
            }

            this.pb_MainUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pb_MainUpload.Value = 0;
            this.m_busy = false;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Both scans feed the shared device list. The UDP pass clears it first, and the USB pass
        /// appends and rebuilds the combo, so USB devices are listed after network ones. Buttons
        /// stay disabled while scanning, and nothing is scanned when no J2534 DLL is loaded.
        /// </summary>
        private void btn_Scan_Click(object sender, System.EventArgs e)
		{
            DisableAllActionButtons();
            if (!IsDriverSelectedCheck())
            {
                EnableAllActionButtons();
                return;
            }
            CloseDeviceIfOpen();
            Clear_User_Interface();
			ScanForCarDAQs();
            Scan_Usb();
            EnableAllActionButtons();
            // Selects the first listed device whose name does not contain the in-use marker. The
            // selection runs cmb_SelectedDriver_SelectedIndexChanged, which opens that device and
            // reads its details. If every device is in use, nothing is selected.
            for (int x = 0; x < cmb_SelectedDriver.Items.Count; x++)
            {
                Ping_Callback DeviceItem = (Ping_Callback)cmb_SelectedDriver.Items[x];
                if (!DeviceItem.DeviceName.Contains(InUse))
                {
                    cmb_SelectedDriver.SelectedIndex = x;
                    break;
                }
            }
		}

        /// <summary>
        /// Returns false and posts a system message when no J2534 DLL is loaded, since every device
        /// call needs a loaded DLL.
        /// </summary>
        bool IsDriverSelectedCheck()
        {
            if (!J2534DLL.Instance.IsLoaded)
            {
                MsgMgr.Instance.WriteSystemMsg("PassThru Device not loaded. Please select one from the top right pull-down.",
                        MsgMgr.WarningIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the handle only when a DLL is loaded and a handle is held, then resets DeviceID
        /// to the no-device marker, so a second call does nothing.
        /// </summary>
        void CloseDeviceIfOpen()
        {
            if (J2534DLL.Instance.IsLoaded)
            {
                if (DeviceID != uint.MaxValue)
                {
                    J2534DLL.Instance.PTCLOSE(DeviceID);
                    DeviceID = uint.MaxValue;
                }
            }
        }

        /// <summary>
        /// Returns every display field to its empty state and clears the status list; button states
        /// and the open handle are left as they are.
        /// </summary>
        void Clear_User_Interface()
        {
            // When a device was selected, this raises cmb_SelectedDriver_SelectedIndexChanged,
            // whose null branch calls back here. The second pass finds the index already at -1, so
            // it stops.
            cmb_SelectedDriver.SelectedIndex = -1;
            exp_EthernetConfig.TitleText = string.Format(sb_EthernetConfiguration, string.Empty);
            exp_Information.TitleText = string.Format(sb_Information, string.Empty);
            exp_UpdateFirmware.TitleText = string.Format(sb_UpdateFirmware, this.DeviceNull);

            btn_Update.Enabled = false;

            // Clearing the mode raises cmb_NetworkMode_SelectedIndexChanged, which sets
            // ConfigValueChange and disables the fixed IP box.
            cmb_NetworkMode.SelectedIndex = -1;
            tb_FixedIP.Text = string.Empty;

            lbl_Revision.Text = "REVISION";
            lbl_IP_Address.Text = "Select A Device";
            lbl_FirmwareVersionText.Text = string.Empty;
            lbl_LibraryVersionText.Text = string.Empty;
            lbl_FW_title.Text = string.Format(sb_Firmware, string.Empty);
            lbl_DLL_version.Text = string.Format(sb_DLLVersion, string.Empty);

            this.advStatus.Nodes.Clear();
        }

        /// <summary>
        /// Shows the marquee around the synchronous network discovery, which blocks for about 1.3
        /// seconds while pumping messages.
        /// </summary>
        private void ScanForCarDAQs()
		{
            ShowBusy();
            FindOperatingNetworkCards();
            OpenSocketForSending();
            HideBusy();
        }

		/// <summary>
		/// Broadcasts one ping header, listens for about one second, then puts the replies that
		/// arrived into the device combo. The combo and the shared list are cleared first, so no
		/// results from an earlier scan survive.
		/// </summary>
		private void OpenSocketForSending()
		{
			//send out udp packet to broadcast
            UDP_HEADER uh = new UDP_HEADER();
            CommIsCompleted = false;
            ayDevicesOnNetwork.Clear();
            this.cmb_SelectedDriver.Items.Clear();
			
			UdpClient udpclient =new UdpClient();

			udpclient.EnableBroadcast=true;
			IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast,DEVICE_PORT);
		
			// The header goes out with sequence number 0 and type UDP_PING, each passed through
			// UtilFunctions.LBYTEORDER before the struct is turned into bytes.
			uh.packet_sequence_number = UtilFunctions.LBYTEORDER(0x00);
			uh.packet_type = UtilFunctions.LBYTEORDER(UDP_PING);
			
			udpclient.DontFragment =false;
            // Discards any data already queued on the new socket before the ping is sent.
            while(udpclient.Available>0)
                udpclient.Receive(ref ep);

            byte[] sendbuff;
            try
            {
                //convert struct to byte
                sendbuff = StructToByteArray.StructureToByteArray(uh);
                //send out udp message
                udpclient.Send(sendbuff, sendbuff.Length, ep);

                // After sending, the endpoint is widened to any address, so replies from any
                // device on port 5001 are accepted.
                ep = new IPEndPoint(IPAddress.Any,5001);
            }
            catch(Exception)
            {
                // A failed conversion or send is reported as no devices found; listening still
                // goes ahead and simply receives nothing.
                MsgMgr.Instance.WriteSystemMsg("No PassThru Devices found on the network", MsgMgr.WarningIcon.Exclamation);
            }
          
            // The state object carries the client and endpoint into the static ReceiveCallback.
            UdpState s = new UdpState();
            s.UDPClient = udpclient;
            s.EndPoint = ep;

            udpclient.BeginReceive(new AsyncCallback(ReceiveCallback), s);

            // Polls for one second. Every 25 ms, if no callback is running, another receive is
            // posted, and DoEvents keeps the UI painting, since this runs on the UI thread.
            IsRcvMsg = false;
            DateTime TimeStart = DateTime.Now;
             while (new TimeSpan(System.DateTime.Now.Ticks - TimeStart.Ticks).TotalMilliseconds < 1000)
             {
                 if (!IsRcvMsg)
                 {
                     udpclient.BeginReceive(new AsyncCallback(ReceiveCallback), s);
                 }
                 System.Threading.Thread.Sleep(25);
                 Application.DoEvents();
             }
             // The extra 300 ms lets in-flight callbacks finish. After CommIsCompleted is set,
             // later callbacks discard their data, and closing the client makes pending EndReceive
             // calls throw ObjectDisposedException, which ReceiveCallback catches.
             System.Threading.Thread.Sleep(300);
             CommIsCompleted = true;
             udpclient.Close();
             // Copies the collected replies into the combo; the typed array cast needs every entry
             // to be a Ping_Callback.
             cmb_SelectedDriver.Items.AddRange((Ping_Callback[])ayDevicesOnNetwork.ToArray(typeof(Ping_Callback)));
		}

        /// <summary>
        /// Parses one reply into a Ping_Callback. Bytes 0–3 hold the number later shown as the
        /// revision, bytes 4–7 the packet type, and the rest the ASCII device name. A reply whose
        /// last byte is not zero carries no name and is ignored.
        /// </summary>
        public static void ReceiveCallback(IAsyncResult ar)
        {
            IsRcvMsg = true;
            // Once the listen window is over, replies are dropped, so the list doesn't change
            // after it has been copied to the combo.
            if (CommIsCompleted)
            {
                IsRcvMsg = false;
                return;
            }
            UdpClient u = (UdpClient)((UdpState)(ar.AsyncState)).UDPClient;
            IPEndPoint e = (IPEndPoint)((UdpState)(ar.AsyncState)).EndPoint;
            IsRcvMsg = false;
            Ping_Callback pc = new Ping_Callback();
            Byte[] receiveBytes;
            try
            {
                receiveBytes = u.EndReceive(ar, ref e);
                //check for last byte to be null, meaning that name was sent
                if (receiveBytes[receiveBytes.Length - 1] != 0)
                {
                    IsRcvMsg = false;
                    return;
                }
            }
            catch (System.ObjectDisposedException)
            {
                IsRcvMsg = false;
                return;
            }
            pc.Ip = e.Address;

            // BitConverter reads in the machine's byte order. The name has every NUL byte removed,
            // so "Dev\0\0" becomes "Dev".
            pc.UdpHeader.packet_sequence_number = BitConverter.ToInt32(receiveBytes, 0);
            pc.UdpHeader.packet_type = BitConverter.ToInt32(receiveBytes, 0x04);
            pc.DeviceName = System.Text.Encoding.ASCII.GetString(receiveBytes, 0x08, receiveBytes.Length - 0x08).Replace("\0", string.Empty);
            // Callbacks run on pool threads, so additions to the shared list are serialized.
            lock (SupplyLock)
            {
                ayDevicesOnNetwork.Add(pc);
            }
            IsRcvMsg = false;
        }

		/// <summary>
		/// Queries WMI for adapter configurations and keeps those whose first IP address is set.
		/// sDescription stays empty, so every adapter is tested.
		/// </summary>
		public void FindOperatingNetworkCards()
		{
			// Win32_NetworkAdapterConfiguration gives one object per adapter, and its IPAddress
			// property is a string array.
			System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");	
			System.Management.ManagementObjectCollection moc = mc.GetInstances();
			string sDescription = string.Empty;

			foreach (System.Management.ManagementObject mo in moc)
			{
				if(sDescription == string.Empty)
				{
					// A null IPAddress means the adapter has no IP configuration, and it is
					// skipped.
					if (	mo["IPAddress"] != null &&
                            !string.IsNullOrEmpty(((string[])(mo["IPAddress"]))[WMI_IPADDRESS]))
					{
						ayAdapterDevices.Add(mo);
					}
				}
			}
		}

        /// <summary>
        /// Fills the revision and address labels from the selected entry, then opens the device
        /// through get_Device_Info and enables the actions only when that succeeds. A null
        /// selection resets the UI and disables the device actions.
        /// </summary>
        private void cmb_SelectedDriver_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Ping_Callback Item = (Ping_Callback)this.cmb_SelectedDriver.SelectedItem;
            if (Item == null)
            {
                Clear_User_Interface();
                cmb_SelectedDriver.SelectedIndex = -1;
                DisableActionButtons();
                return;
            }
            if (Item.Kind == DeviceType.Ethernet)
            {
                lbl_IP_Address.Text = Item.Ip.ToString();
                // The reply's first word is split into three two-digit parts, so 0x010203 (66051)
                // shows as "01.02.03". The first part is everything above bit 16.
                lbl_Revision.Text = string.Format("{0}.{1}.{2}",
                                (Item.UdpHeader.packet_sequence_number >> 16).ToString("D2"),
                                ((Item.UdpHeader.packet_sequence_number & 0x00FF00) >> 8).ToString("D2"),
                                ((Item.UdpHeader.packet_sequence_number & 0x0000FF)).ToString("D2"));
            }
            else
            {
                lbl_IP_Address.Text = Utility.AsciiByteToString(Item.UsbName);

                byte[] byFW;
                // An 80-byte value is the raw PTREADVERSION buffer that get_Device_Info stores on
                // the item, and only the bytes before its first space are kept. If there is no
                // space, the index stays 0, the text is empty and the revision falls back to
                // "0.0.0".
                if (Item.FW_Version.Length == 80)
                {
                    int index = 0;
                    for (int x = 0; x < Item.FW_Version.Length; x++)
                    {
                        if (Item.FW_Version[x] == 0x20)
                        {
                            index = x;
                            break;
                        }
                    }
                    byFW = new byte[index];
                    Array.Copy(Item.FW_Version, 0, byFW, 0, index);
                }
                else
                {
                    byFW = Item.FW_Version;
                }

                string sFW = Utility.AsciiByteToString(byFW);
                // Expects at least three dot-separated integers, so "1.9.12" shows as "01.09.12".
                // Fewer parts or non-numeric parts show "0.0.0".
                string[] sFW_Nums = sFW.Split('.');
                try
                {
                    lbl_Revision.Text = string.Format("{0}.{1}.{2}",
                            int.Parse(sFW_Nums[0]).ToString("D2"),
                            int.Parse(sFW_Nums[1]).ToString("D2"),
                            int.Parse(sFW_Nums[2]).ToString("D2"));
                }
                catch (Exception)
                {
                    lbl_Revision.Text = "0.0.0";
                }
            }
            if (get_Device_Info() == true)
            {
                EnableAllActionButtons();
            }
        }

        /// <summary>
        /// Opens the selected device and reads its versions and network settings. It returns true
        /// once the device is open, even when an old-version warning skipped the settings read. On
        /// success the handle stays in DeviceID and m_busy is set, so IsOpen reports true. Any
        /// existing handle is closed first, so only one is held.
        /// </summary>
        public bool get_Device_Info()
        {
            int rtn=0;
            int x;
            bool Err = false;
            SCONFIG_LIST sl= new SCONFIG_LIST();
            // Only the first two slots are filled and counted in NumOfParams.
            SCONFIG[] sp = new SCONFIG[6];

            if (this.cmb_SelectedDriver.SelectedIndex == -1)
                return false;

            CloseDeviceIfOpen();

            Ping_Callback Item = (Ping_Callback)this.cmb_SelectedDriver.SelectedItem;

            if (!J2534DLL.Instance.IsLoaded)
            {
                MsgMgr.Instance.WriteSystemMsg("PassThru Device not loaded. Please select one from the top right pull-down.",
                        MsgMgr.WarningIcon.Error);
                DisableActionButtons();
                lbl_LibraryVersionText.Text = String.Empty;
                lbl_FirmwareVersionText.Text = String.Empty;
                return false;
            }

            // Devices in recovery mode or already in use are refused before any open attempt; both
            // tests are substring matches on the reported name.
            if (Item.DeviceName.Contains(this.RecoveryNotation))
            {
                MsgMgr.Instance.WriteSystemMsg("PassThru Device is in recovery mode. Please select another device.",
                        MsgMgr.WarningIcon.Error);
                DisableActionButtons();
                lbl_LibraryVersionText.Text = String.Empty;
                lbl_FirmwareVersionText.Text = String.Empty;
                return false;
            }

            if (Item.DeviceName.Contains(this.InUse))
            {
                MsgMgr.Instance.WriteSystemMsg("PassThru Device is currently in use; Please select another device",
                        MsgMgr.WarningIcon.Error);
                DisableActionButtons();
                lbl_LibraryVersionText.Text = String.Empty;
                lbl_FirmwareVersionText.Text = String.Empty;
                return false;
            }

            string sTemp;
            // Ethernet devices are opened by their IP text, and USB devices by the "*USBn" name
            // built during the USB scan.
            if (Item.Kind == DeviceType.Ethernet)
            {
                rtn = J2534DLL.Instance.PTOPEN(Item.Ip.ToString(), ref this.DeviceID);
            }
            else if (Item.Kind == DeviceType.USB)
            {
                sTemp = BelteNia.ExtLib.Utilities.Utility.AsciiByteToString(Item.UsbName);
                rtn = J2534DLL.Instance.PTOPEN(sTemp, ref this.DeviceID);
            }

            // On failure DeviceID is reset to the no-device marker, so later close calls skip it.
            if (rtn != 0)
            {
                this.DeviceID = uint.MaxValue;
                MsgMgr.Instance.WriteSystemMsg("PassThru Device failed opening; Please ensure the correct PassThru Driver is loaded. Also make certain nothing is currently using the device.",
                    MsgMgr.WarningIcon.Error);
                return false;
            }

            string sFW = string.Empty;
            string sDLL = string.Empty;

            // Passes the first element of each buffer by reference, so the native call fills the
            // whole 80-byte arrays.
            rtn = J2534DLL.Instance.PTREADVERSION((uint)this.DeviceID, ref this.szFirm[0], ref this.szDLL[0], ref this.szAPI[0]);
            if (rtn != 0)
            {
                UpdateLibraryVersionText("Could not read version information from PassThru device.");
                UpdateFirmwareVersionText("Could not read version information from PassThru device.");
            }
            else
            {
               sDLL = Utility.AsciiByteToString(this.szDLL);
               sFW = Utility.AsciiByteToString(this.szFirm);
               UpdateLibraryVersionText(sDLL);
               UpdateFirmwareVersionText(sFW);
            }
            // Stores the read buffers on the selected item, where the USB revision parsing and
            // UpdateFirmware look at FW_Version.
            Item.DLL_Version = this.szDLL;
            Item.FW_Version = this.szFirm;
           
            // Warns when no firmware text is available, which includes the case where the version
            // read failed.
            if (string.IsNullOrEmpty(sFW))
            {
                MessageBox.Show("The version information could not be determined.\r\nWould you still like to attempt to update?",
                                "Unknown Information",MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }

            // These are substring tests, so firmware "01.09.15" or "01.09.20" also matches. Either
            // match sets Err, which skips the settings read but still leaves the device open and
            // returns true.
            if (sFW.Contains("01.09.1") || sFW.Contains("01.09.2"))
            {
                MessageBox.Show("The PassThru Device's Firmware must be upgraded to continue.", "Update Required", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                Err = true;
            }
            if (sDLL.Contains("01.09.1") || sDLL.Contains("01.09.2"))
            {
                MessageBox.Show("The PassThru Device's Driver must be updated to continue.", "Update Required", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                Err = true;
            }

            if (Err == false)
            {
                x = 0;
                sp[x++].Parameter = 0x30000; // DR_NETWORKMODE
                sp[x++].Parameter = 0x30001;	 // DR_FIXEDIP
                // ConfigPtr points at an unmanaged copy of the array made by MarshalArray, and the
                // list struct itself is copied into its own unmanaged block for the IOCTL.
                sl.NumOfParams = (uint)x;
                sl.ConfigPtr = ObjectMarshalling.MarshalArray<SCONFIG>(sp);
                IntPtr pConfig = Marshal.AllocHGlobal(Marshal.SizeOf(sl));
                Marshal.StructureToPtr(sl, pConfig, true);
                // On failure the device is closed and the list block freed before returning false.
                rtn = J2534DLL.Instance.PTIOCTL((uint)this.DeviceID, 0x8007, pConfig, IntPtr.Zero);
                if (rtn != 0)
                {
                    J2534DLL.Instance.PTCLOSE(DeviceID);
                    DeviceID = uint.MaxValue;
                    MsgMgr.Instance.WriteSystemMsg("The PassThru Device did not send the network configuration",
                                MsgMgr.WarningIcon.Error);
                    Marshal.FreeHGlobal(pConfig);
                    return false;
                }
                // The device answers into the unmanaged copy; read the values back from it.
                for (int i = 0; i < x; i++)
                    sp[i] = (SCONFIG)Marshal.PtrToStructure(new IntPtr(sl.ConfigPtr.ToInt64() + i * Marshal.SizeOf(typeof(SCONFIG))), typeof(SCONFIG));
                // Frees the unmanaged array once its values have been copied back; pConfig is
                // freed at the end of the block.
                Marshal.FreeHGlobal(sl.ConfigPtr);
                // Steps x back from the count to the last filled index, then walks both entries
                // from last to first.
                x--;

                for (; x >= 0; x--)
                {
                    if (sp[x].Parameter == 0x30000)
                    {
                        // Mode values 0–3 map directly onto the combo items in order:
                        // client/server, client only, server only, fixed IP. Any other value shows
                        // as index 0.
                        if (sp[x].Value >= 0 && sp[x].Value <= 3)
                        {
                            SetNetworkMode((int)sp[x].Value);
                        }
                        else
                        {
                            SetNetworkMode(0);
                        }
                    }
                    if (sp[x].Parameter == 0x30001)
                    {
                        string sFixedIP = string.Format("{0}.{1}.{2}.{3}",
                            ((sp[x].Value & 0xFF000000) >> 24).ToString("D3"),
                            ((sp[x].Value & 0x00FF0000) >> 16).ToString("D3"),
                            ((sp[x].Value & 0x0000FF00) >> 8).ToString("D3"),
                            ((sp[x].Value & 0x000000FF)).ToString("D3"));
                        SetFixedIP(sFixedIP);
                    }
                }
                // Setting the mode and IP above raised the mode-change handler, so the flag is
                // cleared afterwards; only a user change made after loading will be saved.
                EnableSaveNM();
                ConfigValueChange = false;
                Marshal.FreeHGlobal(pConfig);
            }

            // Marks the control busy, so IsOpen reports the held device.
            this.m_busy = true;
            return true;
        }

        /// <summary>
        /// Selects the mode item on the UI thread. The setters below follow the same pattern of
        /// re-invoking through a stored delegate when called off that thread.
        /// </summary>
        private void SetNetworkMode(int Value)
        {
            if (this.cmb_NetworkMode.InvokeRequired == true)
            {
                this.cmb_NetworkMode.Invoke(this.m_DEL_FixedIPAddress, new object[] { Value });
                return;
            }

            this.cmb_NetworkMode.SelectedIndex = Value;
        }

        private void SetFixedIP(string FixedIP)
        {
            if (this.tb_FixedIP.InvokeRequired == true)
            {
                this.tb_FixedIP.Invoke(this.m_DEL_FixedIP, new object[] { FixedIP });
                return;
            }

            this.tb_FixedIP.Text = FixedIP;
        }

        private void UpdateLibraryVersionText(string Str)
        {
            if (this.lbl_LibraryVersionText.InvokeRequired == true)
            {
                this.lbl_LibraryVersionText.Invoke(this.m_DEL_InvokedLibraryVersion, new object[] { Str });
                return;
            }

            this.lbl_LibraryVersionText.Text = Str;
        }

        private void UpdateFirmwareVersionText(string Str)
        {
            if (this.lbl_LibraryVersionText.InvokeRequired == true)
            {
                this.lbl_LibraryVersionText.Invoke(this.m_DEL_InvokedFirmwareVersion, new object[] { Str });
                return;
            }

            this.lbl_FirmwareVersionText.Text = Str;
        }

        /// <summary>
        /// Disables the device-specific actions but leaves Scan and the device combo usable, so the
        /// user can pick another device.
        /// </summary>
        private void DisableActionButtons()
        {
            if (this.btn_Update.InvokeRequired == true)
            {
                this.btn_Update.Invoke(new MethodInvoker(delegate()
                {
                    this.btn_Update.Enabled = false;
                    this.cmb_NetworkMode.Enabled = false;
                    this.tb_FixedIP.Enabled = false;
                    this.btn_SaveSettings.Enabled = false;
                    this.btn_Query.Enabled = false;
                    this.btn_CloseConnection.Enabled = false;
                }));
                return;
            }

            this.btn_Update.Enabled = false;
            this.cmb_NetworkMode.Enabled = false;
            this.tb_FixedIP.Enabled = false;
            this.btn_SaveSettings.Enabled = false;
            this.btn_Query.Enabled = false;
            this.btn_CloseConnection.Enabled = false;
        }

        /// <summary>
        /// Disables every control, including Scan and the device combo; used while a scan, save or
        /// update is running.
        /// </summary>
        private void DisableAllActionButtons()
        {
            if (this.btn_Update.InvokeRequired == true)
            {
                this.btn_Update.Invoke(new MethodInvoker(delegate()
                {
                    this.btn_Update.Enabled = false;
                    this.cmb_NetworkMode.Enabled = false;
                    this.tb_FixedIP.Enabled = false;
                    this.btn_SaveSettings.Enabled = false;
                    this.btn_Query.Enabled = false;
                    this.btn_Scan.Enabled = false;
                    this.cmb_SelectedDriver.Enabled = false;
                    this.btn_Update.Enabled = false;
                    this.btn_CloseConnection.Enabled = false;
                }));
                return;
            }
            this.btn_Update.Enabled = false;
            this.cmb_NetworkMode.Enabled = false;
            this.tb_FixedIP.Enabled = false;
            this.btn_SaveSettings.Enabled = false;
            this.btn_Query.Enabled = false;
            this.btn_Scan.Enabled = false;
            this.cmb_SelectedDriver.Enabled = false;
            this.btn_Update.Enabled = false;
            this.btn_CloseConnection.Enabled = false;
        }

        /// <summary>
        /// Re-enables only Update and Close; used after a query or after an aborted firmware
        /// update.
        /// </summary>
        private void EnableActionButton()
        {
            if (this.btn_Update.InvokeRequired == true)
            {
                this.btn_Update.Invoke(new MethodInvoker(delegate()
                {
                    this.btn_Update.Enabled = true;
                    this.btn_CloseConnection.Enabled = true;
                }));
                return;
            }

            this.btn_Update.Enabled = true;
            this.btn_CloseConnection.Enabled = true;
        }

        /// <summary>
        /// Device actions come back only when a device is selected. The fixed IP box is enabled
        /// only for mode index 3, the Fixed IP item.
        /// </summary>
        private void EnableAllActionButtons()
        {
            if (this.btn_Update.InvokeRequired == true)
            {
                this.btn_Update.Invoke(new MethodInvoker(delegate()
                {
                    if (this.cmb_SelectedDriver.SelectedIndex != -1)
                    {
                        this.btn_Update.Enabled = true;
                        this.btn_Query.Enabled = true;
                        this.btn_SaveSettings.Enabled = true;
                        this.btn_CloseConnection.Enabled = true;
                    }
                    this.cmb_NetworkMode.Enabled = true;

                    this.tb_FixedIP.Enabled = (this.cmb_NetworkMode.SelectedIndex == 3) ? true : false;
                    this.btn_Scan.Enabled = true;
                    this.cmb_SelectedDriver.Enabled = true;
                }));
                return;
            }
            if (this.cmb_SelectedDriver.SelectedIndex != -1)
            {
                this.btn_Update.Enabled = true;
                this.btn_Query.Enabled = true;
                this.btn_SaveSettings.Enabled = true;
                this.btn_CloseConnection.Enabled = true;
            }
            this.cmb_NetworkMode.Enabled = true;

            this.tb_FixedIP.Enabled = (this.cmb_NetworkMode.SelectedIndex == 3) ? true : false;
            this.btn_Scan.Enabled = true;
            this.cmb_SelectedDriver.Enabled = true;
        }

        /// <summary>
        /// Enables saving after the settings were read; the fixed IP box opens only when the loaded
        /// mode is Fixed IP.
        /// </summary>
        private void EnableSaveNM()
        {
            if (this.btn_SaveSettings.InvokeRequired == true)
            {
                this.btn_SaveSettings.Invoke(new MethodInvoker(delegate()
                {
                    this.btn_SaveSettings.Enabled = true;
                    this.cmb_NetworkMode.Enabled = true;
                    if (this.cmb_NetworkMode.SelectedIndex == 3)
                    {
                        this.tb_FixedIP.Enabled = true;
                    }
                }));
                return;
            }
            this.btn_SaveSettings.Enabled = true;
            this.cmb_NetworkMode.Enabled = true;
            if (this.cmb_NetworkMode.SelectedIndex == 3)
            {
                this.tb_FixedIP.Enabled = true;
            }
        }

        /// <summary>
        /// Re-reads the device by closing it and reopening it through get_Device_Info.
        /// </summary>
        private void btn_Query_Click(object sender, System.EventArgs e)
        {
            CloseDeviceIfOpen();
            if (get_Device_Info())
            {
                EnableActionButton();
            }
        }

        /// <summary>
        /// Any change, including one made by code, marks the settings dirty. Index 3 is the Fixed
        /// IP item, the only mode that uses the address box.
        /// </summary>
        private void cmb_NetworkMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ConfigValueChange = true;
            if (cmb_NetworkMode.SelectedIndex == 3) 
            {
                tb_FixedIP.Enabled = true;
            }
            else 
            {
                tb_FixedIP.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the chosen network mode to the device, plus the fixed address when mode 3 is
        /// chosen, then sends a follow-up IOCTL. On success the user is told to power-cycle the
        /// device. Nothing is written unless ConfigValueChange is set, though the device is still
        /// opened first.
        /// </summary>
        private void btn_SaveSettings_Click(object sender, System.EventArgs e)
        {
            long rtn;
            int length;
            SCONFIG_LIST sl = new SCONFIG_LIST();
            SCONFIG[] sp = new SCONFIG[32];
            uint uiBuff;
            System.Net.IPAddress ip;
            OpenDeviceIfClosed();
            if (this.ConfigValueChange)
            {
                DisableAllActionButtons();
                this.ShowBusy();
                length = 0;
                sp[length].Parameter = 0x30000;
                sp[length].Value = 0;
                // A selection outside 0–3, such as -1 for none, cancels the save without a
                // message.
                if (cmb_NetworkMode.SelectedIndex >= 0 &&
                    cmb_NetworkMode.SelectedIndex <= 3)
                {
                    // Stores the mode in slot 0 and advances length to 1.
                    sp[length++].Value = (uint)cmb_NetworkMode.SelectedIndex;
                }
                else
                {
                    this.HideBusy();
                    EnableAllActionButtons();
                    return;
                }
                if (cmb_NetworkMode.SelectedIndex == 3)
                {
                    try
                    {
                        ip = System.Net.IPAddress.Parse(tb_FixedIP.Text);
                    }
                    catch (System.FormatException)
                    {
                        this.HideBusy();
                        EnableAllActionButtons();
                        MsgMgr.Instance.WriteSystemMsg("Invalid Ip Address entered into the Fixed IP field. Please correct.",
                                                        MsgMgr.WarningIcon.Error);
                        return;
                    }
                    sp[length].Parameter = 0x30001;
                    uiBuff = IPtoValue(ip);
                    if (uiBuff == uint.MinValue)
                    {
                        this.HideBusy();
                        EnableAllActionButtons();
                        MsgMgr.Instance.WriteSystemMsg("Invalid Ip Address entered into the Fixed IP field. Please correct.", 
                                                        MsgMgr.WarningIcon.Error);
                        return;
                    }
                    sp[length].Value = uiBuff;
                    length++;
                }
                // NumOfParams is 1 or 2, so only the filled slots of the 32-slot array are
                // counted.
                sl.NumOfParams = (uint)length;
                sl.ConfigPtr = ObjectMarshalling.MarshalArray<SCONFIG>(sp);
                IntPtr pConfig = Marshal.AllocHGlobal(Marshal.SizeOf(sl));
                Marshal.StructureToPtr(sl, pConfig, true);
                rtn = J2534DLL.Instance.PTIOCTL((uint)this.DeviceID, 0x8008, pConfig, IntPtr.Zero);
                if (rtn != 0)
                {
                    this.HideBusy();
                    EnableAllActionButtons();
                    MsgMgr.Instance.WriteSystemMsg("There was an error in setting the network configuration.",
                                MsgMgr.WarningIcon.Error);
                    return;
                }
                // A second IOCTL with no buffers. Only when it returns 0 is the dirty flag cleared
                // and the power-cycle notice shown; either way the busy state is lifted and the
                // buttons restored.
                rtn = J2534DLL.Instance.PTIOCTL((uint)this.DeviceID, 0x30000, System.IntPtr.Zero, System.IntPtr.Zero);
                if (rtn == 0)
                {
                    ConfigValueChange = false;
                    MessageBox.Show("In order for the new configuration values to take affect, you need to cycle the power on the PassThru Device.",
                                    "Power Cycle", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.HideBusy();
                EnableAllActionButtons();
            }

        }

        # region Ethernet Functions

        /// <summary>
        /// Reopens the selected device when no handle is held. get_Device_Info may still fail,
        /// which leaves DeviceID at the no-device marker.
        /// </summary>
        private void OpenDeviceIfClosed()
        {
            if (this.DeviceID == uint.MaxValue)
            {
                get_Device_Info();
            }
        }

        private uint IPtoValue(System.Net.IPAddress pIPValue)
        {
            uint Value = 0;
            Byte[] ipAddr = pIPValue.GetAddressBytes();
            if (ipAddr.Length < 4)
            {
                return uint.MinValue;
            }
            if (ipAddr.Length > 4)
            {
                MessageBox.Show("The PassThru Device is compatible with IPv4 only. Please check your Fixed IP Address and try again.", "IPv4 Only");
                return uint.MinValue;
            }
            Value = (uint)ipAddr[0] << 24;
            Value += (uint)ipAddr[1] << 16;
            Value += (uint)ipAddr[2] << 8;
            Value += (uint)ipAddr[3];
            return Value;
        }
                
        /// <summary>
        /// Lets digits, the dot and control characters (code 0x20 or lower, such as backspace)
        /// through and swallows everything else, so 'a' or '/' never reach the box.
        /// </summary>
        private void tb_FixedIP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar >= 0x30 && e.KeyChar <= 0x39)
            {
                //Do nothing; normal Ip char
            }
            else if (e.KeyChar > 0x20 && e.KeyChar != 0x2E)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the status list so it shows only this update's progress.
        /// </summary>
        private void btn_Update_Click(object sender, System.EventArgs e)
        {
            this.advStatus.Nodes.Clear();
            UpdateFirmware();
        }

        /// <summary>
        /// Adds one line with a status icon to the status tree; a status value with no matching
        /// case gets no icon. Calls from worker threads are marshalled to the UI thread first.
        /// </summary>
        private void SendInformationEntry(string NodeInfo, MessageStatus MsgStatus)
        {
            if (this.advStatus.InvokeRequired == true)
            {
                this.advStatus.Invoke(this.m_DEL_MsgStatus, NodeInfo, MsgStatus);
                return;
            }

            Node myNode = new Node();
            myNode.Cells.Clear();
            myNode.CellLayout = eCellLayout.Horizontal;
            myNode.ExpandVisibility = eNodeExpandVisibility.Hidden;
            Cell myCell = new Cell();
            myCell.Enabled = true;
            myCell.Text = NodeInfo;
            switch (MsgStatus)
            {
                case MessageStatus.Information:
                    myCell.Images.Image = Properties.Resources.exclamation;
                    break;
                case MessageStatus.Error:
                    myCell.Images.Image = Properties.Resources.cancel;
                    break;
                case MessageStatus.Success:
                    myCell.Images.Image = Properties.Resources.accept;
                    break;
            }
            myNode.Cells.Add(myCell);
            this.advStatus.Nodes.Add(myNode);
            // Scrolls so the newest line is visible.
            myNode.EnsureVisible();
        }

        /// <summary>
        /// Runs on the UI thread. It opens the device if needed, asks for a firmware file, checks
        /// it, then hands off to the USB or Ethernet path. Each early exit restores Update and
        /// Close and hides the marquee; the background paths restore everything through
        /// BgW_RunWorkerCompleted.
        /// </summary>
        private void UpdateFirmware() 
        {
            DisableAllActionButtons();
            ShowBusy();
            
            OpenDeviceIfClosed();
            SendInformationEntry("Starting the process of reprogramming the PassThru Device" ,MessageStatus.Information);

            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Filter = "All Files (*.*)|*.*"; 
            Dlg.FileName = string.Empty;
            DialogResult Status = Dlg.ShowDialog();
            if (Status != DialogResult.OK)
            {
                SendInformationEntry("Process aborted. Firmware Update Canceled.", MessageStatus.Information);
                Dlg.FileName = string.Empty;
                EnableActionButton();
                this.HideBusy();
                return;
            }

            // Checks that the chosen path exists as a file before it is used.
            if (!System.IO.File.Exists(Dlg.FileName))
            {
                SendInformationEntry("An invalid file was chosen; Please select a valid file.", MessageStatus.Error);
                EnableActionButton();
                this.HideBusy();
                MsgMgr.Instance.WriteSystemMsg("An invalid file was chosen; Please select a valid file.", MsgMgr.WarningIcon.Error);
                return;
            }
   
            SendInformationEntry(string.Format("Reprogramming with the selected flash file: {0}",Dlg.FileName), MessageStatus.Information);
            
            Ping_Callback rawPC = (Ping_Callback)this.cmb_SelectedDriver.SelectedItem;
            if (rawPC == null)
            {
                SendInformationEntry("An unknown error (E_15) was triggered. Please \"Re-Scan\" using the button in the " +
                                    "selected device area and then try again. If this occurs again please call support", MessageStatus.Error);
                EnableActionButton();
                this.HideBusy();
                MsgMgr.Instance.WriteSystemMsg("An unknown error (E_15) was triggered. Please \"Re-Scan\" using the button in the " +
                                    "selected device area and then try again. If this occurs again please call support", MsgMgr.WarningIcon.Error);
                return;
            }

            // For Ethernet, the address bytes are copied into the front of the 256-byte szIPAddr
            // buffer.
            if (rawPC.Kind == DeviceType.Ethernet)
            {
                byte[] InBand = rawPC.Ip.GetAddressBytes();
                System.Array.Copy(InBand, szIPAddr, InBand.Length);
            }

            szCarDAQName = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte(rawPC.DeviceName);
            szDownloadFileName = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte(Dlg.FileName);
            // Paths longer than MAXSTRINGLEN (256) bytes are refused before any transfer.
            if (szDownloadFileName.Length > MAXSTRINGLEN)
            {
                SendInformationEntry("The path + filename length is too long. Please move the firmware to a location that is shorter in length and try again.", MessageStatus.Error);
                EnableActionButton();
                this.HideBusy();
                MsgMgr.Instance.WriteSystemMsg("The path + filename length is too long. Please move the firmware to a location that is shorter in length and try again.",
                       MsgMgr.WarningIcon.Error);
                return;
            }

            if (rawPC.Kind == DeviceType.USB)
            {
                if (rawPC.FW_Version!= null)
                {
                    // Reads the revision from the label set on selection. Firmware 1.x with minor
                    // 9 or less and patch 12 or less, such as "01.09.12", can't be updated over
                    // USB, while "01.10.00" passes. The device is closed before returning.
                    string[] sFW_Nums = this.lbl_Revision.Text.Split('.');
                    int a = int.Parse(sFW_Nums[0]);
                    int m = int.Parse(sFW_Nums[1]);
                    int p = int.Parse(sFW_Nums[2]);

                    if (a == 1 && m <= 9 && p <= 12)
                    {
                        SendInformationEntry("Unfortunately the current revision of firmware does not allow updating via USB.\r\nPlease connect PassThru Device via the Ethernet port.",
                                            MessageStatus.Error);
                        this.EnableAllActionButtons();
                        this.HideBusy();
                        MsgMgr.Instance.WriteSystemMsg("Unfortunately the current revision of firmware does not allow updating via USB.\r\nPlease connect PassThru Device via the Ethernet port.", 
                            MsgMgr.WarningIcon.Error);
                        this.CloseDeviceIfOpen();
                        return;
                    }

                    // The USB path keeps the device open, because DownloadUSB sends the firmware
                    // through the current DeviceID on a background thread.
                    Array.Copy(rawPC.UsbName, szIPAddr, rawPC.UsbName.Length);
                    UsbDownload tempObj = new UsbDownload();
                    // The download state carries the file name, the raw USB name and the scan
                    // entry; the presence check later uses the entry's UsbProductID.
                    tempObj.FileName = Dlg.FileName;
                    tempObj.UsbIPAddrRaw = rawPC.UsbName;
                    tempObj.PingCallBack = rawPC;
                    SetupDownload(tempObj);
                    return;
                }
            }
            else if (rawPC.Kind == DeviceType.Ethernet)
            {
                // The Ethernet path uploads over HTTP, so the J2534 handle is closed first.
                CloseDeviceIfOpen();
                DownloadEthernet(rawPC, Dlg.FileName);
            }
        }

        /// <summary>
        /// Builds an HTTP upload to the device's firmware endpoint and runs it on a
        /// BackgroundWorker; progress comes back through StatusChanged into CUpload_StatusChanged.
        /// </summary>
        private void DownloadEthernet(Ping_Callback pC, string Filename)
        {
            SendInformationEntry(string.Format("Updating: {0}", pC.DeviceName), MessageStatus.Information);
            SendInformationEntry(string.Format("Accessing Firmware File", pC.DeviceName), MessageStatus.Information);
            SendInformationEntry("Initiating connection to the device.", MessageStatus.Information);

            // An empty password box falls back to DefaultEPW.
            string Password = string.IsNullOrEmpty(tb_EthernetPw.Text) ? DefaultEPW : this.tb_EthernetPw.Text;

            CUploadFile frm = new CUploadFile();
            frm.StatusChanged += new UpdateStatus(CUpload_StatusChanged);
            frm.Username = "root";
            frm.Password = Password;
            frm.Url = "http://" + pC.Ip.ToString() + "/cgi-bin/updatefirmware?uploadburn";
            frm.FileName = Filename;

            // RunWorkerCompleted is raised on the thread that started the worker, here the UI
            // thread, so BgW_RunWorkerCompleted can touch controls directly.
            System.ComponentModel.BackgroundWorker bgWorker = new System.ComponentModel.BackgroundWorker();
            bgWorker.WorkerReportsProgress = false;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgW_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgW_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(frm);
        }

        /// <summary>
        /// Runs on the worker thread; the blocking upload reports progress only through its events.
        /// </summary>
        private void BgW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CUploadFile tempObj = (CUploadFile)e.Argument;
            tempObj.HttpUploadFile();
        }

        /// <summary>
        /// Shared by the Ethernet and USB paths to restore the buttons and clear the marquee when
        /// the worker finishes.
        /// </summary>
        private void BgW_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            EnableAllActionButtons();
            this.HideBusy();
        }

        /// <summary>
        /// Routes upload events. Message events become status lines; other events switch the bar
        /// between a marquee and an empty continuous bar.
        /// </summary>
        private void CUpload_StatusChanged(object Sender, StatusUpdate Evt)
        {
            if (this.pb_MainUpload.InvokeRequired == true)
            {
                this.pb_MainUpload.Invoke(this.m_DEL_UploadCntrl, Sender, Evt);
                return;
            }

            if (Evt.IsMsg)
                SendInformationEntry(Evt.Message, Evt.MsgStatus);
            else
            {
                if (Evt.EnableMarquee)
                    this.pb_MainUpload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                else
                {
                    this.pb_MainUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                    this.pb_MainUpload.Value = 0;
                }

            }
        }

        # endregion

        # region USB Functions

        /// <summary>
        /// The next two functions (Scan_Usb_x64 or Scan_Usb_x86) are a function name overloads for the 
        /// respective dll's. The Usb is different for 64 bit and 32 bit OS's ergo, two dll's and two 
        /// function name overloads for the dll's.
        /// </summary>
        private void Scan_Usb()
        {
            // Tries the 64-bit native USB library on a 64-bit OS and falls back to the 32-bit one
            // only when the 64-bit library is missing. IsCurrentlyRunning64 records which library
            // worked, so the later presence checks use the same one.
            if (Is64Bit)
            {
                try
                {
                    Scan_Usb_x64();
                    IsCurrentlyRunning64 = true;
                }
                catch (DllNotFoundException)
                {
                    try
                    {
                        Scan_Usb_x86();
                        IsCurrentlyRunning64 = false;
                    }
                    catch (System.Exception e)
                    {
                        MsgMgr.Instance.WriteSystemMsg(e.Message, MsgMgr.WarningIcon.Error);
                    }
                }
            }
            else
            {
                try
                {
                    Scan_Usb_x86();
                    IsCurrentlyRunning64 = false;
                }
                catch (System.Exception e)
                {
                    MsgMgr.Instance.WriteSystemMsg(e.Message, MsgMgr.WarningIcon.Error);
                }
            }
        }

        /// <summary>
        /// Walks every USB bus and device. Each device with the expected vendor ID and a supported
        /// product ID is opened, interface 0 is claimed, its product string is read and a USB entry
        /// is appended to the shared list. The combo is then rebuilt from the whole list, keeping
        /// the network entries found earlier.
        /// </summary>
        private void Scan_Usb_x86()
        {
            UsbLib.usb_device l_pdev;
            int x_Index = 0;

            NativeMethods_x86.usb_find_busses();
            NativeMethods_x86.usb_find_devices();

            IntPtr pMy_bus = NativeMethods_x86.usb_get_busses();
            UsbLib.usb_bus MyBus = null;
            // With no bus list there is nothing to scan, and the combo keeps the network results.
            if (pMy_bus == IntPtr.Zero)
                return; 
            MyBus = (UsbLib.usb_bus)Marshal.PtrToStructure(pMy_bus, typeof(UsbLib.usb_bus));

            do  /* Iterate Busses */
            {
                // Walks this bus's devices through the native linked list.
                for (l_pdev = MyBus.Devices; l_pdev != null; l_pdev = l_pdev.Next)
                {
                    if ((l_pdev.descriptor.idVendor == C_VENDORID) &&
                            SupportedDevices.isSupported(l_pdev.descriptor.idProduct))
                    {

                        System.Text.StringBuilder sb = new System.Text.StringBuilder(70);

                        IntPtr l_dev = IntPtr.Zero;
                        l_dev = NativeMethods_x86.usb_open(l_pdev);
                        int ret;
                        // A failed open ends the device loop for this bus; the walk goes on with
                        // the next bus.
                        if (l_dev == IntPtr.Zero)
                            break;
                        ret = NativeMethods_x86.usb_set_configuration(l_dev, 0x01);
                        if (ret != 0x00)
                        {
                            NativeMethods_x86.usb_close(l_dev);
                            continue;
                        }
                        ret = NativeMethods_x86.usb_claim_interface(l_dev, 0x00);
                        if (ret != 0x00)
                        {
                            NativeMethods_x86.usb_close(l_dev);
                            continue;
                        }
                        // Numbering counts devices whose interface was claimed, starting at 1, so
                        // the first becomes "*USB1". The number still goes up if the next step
                        // fails.
                        x_Index++;
                        ret = NativeMethods_x86.usb_set_altinterface(l_dev, 0x00);
                        if (ret != 0x00)
                        {
                            ret = NativeMethods_x86.usb_release_interface(l_dev, 0x00);
                            NativeMethods_x86.usb_close(l_dev);
                            continue;
                        }

                        if (l_pdev.descriptor.iProduct != 0x00)
                        {
                            ret = NativeMethods_x86.usb_get_string_simple(l_dev, (int)l_pdev.descriptor.iProduct, sb, 70);
                            if (ret > 0)
                            {
                                Ping_Callback pc = new Ping_Callback();
                                string sTemp = sb.ToString();

                                // A product string like "name:Dev firmware:1.2.3" yields the name
                                // between the first colon and the character before "firmware"
                                // ("Dev") and the version after the last colon ("1.2.3"). A string
                                // without "name:" becomes an unknown device with version 0.0.0.
                                if (sTemp.Contains("name:") == false)
                                {
                                    pc.DeviceName = "Unknown Device";
                                    pc.FW_Version = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte("0.0.0");
                                    pc.Kind = DeviceType.USB;
                                }
                                else
                                {
                                    int sIndex = sTemp.IndexOf(":") + 1;
                                    pc.DeviceName = sTemp.Substring(sTemp.IndexOf(":") + 1,
                                        (sTemp.IndexOf("firmware") - 1) - sIndex);
                                    pc.FW_Version = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte(sTemp.Substring(sTemp.LastIndexOf(":") + 1));
                                    pc.Kind = DeviceType.USB;
                                }

                                pc.UsbString = l_pdev.ToString();
                                // The "*USBn" name is what get_Device_Info passes to PTOPEN and
                                // what the presence check looks for.
                                pc.UsbName = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte("*USB" + x_Index.ToString());
                                pc.UsbNumber = x_Index;
                                pc.UsbProductID = l_pdev.descriptor.idProduct;

                                ayDevicesOnNetwork.Add(pc);
                            }
                        }
                        // Every claimed device is released and closed, whether or not an entry was
                        // made.
                        ret = NativeMethods_x86.usb_release_interface(l_dev, 0x00);

                        NativeMethods_x86.usb_close(l_dev);
                    }
                }
                // Moves to the next bus until the native list ends.
                UsbLib.usb_bus NextBus = MyBus.Next;
                MyBus = NextBus;
            } while (MyBus != null);
            cmb_SelectedDriver.Items.Clear();
            cmb_SelectedDriver.Items.AddRange((Ping_Callback[])ayDevicesOnNetwork.ToArray(typeof(Ping_Callback)));
        }

        /// <summary>
        /// Same walk as Scan_Usb_x86, calling the 64-bit native library.
        /// </summary>
        private void Scan_Usb_x64()
        {
            UsbLib.usb_device l_pdev;
            int x_Index = 0;

            NativeMethods_x64.usb_find_busses();
            NativeMethods_x64.usb_find_devices();

            IntPtr pMy_bus = NativeMethods_x64.usb_get_busses();
            UsbLib.usb_bus MyBus = null;
            if (pMy_bus == IntPtr.Zero)
                return;
            MyBus = (UsbLib.usb_bus)Marshal.PtrToStructure(pMy_bus, typeof(UsbLib.usb_bus));

            do  /* Iterate Busses */
            {
                for (l_pdev = MyBus.Devices; l_pdev != null; l_pdev = l_pdev.Next)
                {
                    if ((l_pdev.descriptor.idVendor == C_VENDORID) &&
                            SupportedDevices.isSupported(l_pdev.descriptor.idProduct))
                    {

                        System.Text.StringBuilder sb = new System.Text.StringBuilder(70);

                        IntPtr l_dev = IntPtr.Zero;
                        l_dev = NativeMethods_x64.usb_open(l_pdev);
                        int ret;
                        if (l_dev == IntPtr.Zero)
                            break;
                        ret = NativeMethods_x64.usb_set_configuration(l_dev, 0x01);
                        if (ret != 0x00)
                        {
                            NativeMethods_x64.usb_close(l_dev);
                            continue;
                        }
                        ret = NativeMethods_x64.usb_claim_interface(l_dev, 0x00);
                        if (ret != 0x00)
                        {
                            NativeMethods_x64.usb_close(l_dev);
                            continue;
                        }
                        x_Index++;
                        ret = NativeMethods_x64.usb_set_altinterface(l_dev, 0x00);
                        if (ret != 0x00)
                        {
                            ret = NativeMethods_x64.usb_release_interface(l_dev, 0x00);
                            NativeMethods_x64.usb_close(l_dev);
                            continue;
                        }


                        if (l_pdev.descriptor.iProduct != 0x00)
                        {
                            ret = NativeMethods_x64.usb_get_string_simple(l_dev, (int)l_pdev.descriptor.iProduct, sb, 70);
                            if (ret > 0)
                            {
                                Ping_Callback pc = new Ping_Callback();
                                string sTemp = sb.ToString();

                                if (sTemp.Contains("name:") == false)
                                {
                                    pc.DeviceName = "Unknown Device";
                                    pc.FW_Version = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte("0.0.0");
                                    pc.Kind = DeviceType.USB;
                                }
                                else
                                {
                                    int sIndex = sTemp.IndexOf(":") + 1;
                                    pc.DeviceName = sTemp.Substring(sTemp.IndexOf(":") + 1,
                                        (sTemp.IndexOf("firmware") - 1) - sIndex);
                                    pc.FW_Version = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte(sTemp.Substring(sTemp.LastIndexOf(":") + 1));
                                    pc.Kind = DeviceType.USB;
                                }

                                pc.UsbString = l_pdev.ToString();
                                pc.UsbName = BelteNia.ExtLib.Utilities.Utility.AsciiStringToByte("*USB" + x_Index.ToString());
                                pc.UsbNumber = x_Index;
                                pc.UsbProductID = l_pdev.descriptor.idProduct;

                                ayDevicesOnNetwork.Add(pc);
                            }
                        }
                        ret = NativeMethods_x64.usb_release_interface(l_dev, 0x00);

                        NativeMethods_x64.usb_close(l_dev);
                    }
                }
                UsbLib.usb_bus NextBus = MyBus.Next;
                MyBus = NextBus;
            } while (MyBus != null);
            cmb_SelectedDriver.Items.Clear();
            cmb_SelectedDriver.Items.AddRange((Ping_Callback[])ayDevicesOnNetwork.ToArray(typeof(Ping_Callback)));
        }

        /// <summary>
        /// True unless the OS version is below the given build or the machine
        /// PROCESSOR_ARCHITECTURE variable lacks "64". If the variable is missing, the
        /// null-conditional yields null, the comparison with false fails, and the result stays
        /// true.
        /// </summary>
        private bool Is64Bit
        {
            get
            {
                bool Is64BitOS = true;
                try
                {
                    if (System.Environment.OSVersion.Version >= new Version(0x5, 0x1, 0xA28, 0x0))
                    {
                        if (System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE",
                                                System.EnvironmentVariableTarget.Machine)?.Contains("64") == false)
                        {
                            Is64BitOS = false;
                        }
                    }
                    else
                    {
                        Is64BitOS = false;
                    }
                }
                catch (EntryPointNotFoundException)
                {
                    Is64BitOS = false;
                }
                return Is64BitOS;
            }
        }

        /// <summary>
        /// Which native USB library the last successful scan used; read by USBDeviceStillThere.
        /// </summary>
        private bool IsCurrentlyRunning64
        {
            get;
            set;
        }

        /// <summary>
        /// Runs the USB firmware transfer on a BackgroundWorker; completion goes to the same
        /// handler as the Ethernet path.
        /// </summary>
        private void SetupDownload(UsbDownload UState)
        {
            SendInformationEntry("Initiating connection to the device.", MessageStatus.Information);
            System.ComponentModel.BackgroundWorker bgWorker = new System.ComponentModel.BackgroundWorker();
            bgWorker.WorkerReportsProgress = false;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgW_Usb_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgW_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(UState);
        }

        /// <summary>
        /// Before the blocking transfer starts, sends a status update built with true through
        /// CUpload_StatusChanged, which marshals it to the UI thread.
        /// </summary>
        private void BgW_Usb_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CUpload_StatusChanged(null, new StatusUpdate(true));
            DownloadUSB((UsbDownload)e.Argument);
        }

        private const int UDP_PING = 0x001;
        private const int MAXSTRINGLEN = 0x0100;
        private const ushort C_VENDORID = 0x18E9;
        private const ushort C_PRODUCTID = 0x1000;

        private const uint GENERIC_READ = 0x80000000;
        private const uint OPEN_EXISTING = 0x00000003;
        private const uint FILE_SHARE_READ = 0x00000001;
        private const int INVALID_HANDLE_VALUE = -1;
        private const uint DT_WRITE_FIRMWARE = 0x1A00F000;

        /// <summary>
        /// Reads the whole firmware file into memory, pins it, and passes its address and length to
        /// PTIOCTL with DT_WRITE_FIRMWARE on the open device. A nonzero result is shown as an error
        /// code. On zero the device is closed and UsbCheckIfSuccess waits for the outcome. Runs on
        /// the worker thread.
        /// </summary>
        private unsafe void DownloadUSB(UsbDownload UState)
        {
            byte[] szFileBuff;

            long TransCount = 0;

            System.IO.FileInfo outFile = new System.IO.FileInfo(UState.FileName);
            long size = outFile.Length;

            try
            {
                // An allocation failure, such as OutOfMemoryException for a very large file, stops
                // the transfer.
                szFileBuff = new byte[size];
            }
            catch
            {
                SendInformationEntry("Firmware File Allocation Failed", MessageStatus.Error);
                MsgMgr.Instance.WriteSystemMsg("Firmware File Allocation Failed", MsgMgr.WarningIcon.Error);
                return;
            }
            SendInformationEntry("Currently reading the firmware from disk", MessageStatus.Information);

            using (System.IO.BinaryReader bw = new System.IO.BinaryReader(new System.IO.FileStream(UState.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)))
            {
                szFileBuff = bw.ReadBytes((int)size);
            }

            SendInformationEntry("Currently Writing to the device, this can take up to 4 minutes", MessageStatus.Information);

            if (szFileBuff != null)
            {
                // The fixed block keeps the buffer from moving while native code reads it; the
                // length goes in a separate unmanaged int.
                fixed (byte* p = szFileBuff)
                {
                    IntPtr IntPtrByteToSend = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(int));
                    System.Runtime.InteropServices.Marshal.WriteInt32(IntPtrByteToSend, (int)size);
                    IntPtr pMsg = new IntPtr(p);
                    TransCount = J2534DLL.Instance.PTIOCTL(this.DeviceID, DT_WRITE_FIRMWARE, pMsg, IntPtrByteToSend);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(IntPtrByteToSend);
                }
            }
            else
            {
                SendInformationEntry("Firmware File Allocation Failed", MessageStatus.Error);
                MsgMgr.Instance.WriteSystemMsg("Firmware File Allocation Failed", MsgMgr.WarningIcon.Error);
            }

            if (TransCount != 0)
            {
                SendInformationEntry(string.Format("Error {0} Flashing Over USB.", TransCount), MessageStatus.Error);
                return;
            }

            SendInformationEntry("File has been successfully transferred", MessageStatus.Information);
            SendInformationEntry("Please wait while the firmware is being updated. This can take up to 5 minutes", MessageStatus.Information);
            SendInformationEntry("Writing to the device was successfull; Please wait while the device updates it's firmware.", MessageStatus.Information);
            SendInformationEntry("The LED's on the front of the device will soon scroll.", MessageStatus.Information);
            SendInformationEntry("This is completely normal. Do not disconnect power to the device.", MessageStatus.Information);
            SendInformationEntry("This stage can take up to 5 minutes. Please wait.", MessageStatus.Information);

            // The device is about to flash itself, so the handle is closed before polling.
            J2534DLL.Instance.PTCLOSE(DeviceID);

            UsbCheckIfSuccess(UState);
        }

        /// <summary>
        /// Waits up to 8 minutes for the flash to finish. After the first 2 minutes it polls for
        /// the device: present (1) means keep waiting, a scan error (below 0) ends in failure, and
        /// absent (0) counts as completion. Reaching 8 minutes reports a timeout.
        /// </summary>
        public bool UsbCheckIfSuccess(UsbDownload UState)
        {
            DateTime TimeStart = System.DateTime.Now;
            while (new TimeSpan(System.DateTime.Now.Ticks - TimeStart.Ticks).TotalMinutes < 8)
            {
                if (new TimeSpan(System.DateTime.Now.Ticks - TimeStart.Ticks).TotalMinutes > 2)
                {
                    int USB_DeviceStillThere = this.USBDeviceStillThere(UState);
                    if (USB_DeviceStillThere == 1)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    else if (USB_DeviceStillThere < 0)
                    {
                        this.SendInformationEntry("Error in USB Connection. Flashing State Unknown.", MessageStatus.Error);
                        return false;
                    }
                    else
                    {
                        this.SendInformationEntry("Flashing has been Completed. Please wait for the device to complete rebooting!", MessageStatus.Success);
                        return true;
                    }
                }
            }
            this.SendInformationEntry("8 Minute Timeout has been hit. If the lights on the device are scrolling please wait until they stop; Otherwise please reboot the device and try again.", MessageStatus.Error);
            return false;
        }

        /// <summary>
        /// Picks the presence check that matches the library the scan used.
        /// </summary>
        int USBDeviceStillThere(UsbDownload UState)
        {
            if (IsCurrentlyRunning64) return USBDeviceStillThere_x64(UState);
            return USBDeviceStillThere_x86(UState);
        }

        /// <summary>
        /// Returns 1 when a device with the vendor ID and the product ID stored at scan time can be
        /// configured and claimed, and 0 when none is found. Returns -1 when the entry isn't a USB
        /// one, no bus list exists, or opening fails.
        /// </summary>
        int USBDeviceStillThere_x86(UsbDownload UState)
        {
            Ping_Callback PingCBack = UState.PingCallBack;

            // Only entries given a "*USBn" name by the USB scan can be checked.
            if (Utility.AsciiByteToString(PingCBack.UsbName).Contains("*USB") == false)
                return -1;

            NativeMethods_x86.usb_find_busses();
            NativeMethods_x86.usb_find_devices();
            usb_device l_device;
            IntPtr pMy_bus = NativeMethods_x86.usb_get_busses();
            usb_bus bus = null;

            if (pMy_bus == IntPtr.Zero)
                return -1;
            bus = (usb_bus)System.Runtime.InteropServices.Marshal.PtrToStructure(pMy_bus, typeof(usb_bus));
            int ret = -1;
            IntPtr l_dev;
            do
            {
                for (l_device = bus.Devices; l_device != null; l_device = l_device.Next)
                {
                    if( (l_device.descriptor.idVendor == C_VENDORID) && 
                        (l_device.descriptor.idProduct == PingCBack.UsbProductID) )
                    {
                        l_dev = NativeMethods_x86.usb_open(l_device);
                        if (l_dev == IntPtr.Zero)
                        {
                            this.SendInformationEntry("Error: Device handle retunred Invalid.", MessageStatus.Error);
                            return -1;
                        }
                        // A device that can't be configured or claimed doesn't count as present,
                        // and the search moves on.
                        ret = NativeMethods_x86.usb_set_configuration(l_dev, 0x01);
                        if (ret != 0x00)
                        {
                            NativeMethods_x86.usb_close(l_dev);
                            continue;
                        }
                        ret = NativeMethods_x86.usb_claim_interface(l_dev, 0x00);
                        if (ret != 0x00)
                        {
                            NativeMethods_x86.usb_close(l_dev);
                            continue;
                        }
                        ret = NativeMethods_x86.usb_release_interface(l_dev, 0x00);
                        NativeMethods_x86.usb_close(l_dev);

                        return 1;
                    }
                }
                UsbLib.usb_bus NextBus = bus.Next;
                bus = NextBus;
            } while (bus != null);
            return 0;
        }

        
        /// <summary>
        /// Same check as USBDeviceStillThere_x86, calling the 64-bit native library.
        /// </summary>
        int USBDeviceStillThere_x64(UsbDownload UState)
        {
            Ping_Callback PingCBack = UState.PingCallBack;

            if (Utility.AsciiByteToString(PingCBack.UsbName).Contains("*USB") == false)
                return -1;

            NativeMethods_x64.usb_find_busses();
            NativeMethods_x64.usb_find_devices();
            usb_device l_device;
            IntPtr pMy_bus = NativeMethods_x64.usb_get_busses();
            usb_bus bus = null;

            if (pMy_bus == IntPtr.Zero)
                return -1;
            bus = (usb_bus)Marshal.PtrToStructure(pMy_bus, typeof(usb_bus));
            int ret = -1;
            IntPtr l_dev;
            do
            {
                for (l_device = bus.Devices; l_device != null; l_device = l_device.Next)
                {
                    if ((l_device.descriptor.idVendor == C_VENDORID) &&
                        (l_device.descriptor.idProduct == PingCBack.UsbProductID) )
                    {
                        l_dev = NativeMethods_x64.usb_open(l_device);
                        if (l_dev == IntPtr.Zero)
                        {
                            this.SendInformationEntry("Error: Device handle retunred Invalid.", MessageStatus.Error);
                            return -1;
                        }
                        ret = NativeMethods_x64.usb_set_configuration(l_dev, 0x01);
                        if (ret != 0x00)
                        {
                            NativeMethods_x64.usb_close(l_dev);
                            continue;
                        }
                        ret = NativeMethods_x64.usb_claim_interface(l_dev, 0x00);
                        if (ret != 0x00)
                        {
                            NativeMethods_x64.usb_close(l_dev);
                            continue;
                        }
                        ret = NativeMethods_x64.usb_release_interface(l_dev, 0x00);
                        NativeMethods_x64.usb_close(l_dev);

                        return 1;
                    }
                }
                UsbLib.usb_bus NextBus = bus.Next;
                bus = NextBus;
            } while (bus != null);
            return 0;
        }

        # endregion

        # region User Click Events

        /// <summary>
        /// Resets the UI, closes the handle and clears the busy flag. Unlock closes again, which
        /// does nothing once DeviceID has been reset.
        /// </summary>
        private void btn_CloseConnection_Click(object sender, EventArgs e)
        {
            Clear_User_Interface();
            CloseDeviceIfOpen();
            EnableAllActionButtons();
            Unlock();
        }

        # endregion     

        # endregion
    }
}
