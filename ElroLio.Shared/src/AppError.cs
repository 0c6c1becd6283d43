/*
 * Holds fixed error message text behind one shared instance, which the Instance getter creates on
 * first read and then returns on every later read.
 */
namespace ElroLio.Shared
{
    public class AppError
    {
        #region Private Datamembers
        private static AppError m_Instance;

        #endregion

        #region Public Datamembers
        /// <summary>
        /// This is an instance field, so callers reach the text through AppError.Instance rather
        /// than through the class.
        /// </summary>
        public readonly string APPLICATION_ERROR_0x0010_NO_DB = "Error 0x0010: Critical Error Detected. Please reinstall the Toolbox. (ADB Failure)";

        #endregion

        #region Instance Property

        public static AppError Instance
        {
            get
            {
                if (m_Instance == null)
                {                    
                    m_Instance = new AppError();                    
                }

                return m_Instance;
            }
        }

        #endregion
    }
}
