/*
 * Builds a single pass-thru message from script arguments and writes it on the first channel of
 * the current protocol. Parse stores up to five comma-separated arguments. Execute may first take
 * a share lock, then holds the DLL timeout mutex and appends the address, command and data bytes,
 * in that order, to the message taken from Globals.ptcu.TpDllPassThru. It then reads timeout and
 * flags, sets size, flags and protocol, and calls ExecuteWriteMsgs with a message count of one.
 * ParseByteArray writes each token at a running index, so the three byte parameters form one
 * contiguous payload.
 */
using System;
using System.Linq;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Core;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    sealed class fn_PTWRITEMSGS : FunctionBase
    {
        Parameter[] FunctionParameters;

        /// <summary>
        /// The enum order is both the script argument order and the FunctionParameters index order
        /// that Parse relies on.
        /// </summary>
        private enum PARAMETERS
        {
            ADDRESS = 0,
            CMD = 1,
            DATA = 2,
            FLAGS = 3,			// int [opt in]; Valid values are 0, TX_NORMAL_TRANSMIT, TX_NONBLOCKING, TX_PIN_DRIVEN Integer: Transmit Option Flags 
            TIMEOUT = 4,			// int [in]; Valid values are 0 to 0x7FFFFFFF Integer: The timeout in milliseconds, 0 = returns immediately (non-block mode) [ms] 
        }

        public fn_PTWRITEMSGS()
        {
            /// Setup the function parameters.
            Parameter Address = new Parameter();
            Address.Name = PARAMETERS.ADDRESS.ToString();
            Address.Value = string.Empty;
            // The three byte-list parameters turn on half-word conversion, while Flags and Timeout
            // do not.
            Address.ConvertToHalfWord(true);
            Address.SetParameterToByReference(false);

            Parameter Cmd = new Parameter();
            Cmd.Name = PARAMETERS.CMD.ToString();
            Cmd.Value = string.Empty;
            Cmd.ConvertToHalfWord(true);
            Cmd.SetParameterToByReference(false);

            Parameter Data = new Parameter();
            Data.Name = PARAMETERS.DATA.ToString();
            Data.Value = string.Empty;
            Data.ConvertToHalfWord(true);
            Data.SetParameterToByReference(false);

            Parameter Flags = new Parameter();
            Flags.Name = PARAMETERS.FLAGS.ToString();
            Flags.Value = string.Empty;
            Flags.ConvertToHalfWord(false);
            Flags.SetParameterToByReference(true);

            Parameter Timeout = new Parameter();
            Timeout.Name = PARAMETERS.TIMEOUT.ToString();
            // Execute has its own fallback of 2000U, used when no timeout value can be retrieved.
            Timeout.Value = "2000.";
            Timeout.ConvertToHalfWord(false);
            Timeout.SetParameterToByReference(true);

            FunctionParameters = new Parameter[] {
                Address,
                Cmd,
                Data,
                Flags,
                Timeout
                                               };
        }

        /// <summary>
        /// Returns an array of parameter types expected by this function.
        /// </summary>        
        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }

        /// <summary>
        /// Parses the string value from the interface.
        /// </summary>        
        public override bool Parse(string Value)
        {
            /// Clear the function status on parse.
            ClearStatus();

            if (String.IsNullOrEmpty(Value)) { return true; }

            /// Set the value.
            string sVal = Value.Trim();

            /// Split the comma delimited string if present.
            string[] sValues = SplitParams(ParseScriptedParams(sVal));

            for (int i = 0; i < sValues.Length; i++)
            {
                PARAMETERS param = (PARAMETERS)i;

                switch (param)
                {
                    case PARAMETERS.ADDRESS:
                    case PARAMETERS.CMD:
                    case PARAMETERS.DATA:
                        // Address, command and data take the argument even when it is empty, so an
                        // empty slot clears an earlier value. Flags and timeout keep their earlier
                        // value for an empty slot. Every recognised slot ends up flagged
                        // by-reference.
                        this.FunctionParameters[i].Value = sValues[i];
                        SetParameterIfReferenced(this.FunctionParameters[i]);
                        this.FunctionParameters[i].SetParameterToByReference(true);
                        break;

                    case PARAMETERS.FLAGS:
                    case PARAMETERS.TIMEOUT:
                        if (!string.IsNullOrEmpty(sValues[i]))
                            this.FunctionParameters[i].Value = sValues[i];

                        SetParameterIfReferenced(this.FunctionParameters[i]);
                        this.FunctionParameters[i].SetParameterToByReference(true);
                        break;

                    default:
                        // A non-empty argument past position 4 throws with its text appended,
                        // while empty trailing ones are ignored.
                        if (sValues[i].Trim() != string.Empty)
                            throw new FunctionExceptionHandling(E_PARAM_LIST_TOO_LONG + sValues[i]);						
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Performs the function execution.
        /// </summary>
        public override int Execute()
        {
            // The share lock is tried only while an active signal procedure runs. If it fails, the
            // ScriptingException is thrown before the mutex is taken, so there is nothing to
            // release.
            if (Procedure.Procedures.IsActiveSignalProcedureRunning())
            {
                ScriptingException se;
                if (!AttemptUsingShareLock(ConfiguredIcon, out se))
                    throw se;
            }

            Globals.DLLTimeoutMutex.WaitOne();
            try
            {
                string Param;
                int result = 99;

                /// Optional Param.
                int count = 0;
                // count is the next write index into Message.Data and is shared by all three
                // ParseByteArray calls. For example, one address token, one command token and two
                // data tokens fill Data[0] to Data[3] and leave count at 4.
                MPTM PtM = Globals.ptcu.TpDllPassThru;


                if (!GetParamValue(PARAMETERS.ADDRESS.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    // Bytes are appended in parameter order, so the address always precedes the
                    // command, which precedes the data.
                    ParseByteArray(ref count, Param, ref PtM);
                }

                if (!GetParamValue(PARAMETERS.CMD.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    ParseByteArray(ref count, Param, ref PtM);
                }

                // Used unchanged when the TIMEOUT value cannot be retrieved. A parsed value is
                // bounded to 0..int.MaxValue.
                uint Timeout = 2000U;

                if (!GetParamValue(PARAMETERS.DATA.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    ParseByteArray(ref count, Param, ref PtM);
                }

                if (!GetParamValue(PARAMETERS.TIMEOUT.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    try
                    {
                        // Any parse exception is rethrown as FunctionExceptionHandling with the
                        // same message. The returned bool is not checked.
                        bool temp = Globals.ParseIntegerString(Param, out Timeout, 0, (uint)int.MaxValue);
                    }
                    catch (Exception e)
                    {
                        throw new FunctionExceptionHandling(e.Message);
                    }
                }

                /// Optional Param.
                uint Flags = 0U;

                if (!GetParamValue(PARAMETERS.FLAGS.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    try
                    {
                        // Flags accept the full unsigned range.
                        bool temp = Globals.ParseIntegerString(Param, out Flags, 0, 0xFFFFFFFF);
                    }
                    catch (Exception e)
                    {
                        throw new FunctionExceptionHandling(e.Message);
                    }
                }

                PtM.Message.TxFlags = Flags;
                // Both fields take the total number of bytes appended, which is 4 in the example
                // above.
                PtM.Message.DataSize = PtM.Message.ExtraDataIndex = (uint)count;

                uint numMsgs = 1;
                // The message protocol comes from ConfiguredProtocol, while the channel is looked
                // up through Globals.ProtocolID.
                PtM.Message.ProtocolID = ConfiguredProtocol;
                /// Execute it.
                result = ExecuteWriteMsgs(Globals.gLib.PTWRITEMSGS, Channels.GetFirstChannel(Globals.ProtocolID), new PASSTHRU_MSG[] { PtM.Message }, ref numMsgs, Timeout);

                m_Result = result;
                return m_Result;
            }
            finally
            {
                Globals.DLLTimeoutMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Parse a single byte value for the ptm message. 
        /// </summary>
        protected override void ParseByteArray(ref int count, string TempByteArray, ref MPTM PtM)
        {
            uint result;
            /// Next parse the command value.
            string parseString = TempByteArray.Trim();
            string[] sibByteArrayList;

            // Splitting on single spaces turns each extra space into an empty token.
            sibByteArrayList = parseString.Split(new char[] { ' ' });

            for (int j = 0; j < sibByteArrayList.Length; j++)
            {
                result = 0;

                try
                {
                    // Empty tokens are skipped before parsing, so they neither throw nor advance
                    // count.
                    if (sibByteArrayList[j] == string.Empty)
                        continue;
                    // No range is passed here, unlike the Timeout and Flags parses.
                    Globals.ParseIntegerString(sibByteArrayList[j], out result);
                }
                catch (Exception)
                {
                    throw new FunctionExceptionHandling("Parsing " + sibByteArrayList[j] + "failed.");
                }

                // The cast keeps only the low eight bits of the parsed value; for example, 0x1FF
                // is stored as 0xFF.
                PtM.Message.Data[count++] = (byte)result;
            }
        }

        /// <summary>
        /// Returns the function definition for the help text box.
        /// </summary>
        public override string GetFunctionDefinition()
        {
            // Written with HTML entities and bold tags, unlike the plain-text definitions of the
            // other functions.
            return "&lt; <b>Address</b>, <b>Command</b>, <b>Data</b>,  O: Flags &gt;";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "PTWriteMsgs";
        }

        /// <summary>
        /// Returns the tool tip text.
        /// </summary>
        public override string ToolTip()
        {
            return "This function writes a message to the device.  ";
        }

    }
}
