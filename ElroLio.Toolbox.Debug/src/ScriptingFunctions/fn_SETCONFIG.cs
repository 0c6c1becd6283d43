/*
 * Runs the scripting command that sets one configuration parameter on the current J2534
 * connection. Parse stores the parameter name and the value text in two Parameter slots. Execute
 * runs under App.GlobalMutex: it converts the value to a uint, resolves the name against the
 * J2534_1 and then the J2534_2 CONFIG_PARAM_ID enums, and passes both to PassThruSetConfig. The
 * driver's status, cast to int, is the command result.
 */
using System;
using System.Linq;
using ElroLio.Driver.J2534.Defines;
using J2534DllWrapper;
using CONFIG_PARAM_ID = ElroLio.Driver.J2534.Defines.J2534API.J2534_1.CONFIG_PARAM_ID;
using ElroLio.Driver.J2534;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    sealed class fn_SETCONFIG : FunctionBase
    {
        enum PARAMETERS { Parameter, Value}
        int NUM_REQ_PARAMTERS = 2;
        Parameter[] FunctionParameters;
        /// <summary>
        /// Both slots start empty, required and unpopulated.
        /// </summary>
        public fn_SETCONFIG()
        {
            NUM_REQ_PARAMTERS = 2;
            Parameter[] tmpFPars = new Parameter[2];
            tmpFPars[(int)PARAMETERS.Parameter] = new Parameter { Name = PARAMETERS.Parameter.ToString(), Value = "" };
            tmpFPars[(int)PARAMETERS.Parameter].IsRequired = true;
            tmpFPars[(int)PARAMETERS.Parameter].IsPopulated = false;

            tmpFPars[(int)PARAMETERS.Value] = new Parameter { Name = PARAMETERS.Value.ToString(), Value = "" };
            tmpFPars[(int)PARAMETERS.Value].IsRequired = true;
            tmpFPars[(int)PARAMETERS.Value].IsPopulated = false;

            FunctionParameters = tmpFPars;
        }
        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }
        /// <summary>
        /// Null or empty input changes nothing. Otherwise each of the first two arguments is stored
        /// even when blank, so a blank one clears the old text and is marked unpopulated. The event
        /// fires after Value is set but before IsPopulated is updated. A third or later non-blank
        /// argument throws.
        /// </summary>
        public override bool Parse(string Value)
        {
            PreParseChecks();
            if (String.IsNullOrEmpty(Value))
                return true;
            string strVal = Value.Trim();
            string[] inputVals = ParseParameters(SplitFunctionParameters(strVal));

            for (int acu = 0; acu < inputVals.Length; acu++)
            {
                switch ((PARAMETERS)acu)
                {
                    case PARAMETERS.Parameter:
                    case PARAMETERS.Value:
                        FunctionParameters[acu].Value = inputVals[acu];
                        //Check for a reference parameter
                        __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                        if (FunctionParameters[acu].Value == string.Empty)
                            FunctionParameters[acu].IsPopulated = false;
                        else
                            FunctionParameters[acu].IsPopulated = true;
                        break;

                    default:
                        //for commands that accept 0 params
                        if (inputVals[acu].Trim() != String.Empty)
                            throw new Exception(E_PARAM_LIST_TOO_LONG + inputVals[acu]);
                        break;
                }
            }
            return true;
        }
        public override int Execute()
        {
            App.GlobalMutex.WaitOne();
            try
            {

                string paramName;
                // The name is read through Get.fn_GetParamValue, while the value is read straight
                // from its slot below.
                if (!Get.fn_GetParamValue(this, PARAMETERS.Parameter.ToString(), out paramName))
                    throw new Exception(E_REQ_PARAM);
                uint paramValue = 0;
                // An unparsable or out-of-range Value stops the command before anything is sent.
                bool success = Tools.StrToNum(FunctionParameters[(int)PARAMETERS.Value].Value, ref paramValue, 0, uint.MaxValue);
                if (!success)
                    throw new Exception(E_INVALID_PARAM_VAL + FunctionParameters[(int)PARAMETERS.Value].Value);
                // A result of 0 means the name is not yet resolved. The J2534_1 enum is tried
                // first, and J2534_2 only while param is still 0, so a name that maps to 0 in the
                // first enum is also retried in the second. Enum.Parse is case-sensitive here and
                // also accepts a numeric string, so "42" yields 42 even if no member has that
                // value. A name found in neither enum leaves 0, and 0 is still sent.
                int param = 0;
                try
                {
                    param = (int)Enum.Parse(typeof(CONFIG_PARAM_ID), paramName);
                }
                catch (ArgumentException ex)
                {
                }
                try
                {
                    if (param == 0)
                        param = (int)Enum.Parse(typeof(ElroLio.Driver.J2534.Defines.J2534API.J2534_2.CONFIG_PARAM_ID), paramName);
                }
                catch (ArgumentException ex)
                {
                }
                // The mutex is released in finally, including when the name or value checks above
                // throw.
                return (int)Drivers.Driver.PassThruSetConfig(App.HW.ConnectionNumber, param, paramValue);
            }
            finally
            {
                App.GlobalMutex.ReleaseMutex();
            }
        }
        public override string GetFunctionDefinition()
        {
            return "< Parameter Name, Parameter Value >";
        }
        public override string GetFunctionName()
        {
            return "SETCONFIG";
        }
        public override string ToolTip()
        {
            return "Paramters to choose from:  CAN_MIXED_FORMAT, J1962_PINS, SW_CAN_HS_DATA_RATE, SW_CAN_SPEEDCHANGE_ENABLE, SW_CAN_RES_SWITCH, ACTIVE_CHANNELS, SAMPLE_RATE SAMPLES_PER_READING, READINGS_PER_MSG, AVERAGING_METHOD, SAMPLE_RESOLUTION, INPUT_RANGE_LOW, INPUT_RANGE_HIGH";
        }
    }
}
