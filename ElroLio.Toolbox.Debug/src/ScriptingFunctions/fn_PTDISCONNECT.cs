using System;
using System.Linq;
using ElroLio.Driver.J2534;

using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Core;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// Script command that disconnects a pass-thru channel, either the one named by the script or
    /// the first channel of the current protocol.
    /// </summary>
    sealed class fn_PTDISCONNECT : FunctionBase
    {
        Parameter[] FunctionParameters;

        private enum PARAMETERS
        {
            CHANNELID	= 0,			// int [in]; Valid values are 0 to 0xFFFF	- Integer: Channel ID
        }
        
        public fn_PTDISCONNECT()
        {
            /// Setup the function parameters.
            Parameter ChannelID = new Parameter();
            ChannelID.Name = PARAMETERS.CHANNELID.ToString();
            ChannelID.Value = string.Empty;
            ChannelID.ConvertToHalfWord(false);
            ChannelID.SetParameterToByReference(true);
            FunctionParameters = new Parameter[] {
                ChannelID
            };
        }

        /// <summary>
        /// Returns an array of parameter types expected by this function.
        /// </summary>        
        protected override Parameter[] GetSetParameterList()
        {
            return this.FunctionParameters;
        }

        /// <summary>
        /// Parses the string value from the interface.
        /// </summary>        
        public override bool Parse(string Value)
        {
            /// Clear the function status on parse.
            ClearStatus();

            if (String.IsNullOrEmpty(Value))
            {
                return true;
            }

            /// Set the value.
            string sVal = Value.Trim();

            /// Split the comma delimited string if present.
            string[] sValues = SplitParams(ParseScriptedParams(sVal));

            for (int i = 0; i < sValues.Length; i++)
            {
                PARAMETERS param = (PARAMETERS)i;

                // Position in the comma list picks the parameter, so an argument past the known
                // ones falls to the default branch.
                switch (param)
                {
                    case PARAMETERS.CHANNELID:
                        // An empty argument keeps the previous value, which starts empty and so
                        // selects the default channel in Execute.
                        if (!string.IsNullOrEmpty(sValues[i]))
                            this.FunctionParameters[i].Value = sValues[i];

                        SetParameterIfReferenced(this.FunctionParameters[i]);
                        break;

                    default:
                        // Extra trailing commas with blank values are tolerated; only a non-blank
                        // surplus argument is an error.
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
            // The mutex serialises every DLL call across script commands; the finally block
            // releases it even when parsing throws.
            Globals.DLLTimeoutMutex.WaitOne();
            try
            {
                
                string Param;
                uint ChannelID = 0x7fffffff;
                int result = 99;

                /// Set the result to false for no condition set.
                m_objResultStr = "false";


                if (!GetParamValue(PARAMETERS.CHANNELID.ToString(), out Param))
                    Param = string.Empty;
                else
                {
                    try
                    {
                        Globals.ParseIntegerString(Param, out ChannelID, 0, uint.MaxValue);
                    }
                    catch (Exception e)
                    {
                        throw new FunctionExceptionHandling(e.Message);
                    }
                }

                // An absent or empty channel argument disconnects the first channel for the
                // current protocol instead of a given ID.
                if (String.IsNullOrEmpty(Param))
                {
                    result = ExecuteDisconnect(Globals.gLib, Channels.GetFirstChannel(Globals.ProtocolID));
                }
                else
                {
                    result = ExecuteDisconnect(Globals.gLib.PTDISCONNECT, ChannelID);
                }

                /// Remove the status by setting it to something greater than an unsigned int.
                SetStatus(FunctionStatusProperties.PROP_CHANNELID, uint.MaxValue);

                this.m_Result = result;
                return this.m_Result;
            }
            finally
            {
                Globals.DLLTimeoutMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns the function definition for the help text box.
        /// </summary>
        public override string GetFunctionDefinition()
        {
            return "< O: Channel ID >";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "PTDisconnect";
        }
    }
}
