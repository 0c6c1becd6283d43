/*
 * Declares a delegate type that computes one 16-bit value from a 16-bit seed.
 */
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Defines;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Driver.OBD2.Manufacturers.DCX
{
    public delegate ushort KeyAlgorithm(ushort Seed);

	
}
