/*
 * Holds Ford protocol flags, per-protocol offsets of the part number and strategy name fields, and
 * a delegate that receives a single object.
 */
namespace ElroLio.Driver.OBD2.Manufacturers.Ford
{
    public static class Ford_Defs
    {
        /// <summary>
        /// The protocol values are distinct powers of two, so several can be OR-ed into one mask
        /// and tested with AND.
        /// </summary>
        public const int SCP = 1;
        public const int SCP32 = 2;
        public const int CAN_generic = 4;
        public const int CAN_bosch = 8;
        // for SCP and SCP32
        public const int PART_NUMBER_OFFSET = 20;
        public const int STRATEGY_NAME_OFFSET = 6;
        // for CAN_bosch
        public const int BOSCH_STRATEGY_NAME_OFFSET = 20;
        public const int BOSCH_PART_NUMBER_OFFSET = 32;
    }

    public delegate void StatusReturned(object o);
}
