/*
 * Holds a five-slot argument table for the PTStartMsgFilter scripting function and fills it from
 * script text. Parse resets the table through the base class, cleans and splits the trimmed text,
 * and copies each token into the slot at the same position. Each filled slot is then marked
 * populated and passed to VerifyParameters. Tokens past the fifth slot are accepted only when
 * blank. The table and the definition string describe the arguments, while Execute throws instead
 * of running anything.
 */
using System;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// Parses a message-filter parameter list. Running it always throws NotImplementedException.
    /// </summary>
    internal sealed class fn_PASSTHRUSTARTMSGFILTER : FunctionBase
    {
        #region Declarations

        /// <summary>
        /// Each member's integer value is the index of its slot in FunctionParameters and of its
        /// token in Parse, so reordering the enum or the table breaks that mapping.
        /// </summary>
        private enum PARAMETERS
        {
            /// <summary>
            /// FilterID is listed in the enum, but the parameter table holds only five entries, so
            /// index 5 falls into the default case and only blank extras are accepted.
            /// </summary>
            ChannelID,
            FilterType,
            Mask,
            Pattern,
            FlowControl,
            FilterID
        }

        private uint m_FilterID;
        /// <summary>
        /// Created once in the constructor and handed out by reference from GetSetParameterList, so
        /// the values Parse writes are the ones the base class sees.
        /// </summary>
        private readonly Parameter[] FunctionParameters;

        #endregion

        #region Constructor
        public fn_PASSTHRUSTARTMSGFILTER()
        {
            // Only FilterType starts both required and unpopulated; the other four start populated
            // with empty values.
            FunctionParameters = new []
                                     {
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.ChannelID).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.FilterType).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = false,
                                                 IsRequired = true
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.Mask).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.Pattern).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             },
                                         new Parameter
                                             {
                                                 Name = (PARAMETERS.FlowControl).ToString(),
                                                 Value = string.Empty,
                                                 IsPopulated = true,
                                                 IsRequired = false
                                             },                                                  
                                     };
        }

        public uint FilterID { get { return m_FilterID; } }
        #endregion

        #region Override Methods

        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }

        #endregion

        #region OverRide Function

        public override bool Parse(string Value)
        {
            // The reset runs before the empty check, so values from an earlier Parse never carry
            // over. A null or empty input leaves the table in its reset state and still returns
            // true.
            ResetAllParameters();

            if (string.IsNullOrEmpty(Value))
                return true;

            string sTemp = Value.Trim();
            // Tokens are matched to slots by position. For example, three tokens fill ChannelID,
            // FilterType and Mask, while Pattern and FlowControl keep their reset values.
            string[] pVal = ParameterParse(BasicParameterListCheckAndClean(sTemp));

            for(int i = 0; i < pVal.Length; i++ )
            {
                // The loop index is cast straight to the enum, so every index from five upward
                // reaches the default branch.
                switch ((PARAMETERS)i)
                {
                    case PARAMETERS.ChannelID:
                    case PARAMETERS.FilterType:
                    case PARAMETERS.Mask:
                    case PARAMETERS.Pattern:
                    case PARAMETERS.FlowControl:
                        // An empty value keeps the default, which is an empty string; the slot is
                        // still marked as supplied. This means the FilterType check in Validate
                        // passes whenever the list reaches that position.
                        if(!string.IsNullOrEmpty(pVal[i]))
                            FunctionParameters[i].Value = pVal[i];

                        FunctionParameters[i].IsPopulated = true;
                        VerifyParameters(FunctionParameters[i]);
                        break;
                    default:
                        if (pVal[i].Trim() != string.Empty)
                        {
                            // A non-blank extra token stops the parse with a ScriptingException
                            // whose message ends with that token.
                            throw new ScriptingException(E_PARAM_LIST_TOO_LONG + pVal[i]);
                        }
                        break;

                }
            }
            // Every path that finishes returns true; the only rejection in this method is the
            // exception above.
            return true;
        }

        public override int Execute()
        {
           throw new NotImplementedException("This function is not complete");
        }

        public override string GetFunctionDefinition()
        {
            // The angle brackets are HTML entities, and the bold item is FilterType, the one slot
            // the table marks as required.
            return "&lt; O: Channel ID, <b>Filter Type</b>, CO: Mask, CO: Pattern, CO: FlowControl &gt;";
        }

        public override string GetFunctionName()
        {
            return "PTStartMsgFilter";
        }
        #endregion
    }
}
