/*
 * Base class for script commands. A subclass supplies its parameter table through
 * GetSetParameterList and overrides Parse, Execute, GetFunctionName and GetFunctionDefinition,
 * whose base versions throw NotImplementedException. Validate runs Parse and checks required
 * parameters. Execute then reads values through GetParameterValue or GetIntegerValueParameter,
 * which search _ParameterList before the subclass table. Helpers turn '<a, O:b, c>' text into
 * trimmed slots and space-separated tokens into bytes. Results stay in m_Result, ResultMessages
 * and the result object and string fields for callers to read after Execute.
 */
using System;
using System.Collections;
using System.Linq;
using DevComponents.AdvTree;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    internal partial class FunctionBase : INodeTag
    {
        #region Constants

        protected const string E_PARAM_LIST = "Parameter list is not the right format, it must begin with '<' and end with '>'";
        protected const string E_PARAM_LIST_TOO_SHORT = "Parameter list is either empty or of incorrect length.";
        /// <summary>
        /// E_PARAM_LIST_TOO_LONG and E_REQ_PARAM are prefixes, and callers append the offending
        /// value or parameter name to them.
        /// </summary>
        protected const string E_PARAM_LIST_TOO_LONG = "Unknown Parameter Found: ";
        protected const string E_REQ_PARAM = "Required Parameter Missing: ";
        protected const string E_INVALID_PARAM_VAL = "Invalid Parameter Value Entered.";

        #endregion

        protected int m_Result;
        /// <summary>
        /// Holds Parameter objects added through AddParameter. GetParameterValue casts each entry
        /// to Parameter, so any other type in the list throws during lookup.
        /// </summary>
        protected ArrayList _ParameterList;
        protected object m_objResultObj;
        protected string m_objResultStr;
        protected PASSTHRU_MSG[] ResultMessages;

        #region Constructor

        /// <summary>
        /// Validated starts as true, and ResultMessages starts as PassthruMessageBuffer.Messages
        /// until a subclass's Execute assigns its own array.
        /// </summary>
        protected FunctionBase() // no public 
        {
            _ParameterList = new ArrayList();
            Validated = true;
            ResultMessages = PassthruMessageBuffer.Messages;
        }

        #endregion

        #region Object Properties

        protected string SrcStr { get; set; }

        public bool Validated { get; set; }

        public bool IsBreakPoint { get; set; }

        /// <summary>
        /// The getter asks DeviceManager by InitId, and the setter hands InitId and the new value
        /// to SetDeviceInfo. DeviceID and ChannelID follow the same pattern with SetInstance and
        /// SetChannel.
        /// </summary>
        public uint ProtocolID
        {
            get { return DeviceManager.GetProtocolID(InitId); }
            set { SetDeviceInfo(InitId, value); }
        }

        public uint DeviceID
        {
            get { return DeviceManager.GetDeviceID(InitId); }
            set { SetInstance(InitId, value); }
        }

        public uint ChannelID
        {
            get { return DeviceManager.GerChannelID(InitId); }
            set { SetChannel(InitId, value); }
        }

        /// <summary>
        /// Gives whatever Execute last stored in m_Result, which is 0 before any Execute.
        /// </summary>
        public int ExecutedResult { get { return m_Result; } }

        public object ResultObj { get { return m_objResultObj; } }

        public object ResultStr { get { return m_objResultStr; } }

        public virtual bool SupportsReturn { get { return false; } }

        /// <summary>
        /// Defaults to an empty array, and commands that return messages override it.
        /// </summary>
        public virtual PASSTHRU_MSG[] ResultMsgs { get { return new PASSTHRU_MSG[0]; } }

        public NodeTag TypeOfNode { get { return NodeTag.Function; } }

        #endregion

        #region Protected Methods

        protected void AddParameter(Parameter p)
        {
            _ParameterList.Add(p);
        }

        protected void ClearParameters()
        {
            _ParameterList.Clear();
        }

        /// <summary>
        /// No fallback: a skipped parameter that was left empty comes back empty, so the caller's
        /// default applies.
        /// </summary>
        protected bool GetParameterValue(string Name, out string Value)
        {
            // Passes a null default, so the empty-value substitution in the overload below never
            // applies.
            return GetParameterValue(Name, out Value, null);
        }

        /// <summary>
        /// Looks in the added list first, then in the subclass table. A parameter counts only when
        /// IsPopulated is set, meaning it was supplied or is optional. If the first list holds
        /// the name without that flag, the search moves on to the table.
        /// </summary>
        protected bool GetParameterValue(string Name, out string Value, string DefaultVal)
        {
            Parameter t;
            foreach (object o in _ParameterList)
            {
                t = (Parameter)o;
                if (t.Name == Name)
                {
                    if (t.IsPopulated)
                    {
                        // DefaultVal replaces only an exactly empty value. " " is not replaced and
                        // is trimmed to "". A value of "" with DefaultVal "500" gives "500", and "
                        // 7 " gives "7".
                        if (t.Value == string.Empty && !string.IsNullOrEmpty(DefaultVal))
                        {
                            Value = DefaultVal;
                            return true;
                        }

                        Value = t.Value.Trim();
                        return true;
                    }
                    // Scanning stops at the first matching name. An unpopulated match here still
                    // lets the subclass table be searched.
                    break;
                }
            }

            // If neither list holds a populated entry with this name, Value stays null and the
            // method returns false.
            Value = null;
            foreach (Parameter parameter in GetSetParameterList())
            {
                if (parameter.Name == Name)
                {
                    if (parameter.IsPopulated)
                    {
                        if (parameter.Value == string.Empty && !string.IsNullOrEmpty(DefaultVal))
                        {
                            Value = DefaultVal;
                            return true;
                        }

                        Value = parameter.Value.Trim();
                        return true;
                    }
                    break;
                }
            }
            return false;
        }

        public virtual Node[] GetFormattedResultNodes()
        {
            return new Node[0];
        }

        /// <summary>
        /// An empty script line passes at once. An exception from parsing is handed back through
        /// outEx as a ScriptingException, and the method then returns false.
        /// </summary>
        public virtual bool Validate(string nText, out ScriptingException outEx)
        {
            SrcStr = nText;
            try
            {
                outEx = null;
                if (nText == string.Empty)
                {
                    return true;
                }
                // A false result from Parse is returned directly, skipping the required check and
                // leaving Validated unchanged.
                bool parsed = Parse(nText);
                if (!parsed)
                {
                    return parsed;
                }

                //Check Required Fields
                foreach (Parameter p in GetSetParameterList())
                {
                    // Parse sets IsPopulated once a slot has been given, so a required parameter
                    // that still has it false was never supplied.
                    if (p.IsRequired)
                    {
                        if (!p.IsPopulated)
                        {
                            throw new ScriptingException(E_REQ_PARAM + p.Name);
                        }
                    }
                }

                // Parse runs a second time after the required check, and its result goes into
                // Validated. The return value, though, comes from ValidateCheck.
                Validated = Parse(nText);
                return ValidateCheck();
            }
            catch (Exception e)
            {
                Validated = false;
                // Exceptions that are not ScriptingException are wrapped, keeping their message
                // and the original as the inner exception.
                outEx = e as ScriptingException ?? new ScriptingException(e.Message, e);
            }

            return false;
        }

        public virtual string ToolTip()
        {
            return string.Empty;
        }

        public virtual int Execute()
        {
            throw new NotImplementedException();
        }

        #region Functions on abstract Method

        protected virtual Parameter[] GetSetParameterList()
        {
            throw new NotImplementedException();
        }

        public virtual bool Parse(string Value)
        {
            throw new NotImplementedException();
        }

        public virtual string GetFunctionDefinition()
        {
            throw new NotImplementedException();
        }

        public virtual string GetFunctionName()
        {
            throw new NotImplementedException();
        }

        public virtual bool Stop()
        {
            return true;
        } 
        #endregion

        #endregion
        #region Helper Methods

        /// <summary>
        /// The input must be non-empty after trimming, or reading the first character throws
        /// IndexOutOfRangeException, which Validate wraps. For example, "&lt; 5, O:x &gt;" gives
        /// "5, O:x".
        /// </summary>
        protected string BasicParameterListCheckAndClean(string CleanVal)
        {
            string TempCleanVal = CleanVal.Trim();
            if (TempCleanVal[0] != '<' || TempCleanVal[TempCleanVal.Length - 1] != '>')
            {
                throw new ScriptingException(E_PARAM_LIST);
            }

            // Only "<>" reaches a length of 2 or less, because "<" alone fails the closing check.
            // That case gives an empty string.
            return (TempCleanVal.Length <= 2) ? string.Empty : TempCleanVal.Substring(1, TempCleanVal.Length - 2).Trim();
        }

        /// <summary>
        /// Turns "5, O:Flags , 10" into ["5", "", "10"]: each slot is trimmed, and any slot
        /// starting with "O:" becomes empty so the caller's default applies.
        /// </summary>
        protected string[] ParameterParse(string Clean)
        {
            if (Clean == string.Empty)
            {
                return new string[0];
            }
            
            // This is a plain comma split with no quoting, so no value can contain a comma.
            string[] sParams = Clean.Split(new[] { ',' });
            for (int i = 0; i < sParams.Length; i++)
            {
                switch (sParams[i].Trim().StartsWith("O:"))
                {
                    case true:
                        sParams[i] = string.Empty;
                        break;
                    default:
                        sParams[i] = sParams[i].Trim();
                        break;
                }
            }

            return sParams;
        }
        
        /// <param name="Parameter">Name of parameter to retrieve</param>
        /// <param name="result">Parsed Return</param>
        /// <param name="defaultvalue">Default value for this parameter.</param>
        /// <returns>True if parameter was found.</returns>
        protected bool GetIntegerValueParameter(string Parameter, out uint result, uint defaultvalue)
        {
            // result holds the default before any lookup. A missing parameter returns false with
            // the default, and an empty one returns true with the default.
            result = defaultvalue;
            string p;

            if (!GetParameterValue(Parameter, out p))
            {
                p = string.Empty;
            }
            else
            {
                if (string.IsNullOrEmpty(p))
                {
                    result = defaultvalue;
                    return true;
                }

                try
                {
                    // Any exception from DTDebug.ParseUint is rethrown as a ScriptingException
                    // that carries only its message.
                    DTDebug.ParseUint(p, ref result, 0, int.MaxValue);
                    return true;
                }
                catch (Exception e)
                {
                    throw new ScriptingException(e.Message);
                }
            }
            return false;
        }

        protected int GetParameterCount()
        {
            return _ParameterList.Count;
        }

        /// <summary>
        /// Writes each parsed value into PtM.Message.Data starting at count and advances count past
        /// the last byte. The caller must make sure Data has room.
        /// </summary>
        protected virtual void ParseByteArray(ref int count, string TempByteArray, ref MPTM PtM)
        {
            // The text is split on single spaces, so consecutive spaces produce empty tokens that
            // are still passed to ForObject.
            string[] sByteArray = TempByteArray.Trim().Split(new[] { ' ' });
            for (int i = 0; i < sByteArray.Length; i++)
            {
                uint bRstValue = 0;
                try
                {
                    RetrieveInformationFromString.ForObject(sByteArray[i], ref bRstValue);
                }
                catch (Exception)
                {
                    throw new ScriptingException("Parsing " + sByteArray[i] + "failed.");
                }
                // The cast keeps only the low eight bits, so 0x1FF stores 0xFF unless the build
                // checks overflow.
                PtM.Message.Data[count++] = (byte)bRstValue;
            }
        }

        /// <summary>
        /// Parses the same way as the overload above but returns a new array with one byte per
        /// token.
        /// </summary>
        protected byte[] ParseByteArray(string TempByteArray)
        {
            ArrayList rtn = new ArrayList();
            string[] sByteArray = TempByteArray.Trim().Split(new[] { ' ' });
            for (int i = 0; i < sByteArray.Length; i++)
            {
                uint bRstValue = 0;
                try
                {
                    RetrieveInformationFromString.ForObject(sByteArray[i], ref bRstValue);
                    rtn.Add((byte)bRstValue);
                }
                catch (Exception)
                {
                    throw new ScriptingException("Parsing " + sByteArray[i] + "failed.");
                }
            }

            return (byte[])rtn.ToArray(typeof(byte));
        }                
        #endregion
    }
}
