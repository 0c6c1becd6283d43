using System;
using System.Linq;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;

using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Debug.Objects;
using ElroLio.Toolbox.Core;
using DevComponents.AdvTree;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// Script command that reads messages from the first channel of the current protocol and keeps
    /// them for display.
    /// </summary>
    sealed class fn_PTREADMSGS : FunctionBase
    {
        Parameter[] FunctionParameters;

        private enum PARAMETERS
		{
			NUMMSGS			= 0,	// int [in], [out]; Valid values are 1 to the maximum buffer size on the device	- Integer: Number of messages to read in, number read out 
			TIMEOUT			= 1,	// int [in]; Valid values are 0 to 0xFFFFFFFF Integer: The timeout in milliseconds, 0 = returns immediately (non-block mode), 0xFFFFFFFF = wait forever (block mode) [ms] 
		}

        public fn_PTREADMSGS()
        {
            /// Setup the function parameters.
            Parameter NumMsgs = new Parameter();
            NumMsgs.Name = PARAMETERS.NUMMSGS.ToString();
            NumMsgs.Value = "1";
            NumMsgs.ConvertToHalfWord(false);
            NumMsgs.SetParameterToByReference(true);

            Parameter Timeout = new Parameter();
            Timeout.Name = PARAMETERS.TIMEOUT.ToString();
            // Default timeout is 1000 ms; the trailing dot is part of the default value string the
            // integer parser is given.
            Timeout.Value = "1000.";
            Timeout.ConvertToHalfWord(false);
            Timeout.SetParameterToByReference(true);

            FunctionParameters = new Parameter[] {
                NumMsgs,
                Timeout
                                               };
        }

        public override bool SupportsReturn { get { return true; } }
        public override PASSTHRU_MSG[] ResultMsgs { get { return ResultMessages; } }
        
        /// <summary>
        /// Returns an array of parameter types expected by this function.
        /// </summary>        
        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }

        public override Node[] GetFormattedResultNodes()
        {
            return FormattedPassThruResultNode.GetPassTruMsgNodes(Globals.TheRegistry, ResultMessages);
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
                    case PARAMETERS.NUMMSGS:
                    case PARAMETERS.TIMEOUT:
                        if (!string.IsNullOrEmpty(sValues[i]))
                            this.FunctionParameters[i].Value = sValues[i];
                        SetParameterIfReferenced(this.FunctionParameters[i]);
                        // Both arguments are forced by-reference so a script variable can receive
                        // the count and timeout.
                        this.FunctionParameters[i].SetParameterToByReference(true);
                        break;

                    default:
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
            Globals.DLLTimeoutMutex.WaitOne();
            try
            {
                string Param;
                int result = 99;

                Globals.ClearResultTransparency();
                
                /// Optional Param.
                uint NumMsgs = 0;

                if (!GetParamValue(PARAMETERS.NUMMSGS.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    try
                    {
                        Globals.ParseIntegerNumMsgsString(Param, out NumMsgs);
                    }
                    catch (Exception e)
                    {
                        throw new FunctionExceptionHandling(e.Message);
                    }
                }

                uint Timeout = 0;

                if (!GetParamValue(PARAMETERS.TIMEOUT.ToString(), out Param))
                {
                    Param = string.Empty;
                }
                else
                {
                    try
                    {
                        Globals.ParseIntegerString(Param, out Timeout, 0, 0xFFFFFFFF);
                    }
                    catch (Exception e)
                    {
                        throw new FunctionExceptionHandling(e.Message);
                    }
                }

                // Buffer is sized from the requested count; the DLL then updates NumMsgs to the
                // number actually read.
                PASSTHRU_MSG[] Pmsg = new PASSTHRU_MSG[NumMsgs];
                for (int i = 0; i < Pmsg.Length; i++) Pmsg[i] = new PASSTHRU_MSG(4128);

                result = ExecuteReadMsgs(Globals.gLib.PTREADMSGS, Channels.GetFirstChannel(Globals.ProtocolID), Pmsg, ref NumMsgs, Timeout);
                
                ResultMessages = Pmsg.Take((int)NumMsgs).ToArray();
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
        	
	        sibByteArrayList = parseString.Split(new char[] { ' ' });

            for (int j = 0; j < sibByteArrayList.Length; j++)
            {
                result = 0;

                try
                {
                    Globals.ParseIntegerString(sibByteArrayList[j], out result);
                }
                catch (Exception)
                {
                    throw new FunctionExceptionHandling("Parsing " + sibByteArrayList[j] + "failed.");
                }

                // The byte cast keeps only the low 8 bits, e.g. 0x1FF stores 0xFF.
                PtM.Message.Data[count++] = (byte)result;
            }
        }

        /// <summary>
        /// Returns the function definition for the help text box.
        /// </summary>
        public override string GetFunctionDefinition()
        {
            return "< O:Number of Messages, O:Timeout >";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "PTReadMsgs";
        }

        /// <summary>
        /// Returns the tool tip text.
        /// </summary>
        public override string ToolTip()
        {
            return "This function reads a number of messages. ";
        }
    }
}
