/*
 * Exception type that adds no members; its four constructors only forward to Exception, and the
 * protected one restores an instance during serialization, matching the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace ElroLio.Toolbox.Debug.Objects
{
    [Serializable]
    internal sealed class ScriptingException : Exception
    {
        public ScriptingException()
        {
        }

        public ScriptingException(string message) : base(message)
        {
        }

        public ScriptingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ScriptingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
