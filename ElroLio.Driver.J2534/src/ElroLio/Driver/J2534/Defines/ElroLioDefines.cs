/*
 * Holds one shared, mutable static array listing five device family names.
 */
using System;

namespace ElroLio.Driver.J2534.Defines
{
    public class ElroLioDefines
    {
        public static String[] CarDAQPlus_Family = new String[5] { "CarDAQ-PLUS",
            "CarDAQ PLUS",
            "FlasherPro",
            "Universal Reprogrammer II",
            "AEZ Flasher" };
    }
}
