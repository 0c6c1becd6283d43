namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class IconCollection
    {
        #region Data Members
        private string m_URL;
        private DVersion m_Version;
        #endregion

        public IconCollection()
        {
            m_Version = new DVersion("0.0.0.0");
            m_URL = string.Empty;
        }
        public DVersion Ver
        {
            get { return m_Version; }
        }

        /// <summary>
        /// Write-only; each assignment replaces the stored DVersion with one built from the string.
        /// </summary>
        public string SetVersion
        {
            set { m_Version = new DVersion(value); }
        }
        public string Url
        {
            get { return m_URL; }
            set { m_URL = value; }
        }
    }
}
