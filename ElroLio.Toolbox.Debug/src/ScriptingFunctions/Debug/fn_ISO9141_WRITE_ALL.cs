/*
 * Builds an ISO9141 write from a positional script parameter list and sends it through the current
 * protocol. Parse fills the FunctionParameters table from the list, the base Validate checks that
 * the required slots were supplied, and Execute reads the same table back through
 * GetParameterValue. So Parse has to run before Execute. Execute checks the voltage monitor, takes
 * the device mutex for InitId, clears the receive buffer, and turns the address, command and data
 * text into byte arrays. It then puts them in a ProtocolCommandObject and returns the result of
 * ProtocolsManager.Write.
 */
using System;
using DevComponents.AdvTree;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;


namespace ElroLio.Toolbox.Debug.ScriptingFunctions.Debug
{
    /// <summary>
    /// Sends an address, a single command byte and data on the current ISO9141 protocol, with an
    /// optional TIMEOUT.
    /// </summary>
    internal sealed class fn_ISO9141_WRITE_ALL : FunctionBase
    {
        #region Declarations

        /// <summary>
        /// The order of these members is the order of values in a script line, so "&lt;a, c, d,
        /// t&gt;" fills ADDRESS, SOURCE, DATA and TIMEOUT by position.
        /// </summary>
        private enum PARAMETERS
        {
            ADDRESS,
            SOURCE,
            DATA,
            TIMEOUT
        }

        /// <summary>
        /// Written by Parse and read by Execute and by the base Validate, so this table is the only
        /// state passed between parsing and running.
        /// </summary>
        private readonly Parameter[] FunctionParameters;

        #endregion

        #region Constructor

        /// <summary>
        /// The three required slots start with IsPopulated false until Parse marks them. TIMEOUT
        /// starts populated, so a lookup finds it even when the script leaves it out.
        /// </summary>
        public fn_ISO9141_WRITE_ALL()
        {
            FunctionParameters = new []
                                     {
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.ADDRESS).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = false,
                                                 IsRequired = true
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.SOURCE).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = false,
                                                 IsRequired = true
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.DATA).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = false,
                                                 IsRequired = true
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.TIMEOUT).ToString(),
                                                 Value = "2000.",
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
        /// <summary>
        /// ResultMsgs is not overridden, so callers get the base's empty array for this command.
        /// </summary>
        public override bool SupportsReturn { get { return false; } }

        #endregion  
        #region OverRide Function

        public override bool Parse(string Value)
        {
            ResetAllParameters();

            if (string.IsNullOrEmpty(Value))
                return true;

            string sTemp = Value.Trim();
            string[] pVal = ParameterParse(BasicParameterListCheckAndClean(sTemp));

            // Any position past TIMEOUT goes to the default branch, where only blank extra fields
            // are accepted.
            for(int i = 0; i < pVal.Length; i++ )
            {
                switch ((PARAMETERS)i)
                {
                    // An empty value here still counts as supplied, so "<, , >" passes the
                    // required check, and the field becomes whatever the byte parser makes of an
                    // empty string.
                    case PARAMETERS.ADDRESS:
                    case PARAMETERS.SOURCE:
                    case PARAMETERS.DATA:
                        // Each required slot takes its value from its position, and it is then
                        // marked as supplied so that Validate's required-field check passes.
                        FunctionParameters[i].Value = pVal[i];
                        VerifyParameters(FunctionParameters[i]);
                        FunctionParameters[i].IsPopulated = true;
                        break;
                    case PARAMETERS.TIMEOUT:
                        // A blank TIMEOUT keeps the value already in the table, which is "2000."
                        // as built by the constructor.
                        if(!string.IsNullOrEmpty(pVal[i]))
                            FunctionParameters[i].Value = pVal[i];

                        VerifyParameters(FunctionParameters[i]);
                        FunctionParameters[i].IsPopulated = true;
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
            // The voltage check happens before the device mutex is taken, so a failed check throws
            // without ever holding the lock.
            if (InternalValidator.IsVoltageMonitorActive(InitId))
            {
                ScriptingException EX;
                if (!ManagersValidation.VoltageCheck(this,
                                                     FunctionParserManagers.
                                                         GetPassThruMsg(this), out EX))
                {
                    throw EX;
                }
            }
            DeviceManager.GetMutexForInit(InitId).WaitOne();
            try
            {
                string Tempst;

                // Starting from empty arrays means an unfound parameter yields a zero-length array
                // rather than null.
                byte[] Addar = new byte[0];
                byte[] ScData = new byte[0];
                byte[] DataTo = new byte[0];
                //Prepare for execution
                ProtocolsManager.ClearRxMessageBuffer();

                //Gather each parameter
                //TempADDR
                if (!GetParameterValue((PARAMETERS.ADDRESS).ToString(), out Tempst))
                {
                    // The array stays at zero length; Tempst is reused by the next lookup.
                    Tempst = string.Empty;
                }
                else
                {
                    Addar = ByteArrayParserManager.ToByteArray(this, Tempst);
                }

                //Tempsc
                if (!GetParameterValue((PARAMETERS.SOURCE).ToString(), out Tempst))
                {
                    Tempst = string.Empty;
                }
                else
                {
                    ScData = ByteArrayParserManager.ToByteArray(this, Tempst);
                    // The command byte has to be exactly one byte. Later, ScData[0] is read
                    // without checking for an empty array.
                    if (ScData.Length > 1)
                        throw new ScriptingException("ISO9141 Standard Command Should Not Be Greater Than 1 Byte");
                }

                // 2000 is used when TIMEOUT was not found; if it was found, the parsed value
                // replaces this, and any unsigned value is allowed.
                uint TIMEOUT = 2000;

                //DATA
                if (!GetParameterValue((PARAMETERS.DATA).ToString(), out Tempst))
                {
                    Tempst = string.Empty;
                }
                else
                {
                    DataTo = ByteArrayParserManager.ToByteArray(this, Tempst);
                }

                //TIMEOUT
                if (!GetParameterValue((PARAMETERS.TIMEOUT).ToString(), out Tempst))
                {
                    Tempst = string.Empty;
                }
                else
                {
                    try
                    {
                        // The range is the full uint span, so a parsed value only replaces 2000
                        // when ParseUint succeeds. Any parse or range error is rethrown as a
                        // ScriptingException with the same message.
                        DTDebug.ParseUint(Tempst, ref TIMEOUT, 0, UInt32.MaxValue);
                    }
                    catch (Exception e)
                    {
                        throw new ScriptingException(e.Message);
                    }
                }
                var iso9141 = ProtocolsManager.GetCurrentProtocol(this);
                // 3 is returned before anything is written, and the finally block still releases
                // the mutex.
                if (iso9141 == null)
                {
                    return 3;
                }
                ProtocolCommandObject command = new ProtocolCommandObject();
                command.ayAddress = Addar;
                // Only the first byte of the command array is sent, since the SOURCE check limits
                // it to one byte.
                command.Command = ScData[0];
                command.Data = DataTo;
                // The value from Write is cast to int and kept in m_Result, so ExecutedResult
                // reports it afterwards.
                m_Result = (int) ProtocolsManager.Write(iso9141, command);
                return m_Result;
            }
            finally
            {
                // This also runs when byte or timeout parsing throws inside the try block, so the
                // lock is never left held by a failed command.
                DeviceManager.GetMutexForInit(InitId).ReleaseMutex();
            }
        }

        public override Node[] GetFormattedResultNodes()
        {
            // ResultMessages is never assigned in this class, so this shows the array set by the
            // base constructor, the shared PassthruMessageBuffer.Messages.
            return DTDebug.GetPassThruMsgNodeList(DisplayModeManager.GetCurrent(),
                                                                                  ResultMessages);
        }

        public override string GetFunctionDefinition()
        {
            // The text is HTML-escaped with bold marks for the required slots. Its "O:" field is
            // blanked by ParameterParse if the definition is pasted back as a script line, so the
            // default applies to that slot.
            return "&lt; <b>Address</b>, <b>Command</b>, <b>Data</b>,  O: Flags &gt;";
        }

        public override string GetFunctionName()
        {
            return "ISO9141_WRITE_ALL";
        }
        #endregion
    }
}
