/*
 * An Exception subclass that only passes its message to Exception.
 */
using System;

namespace BelteNia.ExtLib.Exceptions
{
    public class GenericExceptionExt : Exception
    {
        public GenericExceptionExt(string Message)
            : base(Message)
        {
        }
    }
}
