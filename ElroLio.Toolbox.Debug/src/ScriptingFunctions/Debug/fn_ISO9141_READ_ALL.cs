/*
 * Reads every pending message from the current protocol, with an optional timeout, and keeps the
 * messages for display. Parse fills the single TIMEOUT slot from a '<...>' parameter list. Execute
 * holds the InitId mutex while it resolves the timeout, asks ProtocolsManager for the current
 * protocol and reads from it. It converts the result into PASSTHRU_MSG entries in ResultMessages
 * and returns the protocol's extended error code. GetFormattedResultNodes later builds tree nodes
 * from those stored messages for the current display mode, so it shows whatever the last Execute
 * left.
 */
using System;
using DevComponents.AdvTree;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions.Debug
{
    internal sealed class fn_ISO9141_READ_ALL : FunctionBase
    {
        #region Declarations

        private enum PARAMETERS
        {
            TIMEOUT
        }

        /// <summary>
        /// TIMEOUT starts as "0", populated and optional, so GetParameterValue finds it even when
        /// the script leaves the slot out.
        /// </summary>
        private readonly Parameter[] FunctionParameters;

        #endregion
        #region Constructor

        public fn_ISO9141_READ_ALL()
        {
            FunctionParameters = new []
                                     {
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.TIMEOUT).ToString(),
                                                 Value = "0",
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             }
                                     };
        }        

        #endregion

        #region Override Methods

        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }

        #endregion

        #region Overriden Properties
        public override bool SupportsReturn { get { return true; } }
        /// <summary>
        /// Returns the messages stored by the last Execute, or the buffer assigned in the base
        /// constructor if Execute has not run yet.
        /// </summary>
        public override PASSTHRU_MSG[] ResultMsgs { get { return ResultMessages; } }
        #endregion

        #region OverRide Function

        /// <summary>
        /// Slots map to PARAMETERS by position, so index 0 is TIMEOUT. A later non-blank slot
        /// throws: "&lt;100, 5&gt;" fails on "5", while "&lt;100, &gt;" passes. A blank or "O:"
        /// slot leaves the stored value as it is.
        /// </summary>
        public override bool Parse(string Value)
        {
            ResetAllParameters();

            if (string.IsNullOrEmpty(Value))
                return true;

            string sTemp = Value.Trim();
            string[] pVal = ParameterParse(BasicParameterListCheckAndClean(sTemp));

            for(int i = 0; i < pVal.Length; i++)
            {
                switch ((PARAMETERS)i)
                {
                    case PARAMETERS.TIMEOUT:
                        if(!string.IsNullOrEmpty(pVal[i]))
                            FunctionParameters[i].Value = pVal[i];

                        VerifyParameters(FunctionParameters[i]);
                        break;
                    default:
                        if (pVal[i].Trim() != string.Empty)
                        {
                            throw new ScriptingException(E_PARAM_LIST_TOO_LONG + pVal[i]);
                        }
                        break;
                }
            }
            return true;
        }

        public override int Execute()
        {
            DeviceManager.GetMutexForInit(InitId).WaitOne();
            try
            {
                string Tempst;
                uint TIMEOUT = 0;
                // Three outcomes: a name that is not found gives 0; a found but empty value takes
                // TimeoutManager's value; anything else must parse as UInt32, so "250" gives 250,
                // while "-1" or "abc" throws.
                if (!GetParameterValue((PARAMETERS.TIMEOUT).ToString(), out Tempst))
                {
                    TIMEOUT = 0;
                }
                else
                {
                    if (string.IsNullOrEmpty(Tempst))
                    {
                        TIMEOUT = TimeoutManager.Timeout(this);
                    }
                    else if (!UInt32.TryParse(Tempst, out TIMEOUT))
                    {
                        throw new ScriptingException(E_INVALID_PARAM_VAL);
                    }
                }

                var iso9141 = ProtocolsManager.GetCurrentProtocol(this);
                
                //The Protocol is not supported on this device, it is done.
                if (iso9141 == null)
                {
                    // With no current protocol the method returns the fixed code 3 without
                    // reading, and ResultMessages and m_Result keep their earlier values.
                    return 3;
                }

                ElroLio.Driver.OBD2.OBD2_MSG_ARRAY outPM = ProtocolsManager.Read(iso9141, TIMEOUT);
                ResultMessages = DT_PTMsg.GetPassThruMsgArray(outPM);
                // The extended error code is also stored in m_Result, so ExecutedResult reports it
                // after the call.
                m_Result = ProtocolsManager.ExtendedErrorCode(iso9141);
                return m_Result;
            }
            finally
            {
                // Releasing in finally means an exception from the timeout parsing or the read
                // still frees the InitId mutex.
                DeviceManager.GetMutexForInit(InitId).ReleaseMutex();
            }
        }

        public override Node[] GetFormattedResultNodes()
        {
            return DTDebug.GetPassThruMsgNodeList(DisplayModeManager.GetCurrent(),
                                                                           ResultMessages);
        }

        public override string GetFunctionDefinition()
        {
            // This usage text marks the timeout as optional, where 0 selects the default action.
            return "< O:Timeout (0: Default Action)>";
        }

        public override string GetFunctionName()
        {
            return "ISO9141_READ_ALL";
        }
        #endregion
    }
}
