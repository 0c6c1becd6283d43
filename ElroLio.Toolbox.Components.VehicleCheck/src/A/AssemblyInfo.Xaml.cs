/*
 * Defines an attribute whose constructor takes one string and keeps nothing from it.
 */
using System;

namespace A
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {

        }
    }
}
