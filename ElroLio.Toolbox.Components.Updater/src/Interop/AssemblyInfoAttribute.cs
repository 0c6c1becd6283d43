/*
 * Declares an internal attribute whose constructor takes one string and ignores it.
 */
using System;
using System.Resources;
namespace Interop {
    internal class AssemblyInfoAttribute : Attribute {

        public AssemblyInfoAttribute(String str) {

        }
    }
}
