/*
 * Downloads one file from a URL to disk on a BackgroundWorker and reports progress and completion
 * through a single event. A caller sets URL and DownloadFullPathAndFilename, or passes both to the
 * constructor, subscribes to FileDownloadingEvnt, and then calls DownloadFile. DoWork streams the
 * body to the target path with POSTFIX appended, and ReportProgress forwards percentages to the
 * ProgressChanged handler. RunWorkerCompleted then raises one final event with Completed set. The
 * handlers share state through the private counters, where CurrentDownloadedAmt of -1 marks a
 * failure, and through ErrorStr, Cancelled and IsDownloading. UpgradeLink, also declared here,
 * holds data only.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.IO;


namespace ElroLio.Shared
{
    public class NetUtils
    {
        #region Datamembers
        /// <summary>
        /// The completion handler disposes this worker and sets it to null, and DownloadFile builds
        /// a new one when it finds null.
        /// </summary>
        private BackgroundWorker BgWorker;
        /// <summary>
        /// This is the chunk size in bytes; DoWork reads it when it allocates its buffer, so a
        /// change takes effect on the next download.
        /// </summary>
        public int MAX_BUFFER_LENGTH = 50000; //shared data
        /// <summary>
        /// This is filled from the Content-Disposition header during DoWork. It stays empty before
        /// any download, or when the header has no quoted filename.
        /// </summary>
        string m_OrigFileName = string.Empty; 
        #endregion

        /// <summary>
        /// URL is left null here; a download started without setting it fails when the Uri is built
        /// inside the response request, and it ends through the -1 failure path.
        /// </summary>
        public NetUtils()
        {
            SetupBgWorker();
            DownloadFullPathAndFilename = string.Empty;
        }


        public NetUtils(string URL, string DownloadPath)
        {
            this.URL = URL;
            DownloadFullPathAndFilename = DownloadPath;
            
            SetupBgWorker();
        }

        #region Properties

        // If you want to use an extension for your app, make sure its included here.
        public static string POSTFIX = "_INC";

        // This is our variable for the web address THIS needs to be updated using the correct 
        // protocol, device, etc etc etc. prior to called backgroundWork.RunWorkerAsync();
        public string URL { get; set; }
        /// <summary>
        /// DoWork appends POSTFIX to this property itself, so after a run it holds the name
        /// actually written. For example, fw.bin becomes fw.bin_INC, and a second run on the same
        /// instance targets fw.bin_INC_INC.
        /// </summary>
        public string DownloadFullPathAndFilename { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// This is raised with Completed false for progress and once with Completed true at the
        /// end; BackgroundWorker raises both on the synchronization context of the thread that
        /// called DownloadFile.
        /// </summary>
        public event FileDownloadStatus FileDownloadingEvnt;
        #endregion

        #region Methods   
        public string OriginalFileName
        {
            get
            {
                return m_OrigFileName;
            }
        }
        /// <summary>
        /// The single place that raises the download event, for both progress and completion.
        /// </summary>
        protected virtual void OnFileDownloading(ProgressEventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (FileDownloadingEvnt != null)
            {
                FileDownloadingEvnt(this, e);
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// This holds the response Content-Length, which HttpWebResponse gives as -1 when the
        /// header is absent.
        /// </summary>
        private long ReportedSize { get; set; }
        private long CurrentDownloadedAmt { get; set;}
        /// <summary>
        /// This is the last percentage reported, so ReportProgress fires only when the whole-number
        /// percent rises, about 100 times at most per download.
        /// </summary>
        private int CurrentPercent { get; set; }

        public bool IsDownloading { get; set; }
        public string ErrorStr { get; set; }
        /// <summary>
        /// DoWork clears this flag when it starts, so setting it has an effect only while a
        /// download is running; it is checked between chunks and again in the completion handler.
        /// </summary>
        public bool Cancelled { get; set; }

        #endregion
        /// <summary>
        /// Wires the three worker events and zeroes the counters and flags. It runs from both
        /// constructors, and again from DownloadFile after a finished run has nulled the worker.
        /// URL, the path and OriginalFileName are not reset here.
        /// </summary>
        private void SetupBgWorker()
        {
            BgWorker = new BackgroundWorker();
            // Without this setting, ReportProgress throws InvalidOperationException.
            BgWorker.WorkerReportsProgress = true;
            BgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
            BgWorker.ProgressChanged += new ProgressChangedEventHandler(BgWorker_ProgressChanged);
            BgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWorker_RunWorkerCompleted);

            ReportedSize = 0;
            CurrentDownloadedAmt = 0;
            CurrentPercent = 0;
            IsDownloading = false;
            ErrorStr = string.Empty;
            Cancelled = false;
        }

        /// <summary>
        /// This handler finishes every download by choosing one of four cases: cancel, failure,
        /// byte count different from Content-Length, or otherwise. Each case raises exactly one
        /// Completed event and clears IsDownloading.
        /// </summary>
        private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancel, the partly written file is removed and completion is reported at 0%.
            if (this.Cancelled)
            {
                //Delete the file
                File.Delete(DownloadFullPathAndFilename);
                this.OnFileDownloading(new ProgressEventArgs(0, DownloadFullPathAndFilename, true, this.OriginalFileName));                
                BgWorker.Dispose();
                BgWorker = null;
                IsDownloading = false;
                return;
            }

            // -1 is the failure marker set by DoWork; ErrorStr holds the exception message for the
            // subscriber.
            if (CurrentDownloadedAmt == -1)
            {
                this.OnFileDownloading(new ProgressEventArgs(0, DownloadFullPathAndFilename, true, this.OriginalFileName));
                BgWorker.Dispose();
                BgWorker = null;
                IsDownloading = false;
                return;
            }

            // This case applies when a Content-Length was given and the byte count differs from
            // it. For example, 40,000 of 50,000 bytes gives 80, while 50,200 of 50,000 gives
            // exactly 100, which is lowered to 99.
            if (ReportedSize >= 0 && ReportedSize != CurrentDownloadedAmt)
            {
                //calculate percent
                double per = CurrentDownloadedAmt;
                double cur = ReportedSize;

                // Only reached when the server sent a Content-Length, so ReportedSize is not -1
                // here.
                int perCent = (int)(per / cur * 100);

                if (perCent == 100)
                    perCent--;                

                IsDownloading = false;
                this.OnFileDownloading(new ProgressEventArgs(perCent, DownloadFullPathAndFilename, true, this.OriginalFileName));
            }
            else
            {
                // Matching counts, or a missing Content-Length (-1), are reported as 100%.
                IsDownloading = false;
                this.OnFileDownloading(new ProgressEventArgs(100, DownloadFullPathAndFilename, true, this.OriginalFileName));
            }

            IsDownloading = false; 
            BgWorker.Dispose();
            BgWorker = null;
        }

        /// <summary>
        /// This runs on the thread that started the worker. It forwards the percentage with
        /// Completed false, then pumps the message queue so the window can repaint.
        /// </summary>
        private void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.OnFileDownloading(new ProgressEventArgs(e.ProgressPercentage, DownloadFullPathAndFilename, false, this.OriginalFileName));
            
            Application.DoEvents();
        }

        /// <summary>
        /// This runs on a thread-pool thread. It clears the cancel flag and deletes any old target
        /// file. It then requests the response once for its Content-Length and opens a second
        /// request through WebClient, which streams the body to the file in MAX_BUFFER_LENGTH
        /// chunks.
        /// </summary>
        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Cancelled = false;


            //Let's do some housekeeping
            string standardizedURL = URL;
            // The file is written under the path with POSTFIX appended, not under the caller's
            // path.
            DownloadFullPathAndFilename = DownloadFullPathAndFilename + POSTFIX;
            string dwnFileName = DownloadFullPathAndFilename;

            IsDownloading = true;
            try
            {
                //Ensure it's deleted first.
                if (File.Exists(dwnFileName))
                    File.Delete(dwnFileName);
            }
            catch (System.Exception ex)
            {
                // If an old file cannot be deleted, the method returns and the completion
                // handler reports the failure through the -1 sentinel and ErrorStr.
                ErrorStr = ex.Message;
                // -1 makes the completion handler report failure instead of computing a
                // percentage.
                CurrentDownloadedAmt = -1;
                IsDownloading = false;
                return;
            }

            HttpWebResponse response;
            try
            {                
                // This first response only supplies ContentLength; the body is read through the
                // WebClient below, so the server is contacted twice.
                response = (HttpWebResponse)HttpWebRequest.Create(new System.Uri(standardizedURL)).GetResponse();
            }
            catch (System.Exception ex)
            {
                ErrorStr = ex.Message;
                CurrentDownloadedAmt = -1;
                // The completion handler checks the -1 marker before it reads ReportedSize, so
                // this zero is not used.
                ReportedSize = 0;
                return;
            }

            // The other data on the web page we're interested in downloading.

            ReportedSize = response.ContentLength;
            CurrentDownloadedAmt = 0;
            CurrentPercent = 0;


            using (WebClient request = new WebClient())
            {
                using (Stream stream = request.OpenRead(new System.Uri(standardizedURL)))
                {
                    // WebClient fills ResponseHeaders only after OpenRead returns, so this read
                    // must follow it.
                    m_OrigFileName = request.ResponseHeaders["Content-Disposition"];

                    if (!string.IsNullOrEmpty(m_OrigFileName))
                    {
                        // The name is taken between the quotes after filename="; a header without
                        // that quoted form leaves the name empty.
                        int filenameDisposition = m_OrigFileName.IndexOf("filename=\"");
                        if (filenameDisposition < 0)
                            m_OrigFileName = string.Empty;
                        else
                        {
                            // For attachment; filename="fw.bin", the substring starts at
                            // filename=, the text after its first quote is fw.bin", and cutting at
                            // the next quote leaves fw.bin.
                            string fnfound = m_OrigFileName.Substring(filenameDisposition);
                            string fnf = fnfound.Substring(fnfound.IndexOf('"') + 1);
                            m_OrigFileName = fnf.Substring(0, fnf.IndexOf('"'));
                        }
                    }

                    // As a simple test, let's just crank down the stream and download the file.
                    using (Stream download = new FileStream(dwnFileName, FileMode.Create, 
                        FileAccess.Write, FileShare.Delete))
                    {
                        int downloadedBytes = 0;

                        // We only use a max buffer of 50k at any one time to prevent crashing on low memory devices
                        byte[] buffer = new byte[MAX_BUFFER_LENGTH];
                        
                        // Read returns 0 at end of stream, which ends the loop; a short read
                        // writes only the bytes it received.
                        while ((downloadedBytes = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // On cancel, the streams are closed and DoWork returns, and the
                            // completion handler then deletes the partial file.
                            if (this.Cancelled)
                            {                                
                                //clear file
                                download.Close();
                                stream.Close();                                
                                response.Close();
                                return;
                            }

                            download.Write(buffer, 0, downloadedBytes);

                            CurrentDownloadedAmt = CurrentDownloadedAmt + downloadedBytes;

                            {
                                //calculate percent
                                double per = CurrentDownloadedAmt;
                                double cur = ReportedSize;

                                // For example, 25,000 of 100,000 bytes gives 25. When ReportedSize
                                // is -1 the result is negative and never exceeds CurrentPercent,
                                // so no progress is reported.
                                int perCent = (int)(per / cur * 100);

                                if (this.CurrentPercent < perCent)
                                {
                                    //do report calculations                    
                                    this.CurrentPercent = perCent;

                                    BgWorker.ReportProgress(perCent);                                                                    

                                    System.Threading.Thread.Sleep(20); //rest for 20 msec
                                }

                                Application.DoEvents();
                                // Every chunk adds at least 20 ms of sleep, so with 50,000-byte
                                // chunks throughput stays below about 2.5 MB per second.
                                System.Threading.Thread.Sleep(20); //rest for 20 msec
                            }
                        }
                        
                        download.Dispose();
                    }
                    stream.Dispose();
                }
            }

            // This is reached only when the stream ends normally.
            response.Close();
            IsDownloading = false;            
        }

        /// <summary>
        /// Starts the download and returns at once, so results arrive only through
        /// FileDownloadingEvnt. RunWorkerAsync throws InvalidOperationException if the worker is
        /// still busy.
        /// </summary>
        public void DownloadFile()
        {
            // The worker is null after an earlier run completed, and rebuilding it also resets the
            // counters and flags.
            if (BgWorker == null)
            {
                SetupBgWorker();
            }

            BgWorker.RunWorkerAsync();
        }
    }

    /// <summary>
    /// Pairs a previous device with an upgrade device, each as a display name and a catalogue row.
    /// </summary>
    public class UpgradeLink
    {
        public UpgradeLink()
        {
            
        }

        public string PreviousDeviceName { get; set; }
        public DTSpec.VendorProduct PreviousDeviceVenderProduct { get; set; }
        public string UpgradeDeviceName { get; set; }
        public DTSpec.VendorProduct UpgradeDeviceVenderProduct { get; set; }
        
    }
}
