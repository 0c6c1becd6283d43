/*
 * Holds a root node's version, minimum version and update time. Versions are set from strings
 * through write-only properties and read back as DVersion objects.
 */
using System;

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class DTRootNode
    {
        #region Data Members

        public DVersion m_Version;
        public DVersion m_MinVersion;
        public DateTime m_Updated;

        #endregion
        public DTRootNode()
        {
            m_Version = new DVersion("0.0.0.0");
            m_Updated = DateTime.Now;
            m_MinVersion = new DVersion("0.0.0.0");
        }
        public DateTime Time
        {
            get { return m_Updated; }
            set { m_Updated = value; }
        }
        public DVersion Ver
        {
            get { return m_Version; }
        }

        public string SetVersion
        {
            set { m_Version = new DVersion(value); }
        }
        /// <summary>
        /// m_MinVersion has no getter property, so it is read only through the public field.
        /// </summary>
        public string SetMinVersion
        {
            set { m_MinVersion = new DVersion(value); }
        }

    }
}
