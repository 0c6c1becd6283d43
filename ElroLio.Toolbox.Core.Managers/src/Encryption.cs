using System;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// The catalogue keeps some values (Forum/Root) encoded. No decoder is part of this build, so
    /// Decrypt always fails and XMLForum leaves the value empty.
    /// </summary>
    internal static class Encryption
    {
        internal static string Decrypt(string Encoded)
        {
            throw new NotSupportedException("No decoder for encoded catalogue values is available.");
        }
    }
}
