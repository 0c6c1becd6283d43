using System;
using System.Linq;
using ElroLio.Driver.J2534;

using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Core;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// Script command that opens a pass-thru device by name, or the default device when no name is
    /// given.
    /// </summary>
    sealed class fn_PTOPEN : FunctionBase
    {
        Parameter[] FunctionParameters;

        private enum PARAMETERS
		{
			NAME	= 0,			// string MaxLength 256 - [in/out]; Name: empty uses the default device.
		}

        public fn_PTOPEN()
        {
            /// Setup the function parameters.
            Parameter Name = new Parameter();
            Name.Name = PARAMETERS.NAME.ToString();
            Name.Value = string.Empty;
            Name.ConvertToHalfWord(false);
            Name.SetParameterToByReference(true);
            FunctionParameters = new Parameter[] {
                Name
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
                    case PARAMETERS.NAME:
                        if (!string.IsNullOrEmpty(sValues[i]))
                            this.FunctionParameters[i].Value = sValues[i];

                        SetParameterIfReferenced(this.FunctionParameters[i]);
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
                /// Set the result to false for no condition set.
                m_objResultStr = "false";

                string Name;

                if (!GetParamValue(PARAMETERS.NAME.ToString(), out Name))
                {
                    Name = string.Empty;
                }

                int result = 99;
                // 0xFFFFFFFF stays in ConnectedDevice if the open call does not assign a device
                // ID.
                uint ConnectedDevice = 0xFFFFFFFF;

                if (String.IsNullOrEmpty(Name))
                {
                    result = ExecuteOpenDefault(Globals.gLib, System.IntPtr.Zero, ref ConnectedDevice);
                }
                else
                {
                    result = ExecuteOpen(Globals.gLib, Name, ref ConnectedDevice);
                }

                // Status is updated even on failure, recording whatever ID the open call left.
                SetStatus(FunctionStatusProperties.PROP_DEVICEID, ConnectedDevice);
                // Runs after the status update so the capability service sees the newly configured
                // device.
                SetCapServiceSD(Channels.GetFirstChannel(Globals.ProtocolID), ConfiguredDevice);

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
            return "< O: Device Name >";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "PTOpen";
        }
    }
}
