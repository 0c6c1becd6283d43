using System;
using System.Linq;
using ElroLio.Driver.J2534;
using System.IO.Ports;

using ElroLio.Toolbox.Core;
using ElroLio.Toolbox.Debug;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// Script command that detects the bus protocol and sub-protocol on the current channel; it
    /// takes no arguments.
    /// </summary>
    sealed class fn_PROTOCOL_AUTO_DETECT : FunctionBase
    {
        int NUM_REQ_PARAMTERS = 0;
        Parameter[] FunctionParameters = new Parameter[0];

        public fn_PROTOCOL_AUTO_DETECT()
        {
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

            // Only an empty argument or the literal "<>" is accepted; anything else is rejected.
            if (!String.IsNullOrEmpty(Value) && Value != "<>")
            {
                throw new FunctionExceptionHandling(E_INVALID_PARAM_VAL);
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
                uint result = 99;
                string strResult = string.Empty;
                // The configured values are the starting point; the detect call may overwrite them
                // by reference.
                uint Protocol = ConfiguredProtocol;
                uint SubProtocol = SubConfiguredProtocol;

                result = ExecuteAutoDetect(Globals.ProtocolID, ref Protocol, ref SubProtocol, false);

                // Detected protocol and sub-protocol are written back to the status so later
                // commands use them.
                SetStatus(FunctionStatusProperties.PROP_PROTOCOLID, Protocol);
                SetStatus(FunctionStatusProperties.PROP_SUBPROTOCOL, SubProtocol);

                if (result == 0)
                    m_objResultStr = "True";
                else
                    m_objResultStr = "False";

                this.m_Result = (int)result;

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
            return "";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "PROTOCOL_AUTO_DETECT";
        }
    }
}
