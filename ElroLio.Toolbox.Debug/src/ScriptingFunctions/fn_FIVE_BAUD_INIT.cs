/*
 * Runs a K-Line style initialization as a scripting function. Parse fills three optional
 * parameters (byte count, data bytes, slow-init key) from a comma-separated argument string.
 * Execute holds the shared DLL timeout mutex and picks an init routine from the protocol base
 * derived from Globals.ProtocolID. Base 3 runs ExecuteFiveBaudInit on the protocol's first channel
 * and keeps the two returned key bytes in Key1 and Key2. Base 4 runs ExecuteFastInit, passing the
 * parsed count, bytes and key when they are present. Any other base returns 99 without calling the
 * device.
 */
using System;
using System.Linq;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;

using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Core;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    sealed class fn_FIVE_BAUD_INIT : FunctionBase
    {
        // STRING: "<(ISO14230) { O: NumBytes, O: DataBytes, O: SlowKeyByte } >"
        int NUM_REQ_PARAMTERS = 0;
        Parameter[] FunctionParameters;

        /// <summary>
        /// These values are also the argument positions and the indexes into FunctionParameters,
        /// because Parse casts the loop index to this enum. The constructor must build the array in
        /// the same order.
        /// </summary>
        private enum PARAMETERS { NumDataBytes = 0, DataBytes, SlowInitKey };

        /// <summary>
        /// Starts at 0xFF from the constructor and is only overwritten by the base-3 branch of
        /// Execute.
        /// </summary>
        public byte Key1 { get; set; }
        public byte Key2 { get; set; }

        public fn_FIVE_BAUD_INIT()
        {
            /// Initialize the func params.
            Parameter numDataBytes = new Parameter();
            numDataBytes.Name = PARAMETERS.NumDataBytes.ToString();
            // The default count of 4 matches the four default data bytes below. Parse replaces a
            // default only when a non-empty argument is given for that slot.
            numDataBytes.Value = "4";
            numDataBytes.ConvertToHalfWord(false);
            numDataBytes.SetParameterToByReference(false);

            Parameter dataBytes = new Parameter();
            dataBytes.Name = PARAMETERS.DataBytes.ToString();
            dataBytes.Value = "C1 33 F1 81";
            dataBytes.ConvertToHalfWord(false);
            dataBytes.SetParameterToByReference(false);
            Parameter slowInitKey = new Parameter();
            slowInitKey.Name = PARAMETERS.SlowInitKey.ToString();
            // Execute also falls back to 0x33 when the parsed key comes out as 0.
            slowInitKey.Value = "33";
            slowInitKey.ConvertToHalfWord(false);
            slowInitKey.SetParameterToByReference(false);
            FunctionParameters = new Parameter[] {          numDataBytes, 
                                                            dataBytes,
                                                            slowInitKey };
            
            Key1 = 0xFF;
            Key2 = 0xFF;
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

            // A null or empty argument string keeps every current value and by-reference flag, and
            // still reports success.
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
                    case PARAMETERS.NumDataBytes:
                        // In each recognised slot, SetParameterIfReferenced runs whether or not an
                        // argument was given. The by-reference flag ends true only for a non-empty
                        // argument. For example, "5,,34" sets NumDataBytes to "5" and flags it,
                        // keeps DataBytes but clears its flag, and sets SlowInitKey to "34" and
                        // flags it.
                        if (sValues[i].Trim() != string.Empty)
                            FunctionParameters[i].Value = sValues[i];

                        SetParameterIfReferenced(FunctionParameters[i]);

                        if (sValues[i].Trim() == string.Empty)
                            FunctionParameters[i].SetParameterToByReference(false);
                        else
                            FunctionParameters[i].SetParameterToByReference(true);
                        break;

                    case PARAMETERS.DataBytes:
                        if (sValues[i].Trim() != string.Empty)
                            FunctionParameters[i].Value = sValues[i];

                        SetParameterIfReferenced(FunctionParameters[i]);

                        if (sValues[i].Trim() == string.Empty)
                            FunctionParameters[i].SetParameterToByReference(false);
                        else
                            FunctionParameters[i].SetParameterToByReference(true);
                        break;

                    case PARAMETERS.SlowInitKey:
                        if (sValues[i].Trim() != string.Empty)
                            FunctionParameters[i].Value = sValues[i];

                        SetParameterIfReferenced(FunctionParameters[i]);

                        if (sValues[i].Trim() == string.Empty)
                            FunctionParameters[i].SetParameterToByReference(false);
                        else
                            FunctionParameters[i].SetParameterToByReference(true);
                        break;

                    // Positions 3 and above land here. A non-empty extra argument throws
                    // E_PARAM_LIST_TOO_LONG followed by that argument's text, while empty trailing
                    // ones are ignored.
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
            byte _key1 = 0;
            byte _key2 = 0;
            uint ret = 99;

            string strError = string.Empty;
            // The mutex is taken before the try, so the finally releases it on every return and on
            // any exception.
            Globals.DLLTimeoutMutex.WaitOne();
            try
            {
                if (BelteNia.ExtLib.Common.GetProtocolBase(BelteNia.ExtLib.Common.ToProtocol(Globals.ProtocolID)) == 3)
                {
                    // The protocol base value, here 3, is also cast to the J2534 ProtocolID enum
                    // and passed in as the protocol.
                    ret = ExecuteFiveBaudInit(Channels.GetFirstChannel(Globals.ProtocolID), out _key1, out _key2, ref strError, false,
                                              (J2534API.J2534_1.ProtocolID)BelteNia.ExtLib.Common.GetProtocolBase(BelteNia.ExtLib.Common.ToProtocol(Globals.ProtocolID)));
                    Key1 = _key1;
                    Key2 = _key2;

                    if(ret == 0)
                    {
                        // The result string is set only when the call returns 0: "True" when Key1
                        // is 0x08 or 0x94, otherwise "False". A non-zero return leaves the
                        // previous result string unchanged.
                        if (Key1 == 0x8 || Key1 == 0x94)
                            m_objResultStr = "True";
                        else
                            m_objResultStr = "False";
                    }

                    this.m_Result = (int)ret;
                    return this.m_Result;
                }
                else if (BelteNia.ExtLib.Common.GetProtocolBase(BelteNia.ExtLib.Common.ToProtocol(Globals.ProtocolID)) == 4)
                {
                    /// Stop if there are no params.
                    if (!FunctionParameters[0].HasValue)
                    {
                        // With no byte count, fast init runs with just the channel and 0, and the
                        // data bytes and key are ignored.
                        this.m_Result = (int)ExecuteFastInit(Channels.GetFirstChannel(Globals.ProtocolID), 0);
                        return this.m_Result;
                    }

                    /// Only execute if there are parameters.
                    if (FunctionParameters[1].HasValue)
                    {
                        /// Skip the slow key byte.
                        string[] DataBytesStr = FunctionParameters[1].Value.Trim().Split(new char[] { ' ' });
                        // The array is sized by the number of space-separated tokens, so "C1 33 F1
                        // 81" gives four entries. Each token is bounded to 0..255 by
                        // ParseIntegerString, and its returned bool is not checked.
                        byte[] DataBytes = new byte[DataBytesStr.Length];
                        int DataCount = 0;
                        uint tempByte = 0, NumDataBytes = 0, SlowInitKeyByte = 0;

                        foreach (string SByte in DataBytesStr)
                        {
                            Globals.ParseIntegerString(SByte, out tempByte, 0, (uint)byte.MaxValue);
                            DataBytes[DataCount++] = (byte)tempByte;
                        }

                        /// Num data bytes.
                        Globals.ParseIntegerString(FunctionParameters[0].Value, out NumDataBytes, 0, (uint)int.MaxValue);

                        /// Key byte.
                        Globals.ParseIntegerString(FunctionParameters[2].Value, out SlowInitKeyByte, 0, (uint)byte.MaxValue);

                        // NumDataBytes is passed as given and is not compared with
                        // DataBytes.Length. A key that parses to 0 is replaced by 0x33.
                        this.m_Result = (int)ExecuteFastInit(Channels.GetFirstChannel(Globals.ProtocolID), 0,
                                                        NumDataBytes, DataBytes, SlowInitKeyByte == 0 ? (byte)0x33 : (byte)SlowInitKeyByte);
                        return this.m_Result;
                    }
                    else
                    {
                        this.m_Result = (int)ExecuteFastInit(Channels.GetFirstChannel(Globals.ProtocolID), 0);
                        return this.m_Result;
                    }
                }

                // Reached for any protocol base other than 3 or 4. It returns 99 without updating
                // m_Result.
                return 99;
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
            return "<(ISO14230) { O: NumBytes, O: DataBytes, O: SlowKeyByte } >";
        }

        /// <summary>
        /// Returns the name of this function.
        /// </summary>
        public override string GetFunctionName()
        {
            return "FIVE_BAUD_INIT";
        }
    }
}
