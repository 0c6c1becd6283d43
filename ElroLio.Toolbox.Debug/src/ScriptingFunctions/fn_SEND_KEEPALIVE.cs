/*
 * Sends the message held in App.GlobalKeepAlivePt4 through the driver, either once or repeatedly
 * on a System.Threading.Timer. The timer and a busy flag are static, so all instances share one
 * schedule, and a STOP from any instance ends a START made by another. Parse checks the START,
 * STOP or ONCE keyword and an optional period of at least 1000 ms. Execute then starts or restarts
 * the timer, stops it, or sends once on the calling thread. Each send holds App.GlobalMutex, and a
 * tick that finds an earlier send still running is dropped.
 */
using System;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using System.Threading;
using ElroLio.Driver.J2534;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    sealed class fn_SEND_KEEPALIVE : FunctionBase
    {
        static Timer SysTimer = null;
        enum PARAMETERS { FREQUENCY, TIME }
        /// <summary>
        /// A due time of zero makes the first send happen as soon as START runs.
        /// </summary>
        const int __START_IMMEDIATELY = 0;
        const int NUM_REQ_PARAMTERS = 1;
        Parameter[] FunctionParameters;

        public fn_SEND_KEEPALIVE()
        {
            // FREQUENCY starts empty and unpopulated, so it must be parsed before Execute. TIME
            // starts as a populated 5000 ms period.
            Parameter[] tmpFPars = new Parameter[2];
            tmpFPars[(int)PARAMETERS.FREQUENCY] = new Parameter { Name = PARAMETERS.FREQUENCY.ToString(), Value = string.Empty };
            tmpFPars[(int)PARAMETERS.FREQUENCY].IsRequired = true;
            tmpFPars[(int)PARAMETERS.FREQUENCY].IsPopulated = false;

            tmpFPars[(int)PARAMETERS.TIME] = new Parameter { Name = PARAMETERS.TIME.ToString(), Value = "5000" };
            tmpFPars[(int)PARAMETERS.TIME].IsRequired = false;
            tmpFPars[(int)PARAMETERS.TIME].IsPopulated = true;
            FunctionParameters = tmpFPars;
        }

        /// <summary>
        /// Set only while a send holds the mutex; a tick that sees it set returns at once instead
        /// of queueing on the mutex.
        /// </summary>
        static bool __OneMsgWaiting = false;
        /// <summary>
        /// The last parsed TIME in milliseconds; when a value under 1000 is rejected, it is set to
        /// 1000 just before the throw.
        /// </summary>
        public int TimeOccurance { get; set; }

        protected override Parameter[] GetSetParameterList()
        {
            return FunctionParameters;
        }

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
                    case PARAMETERS.FREQUENCY:
                        // The keyword is matched after upper-casing but not trimming. So "once" is
                        // accepted, while " START" falls to default and throws because its trimmed
                        // text is not blank. A blank FREQUENCY leaves the stored keyword unchanged
                        // and raises no event.
                        switch (inputVals[acu].ToUpper())
                        {
                            case "START":
                            case "STOP":
                            case "ONCE":
                                if (!String.IsNullOrEmpty(inputVals[acu]))
                                {
                                    FunctionParameters[acu].Value = inputVals[acu];
                                }
                                FunctionParameters[acu].IsPopulated = true;
                                __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                                break;
                            default:
                                if (inputVals[acu].Trim() != String.Empty)
                                    throw new Exception(E_INVALID_PARAM_VAL);
                                break;
                        }
                        break;
                    case PARAMETERS.TIME:
                        // A blank TIME keeps the stored period (5000 ms unless set earlier) and
                        // only raises the event.
                        if (inputVals[acu] == String.Empty)
                            __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                        else
                        {
                            int tempVal = 0;
                            bool txBln = int.TryParse(inputVals[acu], out tempVal);
                            // For example, "2500" is stored as the new period, while "500" or
                            // "abc" throws and leaves the stored Value unchanged.
                            if (txBln)
                            {
                                TimeOccurance = tempVal;
                                if (TimeOccurance >= 1000)
                                {
                                    FunctionParameters[acu].Value = inputVals[acu];
                                    __Modules.Events.RaiseParemeterSet(this, FunctionParameters[acu]);
                                }
                                else
                                {
                                    TimeOccurance = 1000;
                                    throw new Exception(E_INVALID_PARAM_VAL);
                                }
                            }
                            else throw new Exception(E_INVALID_PARAM_VAL);
                        }
                        break;

                    default:
                        if (inputVals[acu].Trim() != String.Empty)
                            throw new Exception(E_PARAM_LIST_TOO_LONG + inputVals[acu]);
                        break;
                }
            }
            return true;
        }
        public override int Execute()
        {
            string FrequencyValue;
            string Time;
            int RetStatus;
            // If FREQUENCY cannot be read the command throws; every path that does not throw
            // returns 0.
            if (Get.fn_GetParamValue(this, PARAMETERS.FREQUENCY.ToString(), out FrequencyValue))
            {
                switch (FrequencyValue.Trim().ToUpper())
                {
                    case "START":
                        // The timer is created once and reused, and Change reschedules it. A
                        // second START with TIME 2000 therefore sends immediately and then every
                        // 2000 ms, replacing the earlier period. If TIME cannot be read, nothing
                        // is scheduled.
                        if (Get.fn_GetParamValue(this, PARAMETERS.TIME.ToString(), out Time))
                        {
                            if (SysTimer == null)
                            {
                                SysTimer = new Timer(
                                    new TimerCallback(SystimerCallback));
                            }
                            SysTimer.Change(__START_IMMEDIATELY,
                            Int32.Parse(Time)); //the time to start the timer
                        }
                        break;
                    case "STOP":
                        if (SysTimer != null)
                        {
                            Stop();
                        }
                        break;
                    case "ONCE":
                        // Sends on the calling thread without the timer, so TIME plays no part.
                        SystimerCallback(null);
                        break;
                    default:
                        throw new Exception(E_INVALID_PARAM_VAL);
                }
            }
            else throw new Exception(E_REQ_PARAM);
            RetStatus = 0;
            return RetStatus;
        }
        // This is the method to run when the timer is raised.
        private void SystimerCallback(Object State)
        {
            // Global OneMsgWaiting Reservation
            if (__OneMsgWaiting)
                return;

            // The flag is raised only after the mutex is held. It is lowered after the mutex is
            // released in finally, even when WriteMessage throws.
            App.GlobalMutex.WaitOne();
            __OneMsgWaiting = true;
            try
            {
                // execute
                uint rslt = Drivers.Driver.WriteMessage(App.GlobalKeepAlivePt4);
            }
            finally
            {
                // release global.
                App.GlobalMutex.ReleaseMutex();
                __OneMsgWaiting = false;
            }
        }
        public override string ToolTip()
        {
            return "This function sends a keep-alive message to the ECU. The parameters are: ( START, STOP, ONCE ), and the TIME (MS) for the frequency in milliseconds. If once is selected, the TIME (MS) is ignored. ";
        }
        public override string GetFunctionDefinition()
        {
            return "&lt; <b>( START, STOP, ONCE )</b>, O: TIME (MS) &gt;";
        }
        public override string GetFunctionName()
        {
            return "SEND_KEEPALIVE";
        }
        /// <summary>
        /// Change(-1, -1) disables both the due time and the period before disposal. Nulling the
        /// field lets the next START build a fresh timer. Returns true whether or not a timer was
        /// running.
        /// </summary>
        public override bool Stop()
        {
            if (SysTimer != null)
            {
                SysTimer.Change(-1, -1);
                SysTimer.Dispose();
                SysTimer = null;
            }
            return true;
        }
    }
}
