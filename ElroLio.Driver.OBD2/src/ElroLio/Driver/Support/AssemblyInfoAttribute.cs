/*
 * Declares an attribute that takes a string and keeps nothing.
 */
using System;

namespace ElroLio.Driver.Support
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
