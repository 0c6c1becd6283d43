/*
 * Opens a pass-thru connection from a script line. Parse maps up to four comma-separated slots, in
 * order, onto DEVICEID, PROTOCOLID, FLAGS and BAUDRATE, and only PROTOCOLID is required. Execute
 * holds the InitId mutex while it resolves the protocol from a name or a number and fills the
 * other values with defaults: the current device ID, zero flags and the protocol's expected baud
 * rate. It then calls DeviceManager.PTConnect and records the returned channel and protocol, first
 * for the local device instance and then through this object's ProtocolID and ChannelID setters.
 */
using System;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    internal sealed class fn_PTCONNECT : FunctionBase
    {
        #region Declarations

        /// <summary>
        /// The member order matches both the slot positions in the script list and the indices into
        /// FunctionParameters.
        /// </summary>
        private enum PARAMETERS
        {
            DEVICEID,
            PROTOCOLID,
            FLAGS,
            BAUDRATE
        };

        private const int Default_Flags = 0;
        private readonly Parameter[] FunctionParameters;

        #endregion

        #region Constructor

        public fn_PTCONNECT()
        {
            // PROTOCOLID starts unpopulated and required, so Validate rejects a list that never
            // reaches slot 1. The other slots start populated so that lookups find them when they
            // are omitted.
            FunctionParameters = new []
                                     {
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.DEVICEID).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.PROTOCOLID).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = false,
                                                 IsRequired = true
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.FLAGS).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.BAUDRATE).ToString(),
                                                 Value = string.Empty,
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

        #region OverRide Function

        /// <summary>
        /// Every slot that is reached is marked populated, even a blank or "O:" one. "&lt;1,
        /// ISO9141&gt;" populates DEVICEID and PROTOCOLID, while FLAGS and BAUDRATE keep the state
        /// ResetAllParameters leaves. A fifth non-blank slot throws.
        /// </summary>
        public override bool Parse(string Value)
        {
            ResetAllParameters();

            if (string.IsNullOrEmpty(Value))
                return true;

            string sTemp = Value.Trim();
            string[] pVal = ParameterParse(BasicParameterListCheckAndClean(sTemp));

            for(int i = 0; i < pVal.Length; i++ )
            {
                switch ((PARAMETERS)i)
                {
                    case PARAMETERS.DEVICEID:
                    case PARAMETERS.PROTOCOLID:
                    case PARAMETERS.FLAGS:
                    case PARAMETERS.BAUDRATE:
                        if(!string.IsNullOrEmpty(pVal[i]))
                            FunctionParameters[i].Value = pVal[i];

                        FunctionParameters[i].IsPopulated = true;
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
                // This starting value is always replaced by the PTConnect return before it is
                // stored.
                int nRtnValue = 99;
                uint outChannelID = int.MaxValue;
                uint ProtocolId = uint.MaxValue;
                uint DeviceId;
                uint Flags;
                uint Speed;
                m_objResultStr = "false";
                string sTemp;

                if (!GetParameterValue((PARAMETERS.PROTOCOLID).ToString(), out sTemp))
                {
                    throw new ScriptingException(E_REQ_PARAM);
                }

                // A name match at position i in the enum's name list gives protocol ID i+1, so the
                // first name gives 1 and the third gives 3.
                string[] ProtocolNames = Enum.GetNames(typeof(J2534API.J2534_1.ProtocolID));
                for (uint i = 0; i < ProtocolNames.Length; i++)
                {
                    if (ProtocolNames[i] == sTemp)
                    {
                        ProtocolId = i+1;
                        break;
                    }
                    
                }

                // When no name matched, the text must be an unsigned number: "5" gives 5, and text
                // that is neither a known name nor numeric throws.
                if (ProtocolId == uint.MaxValue)
                {
                    if (!uint.TryParse(sTemp, out ProtocolId))
                    {
                        throw new ScriptingException(E_INVALID_PARAM_VAL);
                    }    
                }

                
                // A missing or empty DEVICEID takes the device ID currently held for InitId, and
                // FLAGS falls back to 0. The bool results are ignored because result already holds
                // the default in both cases.
                GetIntegerValueParameter((PARAMETERS.DEVICEID).ToString(), out DeviceId, DeviceManager.GetDeviceID(InitId));
                GetIntegerValueParameter((PARAMETERS.FLAGS).ToString(), out Flags, 0);

                // The default baud rate depends on the resolved protocol, so it can only be worked
                // out after ProtocolId is known.
                uint def = ProtocolManager.GetExpectedBaudrate((J2534API.J2534_1.ProtocolID)ProtocolId);                
                GetIntegerValueParameter((PARAMETERS.BAUDRATE).ToString(), out Speed, def);
                // The call passes DeviceManager.AllInstances, and outChannelID receives the
                // channel that PTConnect reports.
                nRtnValue = DeviceManager.PTConnect(DeviceManager.AllInstances,
                                                          DeviceId,
                                                          ProtocolId,
                                                          Flags,
                                                          Speed,
                                                          ref outChannelID);
                
                // The channel and protocol are first stored for the local device behind
                // InstanceDLL, then again through the property setters keyed by InitId.
                DeviceManager.SetChannel(DeviceManager.GetInternalIdToLocalDevice(DeviceManager.InstanceDLL), outChannelID);
                DeviceManager.SetDeviceInfo(DeviceManager.GetInternalIdToLocalDevice(DeviceManager.InstanceDLL), ProtocolId);
                ProtocolID = ProtocolId;

                ChannelID = outChannelID;
                m_Result = nRtnValue;
                return m_Result;
            }
            finally
            {
                DeviceManager.GetMutexForInit(InitId).ReleaseMutex();
            }
        }

        public override string GetFunctionDefinition()
        {
            // The escaped angle brackets and the bold tag make the required protocol name stand
            // out when the definition is displayed.
            return "&lt; O: Device ID, <b>Protocol Name</b>, O: Flags, O: Baudrate &gt;";
        }

        public override string GetFunctionName()
        {
            return "PTConnect";
        }
        #endregion
    }
}
