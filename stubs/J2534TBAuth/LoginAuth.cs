// Stand-in for the client of the toolbox's sign-in web service (sign-in, user-name check, user and device
// registration). It reaches no server and accepts no user, device or registration: every call answers as
// the service does when it refuses, through the same results and events the callers handle. The asynchronous
// answers are raised on the caller's thread (its SynchronizationContext), as the callers' handlers expect.
using System;
using System.Threading;

namespace J2534TBAuth_CLIENT
{
    public delegate void GenericAction(object sender, ReturnResultEventArgs e);

    public class ReturnResultEventArgs : EventArgs
    {
        public ReturnResultEventArgs(bool ResultValue, string ReturnedResult)
        {
            this.ResultValue = ResultValue;
            this.ReturnedResult = ReturnedResult;
        }

        public bool ResultValue { get; private set; }
        public string ReturnedResult { get; private set; }
    }

    public class LoginAuth
    {
        private volatile bool m_Cancelled;

        public LoginAuth(bool Debug)
        {
        }

        public event GenericAction OnLoginActionRequested;
        public event GenericAction OnUsernameAvailRequested;

        /// <summary>Answers through OnLoginActionRequested: the user is refused.</summary>
        public void AsyncLogin(string User, string Password)
        {
            Answer(() => OnLoginActionRequested, new ReturnResultEventArgs(false, "E_LOGIN_FAILED"));
        }

        /// <summary>Answers through OnUsernameAvailRequested: the name is refused (no new users).</summary>
        public void AsyncUserCheck(string User)
        {
            Answer(() => OnUsernameAvailRequested, new ReturnResultEventArgs(false, "This sign-in service accepts no new users."));
        }

        /// <summary>Drops the answer of a call still pending.</summary>
        public void CancelAsync()
        {
            m_Cancelled = true;
        }

        public bool SubmitRegistration(out string Result, J2534Auth.RegistrationInfo Info, string CaptchaText, string ChallengeKey)
        {
            Result = "E_SUBMIT_FAILED";
            return false;
        }

        /// <summary>No device is registered with this service.</summary>
        public bool IsDeviceRegistered(int SerialNumber, int DeviceType, out string Info)
        {
            Info = string.Empty;
            return false;
        }

        /// <summary>The service knows no device, so it registers none.</summary>
        public bool RegisterDevice(string User, int SerialNumber, int DeviceType, out string Result, J2534Auth.SysObject Keys)
        {
            Result = "E_NO_RESULTS";
            return false;
        }

        private void Answer(Func<GenericAction> Handler, ReturnResultEventArgs Args)
        {
            m_Cancelled = false;
            SynchronizationContext Context = SynchronizationContext.Current ?? new SynchronizationContext();
            Context.Post(State =>
            {
                GenericAction h = Handler();
                if (!m_Cancelled && h != null)
                    h(this, Args);
            }, null);
        }
    }
}
