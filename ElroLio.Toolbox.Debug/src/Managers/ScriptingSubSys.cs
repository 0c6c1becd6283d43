/*
 * Holds the scripting session's shared state: the J2534 device, channel and protocol IDs, a list
 * of MPTM messages, a settings list, a mutex and a stored-message counter. Instance hands out one
 * lazily created object, and most of this state sits in static fields, so every instance sees the
 * same message list and counter. ShutScriptingDown and DeviceClose release the hardware handles,
 * and uint.MaxValue marks an ID as not open.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

using DevComponents.DotNetBar;

using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.J2534.Defines;

using ElroLio.Driver.OBD2;


using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.Managers
{
    public class ScriptingSubSys
    {

        private static ScriptingSubSys m_ScriptingSubSys;
        private static ScriptingEngine m_ScriptingEngine;
        private static ArrayList Messages;
        internal static ArrayList ConfigSettings;

        private static Mutex m_ActionMutex = new Mutex();

        private static int m_storedmsg_count = 0;

        public ScriptingSubSys()
        {
            // All three IDs start at uint.MaxValue, the value DeviceClose treats as no open
            // device.
            this.DeviceID = uint.MaxValue;
            this.ChannelID = uint.MaxValue;
            this.ProtocolID = uint.MaxValue;

            // These lists are static, so constructing another ScriptingSubSys replaces them for
            // the Instance object as well.
            Messages = new ArrayList();
            ConfigSettings = new ArrayList();

            this.EnablePerLineValidation = true;
        }

        public static ScriptingSubSys Instance
        {
            get
            {
                if (m_ScriptingSubSys == null)
                {
                    m_ScriptingSubSys = new ScriptingSubSys();
                }
                return m_ScriptingSubSys;
            }
        }

        public Mutex ActionMutex
        {
            get
            {
                return m_ActionMutex;
            }
        }

        public ScriptingEngine ScriptingFrm
        {
            get
            {
                // A closed window is disposed, so a fresh form is built instead of returning the
                // dead one.
                if (m_ScriptingEngine == null || m_ScriptingEngine.IsDisposed)
                {
                    m_ScriptingEngine = new ScriptingEngine();
                }
                return m_ScriptingEngine;
            }
        }

        public uint DeviceID
        {
            get; set;
        }

        public uint ChannelID
        {
            get; set;
        }

        public uint ProtocolID
        {
            get; set;
        }

        public Boolean EnablePerLineValidation
        {
            get; set;
        }

        public uint ShutScriptingDown()
        {
            Global.KillTimerFormHandle(m_ScriptingEngine);
            uint Result = (uint)Global.System.CloseAllDevices(this.DeviceID);
            // On a close error that code is returned at once and DeInit is skipped; otherwise the
            // DeInit status becomes the result.
            if (Result != (uint)J2534Err.STATUS_NOERROR)
            {
                // An error occured
                return Result;
            }

            Result = (uint)Global.System.DeInit(this.ChannelID);

            return Result;
        }


        public void RemoveMessage(string MessageName)
        {
            // Walks backwards so removing an entry does not shift the ones not yet visited; every
            // message whose ToString equals the name is removed, and unnamed messages all share
            // MPTM's type-name string.
            for (int i = Messages.Count - 1; i >= 0; i--)
            {
                if (((MPTM)Messages[i]).ToString() == MessageName)
                {
                    Messages.Remove((MPTM)Messages[i]);
                }
            }
        }

        public int Count { get { return Messages.Count; } }

        /// <summary>Closes the device the script opened (the Stop button).</summary>
        public int DeviceClose()
        {
            // Returns 0 without calling the driver when no device is open or the close entry point
            // is not loaded.
            if (this.DeviceID == uint.MaxValue || J2534DLL.Instance.PTCLOSE == null) return 0;
            int r = J2534DLL.Instance.PTCLOSE(this.DeviceID);
            // ProtocolID keeps its value; only the device and channel go back to the not-open
            // marker.
            this.DeviceID = this.ChannelID = uint.MaxValue;
            return r;
        }

        public void AddNewMessage(MPTM Obj)
        {
            Messages.Add(Obj);
        }

        public Boolean DoesMessageExist(string MessageName)
        {
            foreach (MPTM Msg in Messages)
            {
                if (Msg.ToString() == MessageName)
                {
                    return true;
                }
            }
            return false;
        }

        public int IncMsgCnt()
        {
            // Pre-increments a static counter, so the first call returns 1 and the count is shared
            // by all instances.
            return m_storedmsg_count += 1;
        }

    }
}
