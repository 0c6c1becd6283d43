/*
 * Defines an attribute that takes a string argument but stores nothing.
 */
using System;

namespace System
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str) { }
    }
}
