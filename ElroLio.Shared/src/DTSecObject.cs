/*
 * Holds an unsigned seed together with a key string.
 */
namespace ElroLio.Shared
{
    public class DTSecObject
    {
        //Seed
        public uint Seed { get; set; }

        //CKey
        public string CKey { get; set; }        
    }
}
