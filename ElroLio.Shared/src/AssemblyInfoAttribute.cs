/*
 * Declares an assembly-level attribute that takes one string and keeps nothing.
 */
namespace ElroLio.Shared
{
    using System;
    using System.Windows.Forms;


    [AttributeUsage(AttributeTargets.Assembly)]
    internal class AssemblyInfoAttribute : Attribute { public AssemblyInfoAttribute(string str) { } }
}
