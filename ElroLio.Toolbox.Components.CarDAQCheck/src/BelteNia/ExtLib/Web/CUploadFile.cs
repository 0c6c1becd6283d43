/*
 * Uploads one file to an HTTP endpoint as a multipart/form-data POST, then polls the same URL
 * until the device answers again, reporting progress through StatusUpdate events. HttpUploadFile
 * checks the settings and writes the opening boundary, the part header, the file bytes and the
 * closing boundary into the request stream. It then blocks on the response. After the response it
 * waits 30 seconds and calls AttemptToConnect about every 8 seconds, for up to 8 minutes after the
 * response. Set the properties before calling the upload, which blocks the calling thread for the
 * whole sequence.
 */
using System;
using System.Collections.Specialized;
using System.Text;

using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using BelteNia.ExtLib.Utilities;
using BelteNia.ExtLib.Converters;
using BelteNia.ExtLib.Hydra;
using ElroLio.Toolbox.Components.CarDAQCheck;

namespace BelteNia.ExtLib.Web
{
    /// <summary>
    /// Signature of StatusChanged handlers; Sender is the CUploadFile raising the event.
    /// </summary>
    public delegate void UpdateStatus(object Sender, Web.StatusUpdate Evt);
    public class StatusUpdate : System.EventArgs
    {

        /// <summary>
        /// Builds a text event: IsMsg is true so handlers read Message and MsgStatus, and the
        /// marquee flag is forced off.
        /// </summary>
        public StatusUpdate(String Msg, MessageStatus Status)
        {
            Message = Msg;
            EnableMarquee = false;
            IsMsg = true;
            MsgStatus = Status;
        }
        /// <summary>
        /// Builds a marquee-only event: Message stays null and MsgStatus keeps its default
        /// (Information), so handlers must check IsMsg before using them.
        /// </summary>
        public StatusUpdate(bool MarqState)
        {
            EnableMarquee = MarqState;
            IsMsg = false;
        }
        public String Message
        {
            get;
            set;
        }
        public bool EnableMarquee
        {
            get;
            set;
        }
        public bool IsMsg
        {
            get;
            set;
        }
        public MessageStatus MsgStatus
        {
            get;
            set;
        }
    }
    public class CUploadFile
    {
        //this is the filename when inserted into the html POST command
        private String EMBEDDED_FILE_NAME = "hellopkg.tgz";
        /// <summary>
        /// Backing delegate for StatusChanged; the add and remove accessors are synchronized on
        /// this instance.
        /// </summary>
        private UpdateStatus statusChanged;
        [DllImport("wininet.dll")]
        private extern static bool InternetCheckConnection(string url,
                                     int flag, int ReservedValue);

        public event UpdateStatus StatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                statusChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                statusChanged -= value;
            }
        }
        /// <summary>
        /// Raises the event on whichever thread runs the upload; with no subscribers the update is
        /// dropped.
        /// </summary>
        protected virtual void OnStatusChanged(StatusUpdate e)
        {
            if (statusChanged != null)
            {
                statusChanged(this, e);
            }
        }
        public CUploadFile()
        {
            // Multipart delimiter placed in the Content-Type header and around the single part; it
            // must not occur inside the uploaded file bytes.
            Boundry = "--------------------------12345678901234567890123456788";

            NVKeys = new NameValueCollection();
            ParameterName = "uploaded_file";
            ContentType = "application/form-data";
            UserAgent = "Upgrade.c";

            NVKeys.Add("uploaded_file", "null");
        }
        /// <summary>
        /// Boundary of our POST file command...
        /// </summary>
        public String Boundry
        { get; set; }
        /// <summary>
        /// HTTP location to upload our file to.
        /// </summary>
        public String Url
        { get; set; }
        public NameValueCollection NVKeys
        { get; set; }
        /// <summary>
        /// If the URL requires authentication, set the username here.
        /// </summary>
        public String Username
        { get; set; }
        public String Password
        { get; set; }
        /// <summary>
        /// What our POST parameter will be called, apache/ptp-system use "uploaded_file".
        /// </summary>
        public String ParameterName
        { get; set; }
        /// <summary>
        /// Type of file that is being uploaded, typical value "application/form-data"
        /// </summary>
        public String ContentType
        { get; set; }
        /// <summary>
        /// Path, and name of the file you want to submit to the HTTP server.
        /// </summary>
        public String FileName
        { get; set; }
        /// <summary>
        /// Client program name that sould appear in the Apache/other logs.
        /// </summary>
        public String UserAgent
        { get; set; }
        /// <summary>
        /// Base64 of "Username:Password" for HTTP Basic auth; it is only read after both values are
        /// checked to be non-empty.
        /// </summary>
        private string Auth
        {
            get
            {
                ///If your HTT Server requires authentication, populate the username and password {get/set} prior to calling this
                ///class's HttpUploadFile(string file) function.
                return Base64.Encode((this.Username + ":" + this.Password));
            }

        }

        /// <summary>
        /// Passes null, which leaves the FileName property in force.
        /// </summary>
        public void HttpUploadFile()
        {
            HttpUploadFile(null);
        }
        public void HttpUploadFile(string Filename)
        {
            OnStatusChanged(new StatusUpdate("Validating Download Information", MessageStatus.Information));

            // A non-empty argument overwrites FileName for good, so later parameterless calls
            // upload the same file.
            if (!String.IsNullOrEmpty(Filename))
            {
                FileName = Filename;
            }
            // Missing settings are reported as an event and the method returns without throwing.
            if (String.IsNullOrEmpty(Url) || String.IsNullOrEmpty(ParameterName) || String.IsNullOrEmpty(FileName))
            {
                OnStatusChanged(new StatusUpdate("Insufficient download information presented.", MessageStatus.Information));
                return;
            }

            String strBoundary = this.Boundry;
            // The same CRLF-prefixed delimiter opens the only part; the closing form adds a
            // trailing "--".
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "\r\n");

            HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(this.Url);
            wr.ContentType = "multipart/form-data; boundary=" + strBoundary;
            wr.Method = "POST";
            wr.KeepAlive = true;
            wr.UserAgent = this.UserAgent;
            // 480000 ms is 8 minutes, the figure quoted in the status messages; it bounds the
            // blocking wait for the response.
            wr.Timeout = 480000;

            OnStatusChanged(new StatusUpdate("Establishing a connection to the device.", MessageStatus.Information));

            // Besides default credentials, a Basic header is added up front when both Username and
            // Password are set, so the first request already carries it.
            wr.Credentials = System.Net.CredentialCache.DefaultCredentials;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                ///If your HTT Server requires authentication, populate the username and password {get/set} prior to calling this
                ///class's HttpUploadFile(string file) function.
                wr.Headers.Add("Authorization", "Basic " + Auth);
            }
            // Exceptions from here through the file copy are outside the try blocks and reach the
            // caller.
            Stream rs = wr.GetRequestStream();
           
            rs.Write(boundarybytes, 0, boundarybytes.Length);

            string formdataTemplate =
                        "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";

            // The part's filename is always EMBEDDED_FILE_NAME, not the local path in FileName;
            // the header text is UTF-8 encoded.
            string header = string.Format(formdataTemplate, this.ParameterName, EMBEDDED_FILE_NAME, this.ContentType);
            byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
            rs.Write(headerbytes, 0, headerbytes.Length);

            OnStatusChanged(new StatusUpdate("Please wait, writing the file to data stream can take up to a few minutes.", MessageStatus.Information));

            // The file is copied in 4096-byte chunks so it is never held in memory whole; Read
            // returns 0 at end of file.
            FileStream fileStream = new FileStream(FileName, FileMode.Open,
                                    FileAccess.Read);
            byte[] buffer = new byte[4096];
            int bytesRead = 0;
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                rs.Write(buffer, 0, bytesRead);
            }
            fileStream.Close();

            byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + strBoundary + "--\r\n");
            rs.Write(trailer, 0, trailer.Length);

            // Closing the request stream ends the body before GetResponse is called.
            rs.Close();
            WebResponse wresp = null;
            try
            {
                try
                {
                    OnStatusChanged(new StatusUpdate("The LED's on the front of the device will soon scroll.", MessageStatus.Information));
                    OnStatusChanged(new StatusUpdate("This is completely normal. Do not disconnect power to the device.", MessageStatus.Information));
                    OnStatusChanged(new StatusUpdate("This stage can take up to 5 minutes. Please wait.", MessageStatus.Information));
                    OnStatusChanged(new StatusUpdate("In the event of a failure this process will auto-timeout after 8 minutes.", MessageStatus.Information));
                    // Marquee is turned on for the blocking wait; every exit path below turns it
                    // off again.
                    OnStatusChanged(new StatusUpdate(true));

                    //The below operation puts the device into a non-responsive state until it can be gaurenteed that the flashing process has finished.

                    wresp = wr.GetResponse();
                }
                catch (System.Net.WebException trap)
                {
                    // Any WebException, such as an auth rejection or the 8 minute timeout, lands
                    // here. It is rethrown as UnauthorizedAccessException so the outer handler
                    // only releases the response and skips the generic messages. The caller then
                    // sees no exception.
                    OnStatusChanged(new StatusUpdate("Updating the device has failed. Please check to see if the password to the device is correctly supplied.", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate("Updating the device has failed. Note: Devices with no password can not be flashed.", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate("If the device LED's are scrolling, do not reset, or remove power from the device!", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate("If the device is unresponsive after a reset, call support for help.", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate(false));

                    throw new UnauthorizedAccessException();
                }

                // Start of the polling window, taken before the 30 second sleep, so the 8 minutes
                // include that sleep.
                DateTime curTime = DateTime.Now;
                bool running = false;

                //Wait a minimum of 30 seconds before trying to query the server again.
                System.Threading.Thread.Sleep(30000);

                // The loop runs until a probe succeeds or 480 s pass since curTime. With instant
                // probes, attempts start at 30, 38, … 478 s, which gives 57 tries. The 8 s sleep
                // runs even after a successful probe.
                while ((new TimeSpan(DateTime.Now.Ticks - curTime.Ticks).TotalMilliseconds < 480000) && (!running))
                {
                    running = AttemptToConnect();

                    //Wait a min of 8ish seconds before checking the server again.
                    System.Threading.Thread.Sleep(8000);
                }

                // running is false only when every probe in the window failed.
                if (!running)
                {
                    OnStatusChanged(new StatusUpdate("Updating the device is taking far too long. If the device LED's are scrolling do not reset, or remove power from the device.", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate("If the device is idle (no LED's flickering), reset the device.", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate("If the device is unresponsive after a reset, call support for help.", MessageStatus.Error));
                    OnStatusChanged(new StatusUpdate(false));
                }
                else
                {
                    OnStatusChanged(new StatusUpdate("Process is completed, and the device is online again.", MessageStatus.Success));
                    OnStatusChanged(new StatusUpdate("Press refresh to see the updated version.", MessageStatus.Success));
                    OnStatusChanged(new StatusUpdate(false));
                }
            }
            catch (System.UnauthorizedAccessException trap)
            {
                if (wresp != null)
                {
                    wresp.Close();
                    wresp = null;
                }
            }
            catch (Exception trap)
            {
                // Any other exception raised inside the try is reported with the same too-long
                // messages and swallowed.
                OnStatusChanged(new StatusUpdate("Updating the device is taking far too long. If the device LED's are scrolling do not reset, or remove power from the device.", MessageStatus.Error));
                OnStatusChanged(new StatusUpdate("If the device is idle (no LED's flickering), reset the device.", MessageStatus.Error));
                OnStatusChanged(new StatusUpdate("If the device is unresponsive after a reset, call support for help.", MessageStatus.Error));
                OnStatusChanged(new StatusUpdate(false));

                if (wresp != null)
                {
                    wresp.Close();
                    wresp = null;
                }

            }
            finally
            {
                wr = null;
            }
        }

        /// <summary>
        /// Liveness probe: a GET on Url with its query string removed, using the same Basic header.
        /// It returns true only when the response body is non-empty. Any exception, including an
        /// error status thrown by GetResponse, yields false.
        /// </summary>
        public Boolean AttemptToConnect()
        {
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                string serverResponse;
                // The query string is cut at the last '?', so a Url ending in "?mode=1" is probed
                // without that suffix; a Url without '?' is used unchanged.
                int queryIndex = this.Url.LastIndexOf("?");
                string URL = queryIndex >= 0 ? this.Url.Substring(0, queryIndex) : this.Url;

                httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                httpWebRequest.UserAgent = this.UserAgent;
                httpWebRequest.Method = "GET";
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    ///If your HTT Server requires authentication, populate the username and password {get/set} prior to calling this
                    ///class's HttpUploadFile(string file) function.
                    httpWebRequest.Headers.Add("Authorization", "Basic " + Auth);
                }

                httpWebResponse = null;
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    serverResponse = streamReader.ReadToEnd();

                    // An empty body counts as the device not being back yet.
                    if (String.IsNullOrEmpty(serverResponse))
                    {
                        httpWebResponse.Close();
                        httpWebRequest = null;
                        return false;
                    }
                }

                httpWebResponse.Close();
                httpWebRequest = null;
                return true;
            }
            catch (Exception trap)
            {
                // The response is closed here only if GetResponse succeeded before the failure.
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                    httpWebRequest = null;
                }
                return false;
            }
        }

    }
}
