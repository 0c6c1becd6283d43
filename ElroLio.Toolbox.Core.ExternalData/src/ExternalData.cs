/*
 * Converts raw integer readings into display text through a scaling record, and resolves data file
 * paths and forwards vehicle data uploads to a web service client. The nested scaling class gets
 * its limits, offset, multiplier and units from its constructor arguments or from a database row
 * looked up by ID, and reports whether that setup succeeded. The path helper prefers a copy of the
 * file in a sandbox folder under local application data, then a copy under the application path,
 * then the path it was given. The manager is created on first access to Instance and is then
 * reused.
 */
using System;
using System.Linq;

namespace ElroLio.Toolbox.Core.ExternalData
{
    #region Structures

    /// <summary>
    /// Callback shape that takes a tree cell and the text meant for it.
    /// </summary>
    public delegate void InvokedCellWrite(DevComponents.AdvTree.Cell Cel, String Value);



public static class QueryPID
    {
        internal enum CellType
        {
            Node, Delete, Disabled, Refresh, Refresh_On, Chart,
            ID, Description, Value, FreezeFrame, Unidentified
        }

        public class ScalingClass
        {
            private int m_ScalingID;
            private double m_Min;
            private double m_Offset;
            /// <summary>
            /// These defaults hold only until a constructor or a successful lookup replaces them.
            /// </summary>
            private double m_Max = 65536;
            private double m_Multiplier = 1;
            private string m_Units = "Unspecified Units";


            /// <summary>
            /// Leaves the scaler uninitialized, so GetValue returns its not-initialized text until
            /// SetupUnits(int) finds a matching row.
            /// </summary>
            public ScalingClass()
            { m_Initialized = false; }


            public ScalingClass(double Min, double Max, double Offset, double Multiplier, string Units)
            {
                m_Min = Min;
                m_Max = Max;
                m_Offset = Offset;
                m_Multiplier = Multiplier;
                m_Units = Units;

                m_Initialized = true;
            }



            /// <summary>
            /// Initialized ends up true only if a row with this ID exists.
            /// </summary>
            public ScalingClass(int ScalingID)
            {
                m_Initialized = false;

                m_ScalingID = ScalingID;
                m_Initialized = SetupUnits();
            }

            public double Min { get { return m_Min; } }
            public double Max { get { return m_Max; } }
            public double Offset { get { return m_Offset; } }
            public double Multiplier { get { return m_Multiplier; } }
            public string Units { get { return m_Units; } }
            private bool m_Initialized { get; set; }
            public bool Initialized { get { return m_Initialized; } }


            /// <summary>
            /// FirstOrDefault gives null when no row has the ID; then false is returned and the
            /// earlier field values stay as they were.
            /// </summary>
            private bool SetupUnits()
            {
                Table<OBD2Scaling> Data = DbMgr.Instance.GetData();


                OBD2Scaling Scaling = (from c in Data where c.ID == m_ScalingID select c).FirstOrDefault();
                if (Scaling == null)
                {
                    return false;
                }


                m_Min = Scaling.Minimum;
                m_Max = Scaling.Maximum;
                m_Offset = Scaling.Offset;
                // A null unit string becomes empty, so the formatted value ends with a bare
                // trailing space.
                m_Units = Scaling.Units ?? string.Empty;
                m_Multiplier = Scaling.Multiplier;



                return true;
            }



            /// <summary>
            /// Lets one instance be scaled again with a different ID; a failed lookup marks it
            /// uninitialized.
            /// </summary>
            public void SetupUnits(int ScalingID)
            {
                m_ScalingID = ScalingID;
                m_Initialized = SetupUnits();
            }

            public string GetValue(long Value)
            {
                if (!Initialized)
                {
                    return "Scaler Not Initialized";
                }


                // With Value 10, Multiplier 0.5 and Offset -40, the result is 10 * 0.5 - 40 = -35,
                // formatted as "-35" followed by a space and the units.
                double Result = (Value * Multiplier) + Offset;
                return string.Format("{0} {1}", Result.ToString(), Units);
            }

            public bool? GetValue(long Value, bool IsBool)
            {
                if (!Initialized)
                {
                    return null;
                }


                // Any nonzero value converts to true and zero to false; null comes back when
                // IsBool is false.
                if (IsBool)
                {
                    try
                    {
                        bool Result = Convert.ToBoolean(Value);
                        return Result;
                    }
                    catch (Exception)
                    { }
                }


                return null;
            }

        }
    }

    #endregion

    public class Utilities
    {
        public Utilities()
        {
        }

        public static string Rerouter(string Pth, string Extension)
        {
            var LocalDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var SandDir = "Spoon\\Sandbox\\J2534 Toolbox\\MODIFIED\\@APPDIR@\\" + Extension;
            var FinalSandboxDir = System.IO.Path.Combine(LocalDataPath, SandDir);


            // Takes the text after the last backslash, so "C:\\data\\file.xml" gives "file.xml";
            // with no backslash, LastIndexOf returns -1 and the whole string is kept.
            var FinalFile = Pth.Substring(Pth.LastIndexOf("\\") + 1);
            var FinalCheck = System.IO.Path.Combine(FinalSandboxDir, FinalFile);



            var AppDir = ElroLio.Toolbox.Core.Managers.ArgumentMgr.Instance.AppPath;
            var Final = System.IO.Path.Combine(AppDir, System.IO.Path.Combine(Extension, FinalFile));



            if (ElroLio.Toolbox.Core.Managers.XMLMgr.Instance.LocalSettingsFile.IsDebug)
            {
                ElroLio.Toolbox.Core.Managers.MsgMgr.Instance.Message("Checking Existance: " + FinalCheck + " || " + System.IO.File.Exists(FinalCheck));
                ElroLio.Toolbox.Core.Managers.MsgMgr.Instance.Message("Checking Existance: " + Final + " || " + System.IO.File.Exists(Final));
            }


            // The sandbox copy wins over the application folder copy, and the input path is
            // returned when neither file exists.
            if (System.IO.File.Exists(FinalCheck))
            {
                return FinalCheck;
            }
            else if (System.IO.File.Exists(Final))
            {
                return Final;
            }
            else
            {
                return Pth;
            }
        }

    }
    public class WebServicesMgr
    {
        #region Constructors

        private static WebServicesMgr m_Instance;
        public WebServicesMgr()
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// Built lazily on first use; later calls return the same instance.
        /// </summary>
        public static WebServicesMgr Instance
        {
            get
            {
                if (m_Instance == null)
                { m_Instance = new WebServicesMgr(); return m_Instance; }
                else
                { return m_Instance; }
            }
        }

        /// <summary>
        /// Passes every argument through unchanged and returns the client's result and error code.
        /// </summary>
        public bool SendVehicleCheckData(string Username, int VehicleID, int[] DataSet, string VIN, string OBD2_Protocol, out string _ErrCode)
        {

            return J2534TBAuth_CLIENT.ToolboxServices.SendVehicleCheckData(Username, VehicleID, DataSet, VIN, OBD2_Protocol, out _ErrCode);
        }


        public bool SendCaptureData(string Username, string ProtocolID, J2534TBAuth_CLIENT.ToolboxServices.Methods CaptureMethod, int VehicleID, string VIN, int[] M1D, int[] M9D, J2534TBAuth_CLIENT.J2534Auth.PIDValue[] M9V, J2534TBAuth_CLIENT.J2534Auth.DTC[] M37V, out string _ErrCode)
        {
            return J2534TBAuth_CLIENT.ToolboxServices.SendCaptureData(Username, ProtocolID, CaptureMethod, VehicleID, VIN, M1D, M9D, M9V, M37V, out _ErrCode);
        }
        #endregion
    }
}
