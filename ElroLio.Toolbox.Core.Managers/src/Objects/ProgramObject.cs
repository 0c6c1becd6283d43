/*
 * Describes a program by its APP_OBJECTS type, title, version and update flag. The constructor
 * leaves m_Version unset, so Ver returns null until a string is assigned to SetVersion.
 */
using System;
using ElroLio.Toolbox.Core.Managers.Objects;
namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class ProgramObject
    {
        private DVersion m_Version;
        public ProgramObject()
        {
            NeedsToBeUpdated = false;
        }
        public XMLConstants.APP_OBJECTS Type { get; set; }
		public string Title { get; set;}
        public DVersion Ver
        {
            get { return m_Version; }
        }

        public string SetVersion
        {
            set { m_Version = new DVersion(value); }
        }
		public bool NeedsToBeUpdated { get; set; }
    }
}
