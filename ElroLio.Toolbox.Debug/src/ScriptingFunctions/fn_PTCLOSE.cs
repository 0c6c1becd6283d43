using System;
using System.Linq;
using ElroLio.Driver.J2534;

using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Debug.Objects;
using ElroLio.Toolbox.Core;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// Script command that closes a pass-thru device, by default the device opened earlier.
    /// </summary>
    sealed class fn_PTCLOSE : FunctionBase
    {
        int NUM_REQ_PARAMTERS = 0;
        Parameter[] FunctionParameters;
        private enum PARAMETERS
		{
			DEVICEID	= 0,			// int [in]; Valid values are 0 to 0xFFFF	- Integer: default(Null) - OpenDevice
		}
        
        public fn_PTCLOSE()
        {
            /// Setup the function parameters.
            Parameter DeviceID = new Parameter();
            DeviceID.Name = PARAMETERS.DEVICEID.ToString();
            DeviceID.Value = string.Empty;
            DeviceID.ConvertToHalfWord(false);
            DeviceID.SetParameterToByReference(true);
            FunctionParameters = new Parameter[] {
                DeviceID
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
                    case PARAMETERS.DEVICEID:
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
            // While a signal procedure is running the device is shared, so the share lock must be
            // obtained first or the command fails.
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
                uint DeviceID = uint.MaxValue;

                // Absent or empty argument closes the configured device.
                if (!GetParamValue(PARAMETERS.DEVICEID.ToString(), out Param))
                    DeviceID = ConfiguredDevice;
                else if (String.IsNullOrEmpty(Param))
                {
                    DeviceID = ConfiguredDevice;
                }
                else
                {
                    if (!UInt32.TryParse(Param, out DeviceID))
                        throw new FunctionExceptionHandling(E_INVALID_PARAM_VAL);
                }

                int result = 99;

                // uint.MaxValue marks no open device, so closing it is refused rather than passed
                // to the DLL.
                if (DeviceID == uint.MaxValue) { throw new FunctionExceptionHandling("Invalid Parameter Value Entered. Max Value Detected."); }

                result = ExecuteClose(Globals.gLib, DeviceID);

                // Device status is cleared only on success, so a failed close keeps the device
                // recorded as open.
                if (result == 0)
                {
                    /// Remove the status by setting it to something greater than an unsigned int.
                    SetStatus(FunctionStatusProperties.PROP_DEVICEID, uint.MaxValue);
                }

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
            return "< O: Device ID (Null = Default) >";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "PTClose";
        }
    }
}
