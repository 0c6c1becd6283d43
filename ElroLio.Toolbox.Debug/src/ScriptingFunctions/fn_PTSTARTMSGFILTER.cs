/*
 * Builds and runs the scripting command that installs a J2534 message filter on the driver's
 * current channel. Parse maps positional arguments onto four Parameter slots: mask, pattern, an
 * optional flow-control message and the filter type. Execute holds App.GlobalMutex for the whole
 * call. It turns the hex text of each slot into an MPTM through ParseByteArray, maps the type
 * keyword to a FILTER value, and calls the driver either with or without a flow-control message.
 * The filter ID returned by the driver is kept as text so that GetFormattedResultNodes can show it
 * after Execute.
 */
using System;
using ElroLio.Driver.J2534.Defines;
using J2534DllWrapper;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    sealed class fn_PTSTARTMSGFILTER : FunctionBase
    {
        /// <summary>
        /// Member order is also the array index, so the Nth argument of a script line fills the Nth
        /// slot.
        /// </summary>
        enum PARAMETERS { MASK, PATTERN, FLOW, TYPE }
        const int NUM_REQ_PARAMTERS = 3;
        Parameter[] FunctionParameters;

        public fn_PTSTARTMSGFILTER() 
        {
            // Mask and pattern default to three zero bytes and type defaults to PASS, all marked
            // populated. FLOW starts empty and unpopulated, so Execute calls the variant without a
            // flow-control message.
            Parameter[] tmpFPars = new Parameter[4];

            tmpFPars[(int)PARAMETERS.MASK] = new Parameter { Name = PARAMETERS.MASK.ToString(), Value = "00 00 00" };
            tmpFPars[(int)PARAMETERS.MASK].IsRequired = true;
            tmpFPars[(int)PARAMETERS.MASK].IsPopulated = true;
            tmpFPars[(int)PARAMETERS.PATTERN] = new Parameter { Name = PARAMETERS.PATTERN.ToString(), Value = "00 00 00" };
            tmpFPars[(int)PARAMETERS.PATTERN].IsRequired = true;
            tmpFPars[(int)PARAMETERS.PATTERN].IsPopulated = true;
            tmpFPars[(int)PARAMETERS.FLOW] = new Parameter { Name = PARAMETERS.FLOW.ToString(), Value = "" };
            tmpFPars[(int)PARAMETERS.FLOW].IsRequired = false;
            tmpFPars[(int)PARAMETERS.FLOW].IsPopulated = false;
             tmpFPars[(int)PARAMETERS.TYPE] = new Parameter { Name = PARAMETERS.TYPE.ToString(), Value = "PASS" };
            tmpFPars[(int)PARAMETERS.TYPE].IsRequired = true;
            tmpFPars[(int)PARAMETERS.TYPE].IsPopulated = true;

            FunctionParameters = tmpFPars;
        }
        public override bool SupportsReturn { get { return true; } }

        public override PASSTHRU_MSG[] ResultMsgs { get { return ResultMessages; } }
        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }
        /// <summary>
        /// Returns one row of three cells, where only the middle cell is filled, with the filter ID
        /// stored by the last Execute.
        /// </summary>
        public override Node[] GetFormattedResultNodes()
        {
            Node currNode = new Node();
            Cell chan = new Cell();
            Cell thedata = new Cell();
            Cell msgid = new Cell();
            thedata.Text = "Filter ID: " + m_objResultStr;
            currNode.Cells.Add(chan);
            currNode.Cells.Add(thedata);
            currNode.Cells.Add(msgid);
            Node[] retnodes = new Node[1];
            retnodes[0] = currNode;
            return retnodes;
        }
        /// <summary>
        /// Null or empty input returns true without touching the slots here. RaiseParemeterSet is
        /// called before IsPopulated is updated, so it receives the new Value together with the
        /// previous flag.
        /// </summary>
        public override bool Parse(string Value)
        {
            PreParseChecks();
            if (String.IsNullOrEmpty(Value))
                return true;
            string strVal = Value.Trim();
            string[] inputVals = ParseParameters(SplitFunctionParameters(strVal));

            int acu;
            for (acu = 0; acu < inputVals.Length; acu++)
            {
                switch ((PARAMETERS)acu)
                {
                    case PARAMETERS.MASK:
                    case PARAMETERS.PATTERN:
                    case PARAMETERS.FLOW:
                        // A blank MASK, PATTERN or FLOW keeps its old Value but is marked
                        // unpopulated, while non-blank text is stored trimmed.
                        if (!String.IsNullOrEmpty(inputVals[acu]))
                        {
                            FunctionParameters[acu].Value = inputVals[acu].Trim();
                            __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                            FunctionParameters[acu].IsPopulated = true;
                        }
                        else
                        {
                            __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                            FunctionParameters[acu].IsPopulated = false;
                        }
                        break;

                    case PARAMETERS.TYPE:
                        // The keyword is matched after trimming and upper-casing, but the
                        // untrimmed text is stored. Execute trims and upper-cases it again, so "
                        // block" ends up as BLOCK_FILTER. A blank TYPE is rejected here.
                        switch (inputVals[acu].Trim().ToUpper())
                        {
                            case "PASS":
                            case "BLOCK":
                            case "FLOW":
                                FunctionParameters[acu].Value = inputVals[acu];
                                __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                                FunctionParameters[acu].IsPopulated = true;
                                break;
                            default:
                                throw new Exception(E_INVALID_PARAM_VAL + inputVals[acu]);
                        }

                        break;
                    // A fifth or later argument must be blank; otherwise parsing fails and the
                    // message names the offending text.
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
            // The mutex is taken before any work and released in finally, so a throw from parsing
            // or from the driver never leaves it held.
            App.GlobalMutex.WaitOne();


            try
            {
                string String;
                int Retval = 99;
                int lenofbytes = 0;
                MPTM MsgSent, MsgArr, TempMsgdata;
                // Each message starts blank, so a MASK or PATTERN that cannot be read is sent as a
                // blank message instead of failing.
                MsgSent = Tools.GetBlankMPTM();
                MsgArr = Tools.GetBlankMPTM();
                TempMsgdata = Tools.GetBlankMPTM();
                uint MsgID = 0;
                if (!Get.fn_GetParamValue(this, PARAMETERS.MASK.ToString(), out String))
                    String = string.Empty;
                else
                {
                    // The byte count is reset before each call so that every message is written
                    // from Data[0].
                    lenofbytes = 0;
                    ParseByteArray(ref lenofbytes, String, ref MsgSent);
                }

                if (!Get.fn_GetParamValue(this, PARAMETERS.PATTERN.ToString(), out String))
                    String = string.Empty;
                else
                {
                    lenofbytes = 0;
                    ParseByteArray(ref lenofbytes, String, ref MsgArr);
                }

                // A null TempMsgdata, set when FLOW is unavailable or empty, makes the driver call
                // below pass IntPtr.Zero instead of a flow-control message.
                if (!Get.fn_GetParamValue(this, PARAMETERS.FLOW.ToString(), out String))
                {
                    TempMsgdata = null;
                }
                else
                {
                    if (String == string.Empty)
                    {
                        TempMsgdata = null;
                    }
                    else
                    {
                        lenofbytes = 0;
                        ParseByteArray(ref lenofbytes, String, ref TempMsgdata);
                    }
                }

                uint FuncType;
                if (!Get.fn_GetParamValue(this, PARAMETERS.TYPE.ToString(), out String))
                {
                    throw new Exception("Type Failure");
                }
                // For example, "Flow" becomes FLOW_CONTROL_FILTER. Any other keyword, or a TYPE
                // that cannot be read, throws "Type Failure" before the driver is called.
                switch (String.Trim().ToUpper())
                {
                    case "PASS":
                        FuncType = (uint)FILTER.PASS_FILTER;
                        break;
                    case "BLOCK":
                        FuncType = (uint)FILTER.BLOCK_FILTER;
                        break;
                    case "FLOW":
                        FuncType = (uint)FILTER.FLOW_CONTROL_FILTER;
                        break;
                    default:
                        throw new Exception("Type Failure");
                }

                // Either call overwrites the initial 99 in Retval and writes the new filter's ID
                // into MsgID.
                if (TempMsgdata == null)
                {
                    Retval = App.HW.DataBaseObj.PTSTARTMSGFILTERNULL((uint)Drivers.Driver.ChID, FuncType, ref MsgSent.Message, ref MsgArr.Message, IntPtr.Zero, ref MsgID);
                }
                else
                {
                    Retval = App.HW.DataBaseObj.PTSTARTMSGFILTER((uint)Drivers.Driver.ChID, FuncType, ref MsgSent.Message, ref MsgArr.Message, ref TempMsgdata.Message, ref MsgID);
                }
                m_objResultStr = MsgID.ToString();

                m_Result = Retval;
                return m_Result;
            }
            finally
            {
                App.GlobalMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Splits the trimmed text on single spaces, skips the empty tokens left by runs of spaces,
        /// and reads each token as hex. For "07  E0 01" with count 0, the bytes 0x07, 0xE0 and 0x01
        /// go to Data[0..2], and DataSize and ExtraDataIndex both end as 3. ProtocolID is taken
        /// from the pin of the driver's current channel.
        /// </summary>
        protected override void ParseByteArray(ref int count, string TempByteArray, ref MPTM PtM)
        {
            string tmpstrng = TempByteArray.Trim();
            string[] strng = tmpstrng.Split(' ');
            for (int i = 0; i < strng.Length; i++)
            {
                uint value = 0;
                try
                {
                    if (strng[i] == String.Empty)
                        continue;
                    // Any exception from the hex conversion is rethrown naming the token that
                    // failed, for example "Parsing ZZ failed."
                    Tools.HexToInteger(strng[i], ref value);
                }
                catch (Exception)
                {
                    throw new Exception("Parsing " + strng[i] + " failed.");
                }
                PtM.Message.Data[count++] = (byte)value;
            }
            PtM.Message.DataSize = (uint)count;
            PtM.Message.ExtraDataIndex = (uint)(count);
            PtM.Message.ProtocolID = (uint)Tools.GetProtocolIDFromPin(Converter.Channel_ID_2_Pin(Drivers.Driver.ChID));
        }
        public override string GetFunctionDefinition()
        {
            // Bold entries are required and "O:" marks the optional one; the angle brackets are
            // HTML-escaped.
            return "&lt; <b>MASK</b>, <b>PATTERN</b>, O: FLOW, <b>Type {PASS | BLOCK | FLOW}</b>  &gt;";
        }
        public override string GetFunctionName()
        {
            return "PTStartMsgFilter";
        }
        public override string ToolTip()
        {
            return "This function allows the controller to determin which messages to pass or block ";
        }
    }
}
