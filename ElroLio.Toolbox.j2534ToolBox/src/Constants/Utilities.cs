/*
 * Converts a document name into its DocumentType value, throwing GenericExceptionExt for names the
 * enum does not define.
 */
using BelteNia.ExtLib.Exceptions;
using BelteNia.ExtLib.Utilities.Enums;

namespace ElroLio.Toolbox.j2534ToolBox.Constants
{
    internal sealed class Utilities
    {
        private const string ExceptionUnknownString = "Unknown String Requested.";
        public static InternalConstants.DocumentType GetInitialDocumentStart(string lDv)
        {
            // The string check is a case-sensitive name match, so "Flashing" passes but "flashing"
            // or "3" throws; a null lDv fails at ToString first.
            if (System.Enum.IsDefined(typeof(InternalConstants.DocumentType), lDv.ToString()))
            {
                return EnumUtils.StringToEnum<InternalConstants.DocumentType>(lDv.ToString());
            }
            else
            {
                throw new GenericExceptionExt(ExceptionUnknownString);
            }
        }
    }
}
