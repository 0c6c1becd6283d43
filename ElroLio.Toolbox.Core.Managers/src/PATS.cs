/*
 * Plain data holders with no behaviour: PATS records whether PATS is supported, the list of
 * PATSSYSTEMS entries and the transport protocol, and each PATSSYSTEMS entry carries one module's
 * send and receive addresses, name, type, key and identifier.
 */
using System.Collections.Generic;

namespace ElroLio.Toolbox.Core.Managers
{
    public class PATS
    {
        public PATS() { }

        public bool SupportsPATS { get; set; }

        /// <summary>
        /// The constructor leaves this null, so a list must be assigned before entries can be
        /// added.
        /// </summary>
        public List<PATSSYSTEMS> SupportedPATSSystems { get; set; }

        public ElroLio.Toolbox.Core.Managers.PatsProtocol Transport { get; set; }
    }

    public class PATSSYSTEMS {

        public PATSSYSTEMS() {}

        public int ModuleSendAddress { get; set; }
        
        public int ModuleRecieveAddress { get; set; }
        
        public string ModuleName { get; set; }
        
        public int TypeID { get; set; }
        
        public int ModuleKey { get; set; }
        
        public char ModuleID { get; set; }
    } 
}
