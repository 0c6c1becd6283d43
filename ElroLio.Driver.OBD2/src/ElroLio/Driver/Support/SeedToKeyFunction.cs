/*
 * Declares the delegate signature for turning a 16-bit seed into a 16-bit key.
 */
namespace ElroLio.Driver.Support
{
    internal delegate ushort SeedToKeyFunction(ushort Seed);
}
