/*
 * Tests the ElroLio.Shared helpers: catalogue lookups by driver name with placeholder values for
 * unknown names, launch-pad URLs built from the URL setting, NetUtils downloads, USB presence and
 * registration seed/key generation. The download test pairs Serve, a local HttpListener on a free
 * loopback port that answers three paths, with Download, which runs one NetUtils transfer and
 * collects its progress events until the Completed one arrives. The USB test builds a temporary
 * device tree and points WMI_USB_DEVICES at it. Every test that touches the file system or the
 * environment undoes its changes in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using ElroLio.Shared;
using Xunit;

namespace ElroLio.Tests
{
    // Folder 002 (ElroLio.Shared): device catalogue, downloads, registration seed/key.
    public class SharedTests
    {
        // The J2534 driver name finds its catalogue row; an unknown name gives the placeholder.
        [Fact]
        public void DeviceFoundByDriverName()
        {
            DTSpec.VendorProduct known = DTSpec.DetermineVendorProductByProductName("CarDAQ-Plus");
            Assert.Equal("Delphi", known.Vendor);
            Assert.Equal("A017", known.DeviceIDCode);
            Assert.Equal(DTSpec.ProductType.CarDAQ_PLUS, DTSpec.DetermineFamilyByProductName("CarDAQ-Plus"));
            Assert.Equal(2, DTSpec.GetElroLioVendorIDByProductName("CarDAQ-Plus"));

            // An unknown name is not an error: the placeholder keeps the given name as DeviceName
            // with ProductType Unsupported, and the vendor number lookup gives -99.
            DTSpec.VendorProduct unknown = DTSpec.DetermineVendorProductByProductName("No Such Device");
            Assert.Equal("No Such Device", unknown.DeviceName);
            Assert.Equal(DTSpec.ProductType.Unsupported, unknown.ProductType);
            Assert.Equal(DTSpec.ProductType.Unsupported, DTSpec.DetermineFamilyByProductName("No Such Device"));
            Assert.Equal(-99, DTSpec.GetElroLioVendorIDByProductName("No Such Device"));
        }

        // The pages of the General and Sales tabs: the LaunchPadUrl setting's folder, the page, then the "id=" query.
        [Fact]
        public void LaunchPadPagesUnderTheUrlSetting()
        {
            string root = (string)SettingsManager.GetSetting(Globals.UrlName);
            // The setting must end in a slash so that appending the page name gives a path under
            // it.
            Assert.EndsWith("/", root);
            Assert.Equal(root + "GeneralPageEx.php?id=", DTSpec.GeneralPageUrl);
            Assert.Equal(root + "SalesWindowEx.php?id=", DTSpec.SalesLaunchPadUrl);
        }

        // NetUtils downloads from a server on this machine with progress, then reports completion;
        // a missing file ends at once with 0 percent and the server's error. A reply without a length
        // (chunked) or a file name in its disposition arrives whole too.
        [Fact]
        public void NetUtilsDownloadsWithProgress()
        {
            // 300,000 seeded random bytes are large enough to produce progress events between 0
            // and 100 percent, which an assertion below needs, and they are the same on every run.
            byte[] content = new byte[300000];
            new Random(1).NextBytes(content);
            string dir = Path.Combine(Path.GetTempPath(), "SharedTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            SynchronizationContext saved = SynchronizationContext.Current;
            // A plain SynchronizationContext posts callbacks to the thread pool, so nothing waits
            // on a message loop; the previous context is restored in finally.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            using (HttpListener server = Serve(content, out string baseUrl))
            {
                try
                {
                    // NetUtils writes to the given path with NetUtils.POSTFIX appended, and the
                    // last event carries the file name from the server's Content-Disposition.
                    List<ProgressEventArgs> events = Download(baseUrl + "file.bin", Path.Combine(dir, "file.bin"), out NetUtils ok);
                    ProgressEventArgs last = events[events.Count - 1];
                    Assert.True(last.Completed);
                    Assert.Equal(100, last.Percent);
                    Assert.Equal("original.bin", last.OriginalFileName);
                    Assert.Contains(events, e => !e.Completed && e.Percent > 0 && e.Percent < 100);
                    // There must be exactly one Completed event; Download waits a little after it
                    // so that a duplicate would be caught.
                    Assert.Single(events, e => e.Completed);
                    Assert.Equal(content, File.ReadAllBytes(Path.Combine(dir, "file.bin" + NetUtils.POSTFIX)));

                    // The 404 reply ends the transfer with one Completed event at 0 percent and
                    // the status in ErrorStr.
                    List<ProgressEventArgs> failed = Download(baseUrl + "missing.bin", Path.Combine(dir, "missing.bin"), out NetUtils bad);
                    Assert.Single(failed);
                    Assert.True(failed[0].Completed);
                    Assert.Equal(0, failed[0].Percent);
                    Assert.Contains("404", bad.ErrorStr);

                    // This reply has no Content-Length and no file name, yet the content still
                    // arrives whole and the final percent is 100.
                    List<ProgressEventArgs> chunked = Download(baseUrl + "chunked.bin", Path.Combine(dir, "chunked.bin"), out NetUtils _);
                    Assert.Equal(100, chunked[chunked.Count - 1].Percent);
                    Assert.Equal(content, File.ReadAllBytes(Path.Combine(dir, "chunked.bin" + NetUtils.POSTFIX)));
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(saved);
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// Events may be raised on other threads, so the list is locked on every access and a copy
        /// is returned. The wait fails the test after 30 seconds without a Completed event, and the
        /// 200 ms sleep afterwards gives any late event time to arrive before the copy is taken.
        /// </summary>
        private static List<ProgressEventArgs> Download(string url, string path, out NetUtils net)
        {
            var events = new List<ProgressEventArgs>();
            var done = new ManualResetEvent(false);
            net = new NetUtils(url, path);
            net.FileDownloadingEvnt += (s, e) => { lock (events) events.Add(e); if (e.Completed) done.Set(); };
            net.DownloadFile();
            Assert.True(done.WaitOne(30000), "no Completed event");
            Thread.Sleep(200);
            lock (events) return new List<ProgressEventArgs>(events);
        }

        // Answers /file.bin with the content (length and file name given), /chunked.bin with it chunked
        // (a bare "attachment" disposition); anything else is 404.
        private static HttpListener Serve(byte[] content, out string baseUrl)
        {
            // Binding port 0 makes the OS choose a free loopback port, and the probe is stopped so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with a slash.
            baseUrl = "http://127.0.0.1:" + port + "/";
            var server = new HttpListener();
            server.Prefixes.Add(baseUrl);
            server.Start();
            // A background thread never keeps the process alive. GetContext throws once the
            // caller's using block stops or disposes the listener, and that ends the loop.
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = server.GetContext(); }
                    catch (Exception) { return; }
                    // Each request is served on the thread pool so a long write does not hold up
                    // accepting the next request.
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try
                        {
                            if (ctx.Request.Url.AbsolutePath == "/file.bin")
                            {
                                // The length is set before the body is written, so the client
                                // knows the total and can report percentages.
                                ctx.Response.ContentLength64 = content.Length;
                                ctx.Response.AddHeader("Content-Disposition", "attachment; filename=\"original.bin\"");
                                ctx.Response.OutputStream.Write(content, 0, content.Length);
                            }
                            else if (ctx.Request.Url.AbsolutePath == "/chunked.bin")
                            {
                                // Chunked mode must be chosen before the first write, and the
                                // response then carries no Content-Length.
                                ctx.Response.SendChunked = true;
                                ctx.Response.AddHeader("Content-Disposition", "attachment");
                                ctx.Response.OutputStream.Write(content, 0, content.Length);
                            }
                            else
                                ctx.Response.StatusCode = 404;
                            // Close ends the response for all three paths, the 404 with an empty
                            // body.
                            ctx.Response.Close();
                        }
                        catch (Exception)
                        {
                            // The client closed the connection early.
                        }
                    });
                }
            }) { IsBackground = true }.Start();
            return server;
        }

        // USB presence is asked of WMI (Win32_PnPEntity); the stand-in reads a fake sysfs tree here
        // holding one device, VID 18E1 / PID 0001.
        [Fact]
        public void UsbPresenceThroughWmi()
        {
            string root = Path.Combine(Path.GetTempPath(), "SharedTests_usb_" + Guid.NewGuid().ToString("N"));
            string dev = Path.Combine(root, "1-1");
            Directory.CreateDirectory(dev);
            // The values are lowercase hex with a trailing newline, as sysfs attribute files hold
            // them, yet the lookup below uses uppercase VID_18E1&PID_0001 and must still find the
            // device.
            File.WriteAllText(Path.Combine(dev, "idVendor"), "18e1\n");
            File.WriteAllText(Path.Combine(dev, "idProduct"), "0001\n");
            File.WriteAllText(Path.Combine(dev, "serial"), "123456\n");
            Environment.SetEnvironmentVariable("WMI_USB_DEVICES", root);
            try
            {
                Assert.True(USBUtilities.IsUsbDevicePresent("VID_18E1&PID_0001"));
                // IsDrewUsbDevicePresent also finds this one device, while a different product ID
                // under the same vendor is not found.
                Assert.True(USBUtilities.IsDrewUsbDevicePresent());
                Assert.False(USBUtilities.IsUsbDevicePresent("VID_18E1&PID_0002"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_USB_DEVICES", null);
                Directory.Delete(root, true);
            }
        }

        // The registration seed is the clock's ticks; the key is SHA-384 of the seed's day count.
        [Fact]
        public void GenerateVCodeGivesSeedAndKey()
        {
            // The tick count is cut to 32 bits so it can be compared with the seed in the same
            // range.
            uint before = (uint)DateTime.Now.Ticks;
            DTSecObject code = DTSpec.GenerateVCode();
            // The difference is unchecked so a wrap of the low 32 bits still gives a small number:
            // a before value of 0xFFFFFFF0 and a seed of 0x10 differ by 0x20. The allowed range is
            // 5 seconds, or 50,000,000 ticks.
            Assert.InRange(unchecked(code.Seed - before), 0u, (uint)TimeSpan.TicksPerSecond * 5);

            // The seed, read as ticks, is converted to days and formatted with the current culture
            // in the same way as the key was made; for example, a seed of 864,000,000 ticks is
            // 0.001 days.
            string days = new TimeSpan(code.Seed).TotalDays.ToString();
            // The key is the Base64 text of the SHA-384 hash of that string's UTF-8 bytes.
            using (SHA384 sha = SHA384.Create())
                Assert.Equal(Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(days))), code.CKey);
        }
    }
}
