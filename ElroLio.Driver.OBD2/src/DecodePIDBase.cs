/*
 * Decodes the raw response bytes of readiness-status identifiers into public fields. The base
 * class holds the identifier, the raw payload, an error code and display strings. GetChild picks a
 * subclass from a 16-bit identifier, and the caller then passes the payload to that object's
 * Decode. F401 reads four bytes, and a diesel flag in byte 2 decides what bytes 3 and 4 mean. F501
 * reads six bytes, each packing four supported flags in its low bits and the matching not-complete
 * flags in its high bits. ByteArrayToReadableString is a shared hex formatter that the CVN decoder
 * also uses.
 */
using System;
using System.Threading;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodePIDBase
    {
        // Instance variables
        public PidDecoderErrorCode errCode;
        /// <summary>
        /// Identifier this decoder handles. Each subclass constructor sets it, so the zero default
        /// remains only on a bare base instance.
        /// </summary>
        public ushort   pid  = 0x0000;
        /// <summary>
        /// Holds the array passed to Decode by reference, not a copy. Subclasses store it before
        /// the length check, so it is kept even when decoding fails.
        /// </summary>
        public byte[]   dataBytes = null;
        public string   description;
        public string   externalDisplay;
        /// <summary>
        /// Display text filled by the ITID decoders; neither decoder in this file sets it.
        /// </summary>
        public string   valueString;

        public OBDonUDS_DecodePIDBase()
        {
        }

        /// <summary>
        /// The base version ignores its input and stores nothing, not even dataBytes. Overrides
        /// validate the length first and then fill their own fields.
        /// </summary>
        public virtual void Decode(byte[] dataBytes)
        {
        }//Decode

        /// <summary>
        /// Returns a new object on each call, so decoders never share state between requests. F401
        /// and F501 get their own types. Every other value, including an unknown identifier, gets
        /// an OBDonUDS_DecodePID_F40C, so the return type alone doesn't show whether the identifier
        /// was recognised.
        /// </summary>
        public static OBDonUDS_DecodePIDBase GetChild(ushort pid)
        {
            switch (pid)
            {
                case 0xF401:
                    return new OBDonUDS_DecodePID_F401();
                case 0xF501:
                    return new OBDonUDS_DecodePID_F501();
                default:
                    return new OBDonUDS_DecodePID_F40C();
            }
        }

        /// <summary>
        /// Joins the bytes as uppercase hex with no separator; for example {0x0A, 0xFF} gives
        /// "0AFF". An empty array gives "", and a null array throws inside the foreach. Each pass
        /// builds a new string, so the cost grows quadratically with length.
        /// </summary>
        public static string ByteArrayToReadableString(byte[] b)
        {
            var readable = "";  // Remember, string are immutable
            foreach (var a in b)  // For each byte
            {  // Convert to string
                // X2 pads to two digits, so 0x05 becomes "05" and every byte takes exactly two
                // characters.
                readable = readable + a.ToString("X2");
            }//foreach byte
            return readable;
        }
    }//Class

    // Supported PID Request F401 = I/M Readiness Monitor
    public class OBDonUDS_DecodePID_F401 : OBDonUDS_DecodePIDBase
    {
        // Instance Variables
        public bool mil;
        /// <summary>
        /// Low seven bits of byte 1, so the range is 0 to 127.
        /// </summary>
        public byte dtcCount;
        /// <summary>
        /// Bit 3 of byte 2. It selects which field set bytes 3 and 4 fill.
        /// </summary>
        public bool isDiesel;
        public bool componentsTestAvailable;
        public bool componentsTestComplete;
        public bool fuelSystemTestAvailable;
        public bool fuelSystemTestComplete;
        public bool misfireTestAvailable;
        public bool misfireTestComplete;
        /// <summary>
        /// The fields from here through catalystTestComplete are written only on the non-diesel
        /// path.
        /// </summary>
        public bool egrSystemTestAvailable;
        public bool egrSystemTestComplete;
        public bool oxygenSensorHeaterTestAvailable;
        public bool oxygenSensorHeaterTestComplete;
        public bool oxygenSensorTestAvailable;
        public bool oxygenSensorTestComplete;
        public bool acRefrigerantTestAvailable;
        public bool acRefrigerantTestComplete;
        public bool secondaryAirSystemTestAvailable;
        public bool secondaryAirSystemTestComplete;
        public bool evapSystemTestAvailable;
        public bool evapSystemTestComplete;
        public bool heatedCatalystTestAvailable;
        public bool heatedCatalystTestComplete;
        public bool catalystTestAvailable;
        public bool catalystTestComplete;
        /// <summary>
        /// The diesel fields are written only when isDiesel is true; otherwise they keep earlier
        /// values, which are false on a new instance.
        /// </summary>
        public bool egrVvtSystemTestAvailable;       // Diesel
        public bool egrVvtSystemTestComplete;        // Diesel
        public bool pmFilterMonitoringTestAvailable; // Diesel
        public bool pmFilterMonitoringTestComplete;  // Diesel
        public bool exhaustGasSensorTestAvailable;   // Diesel
        public bool exhaustGasSensorTestComplete;    // Diesel
        public bool boostPressureTestAvailable;      // Diesel
        public bool boostPressureTestComplete;       // Diesel
        public bool noxScrMonitorTestAvailable;      // Diesel
        public bool noxScrMonitorTestComplete;       // Diesel
        public bool nmhcCatalystTestAvailable;       // Diesel
        public bool nmhcCatalystTestComplete;        // Diesel

        //Constructor
        public OBDonUDS_DecodePID_F401()
        {
            pid = 0xF401;
            description = "I/M Readiness Data";
        }//Constructor

        /// <summary>
        /// BitArray over a one-byte array puts the least significant bit at index 0, so bits[7] is
        /// the 0x80 bit.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            // Save Raw Data Bytes
            this.dataBytes = dataBytes;

            // Exactly four bytes are required. On a mismatch the bit fields keep their earlier
            // values and only errCode changes. A null array throws here.
            if (dataBytes.Length != 4)
            { //We aren't getting the right numbers of bytes, stop here
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            //Byte 1
            var b1Bits = new System.Collections.BitArray(new[] { dataBytes[0] });
            // Example: byte 1 = 0x83 gives mil true (bit 7) and dtcCount 3 (0x83 & 0x7F).
            mil = b1Bits[7];
            dtcCount = (byte)(dataBytes[0] & 0x7F);

            //Byte 2
            var b2Bits = new System.Collections.BitArray(new[] { dataBytes[1] });
            isDiesel = b2Bits[3];
            misfireTestAvailable = b2Bits[0];
            fuelSystemTestAvailable = b2Bits[1];
            componentsTestAvailable = b2Bits[2];
            // Example: byte 2 = 0x17 sets bits 0, 1, 2 and 4. That gives three Available flags
            // true, isDiesel false, misfire not complete, and fuel and components complete.
            misfireTestComplete = !b2Bits[4];  //Inverted test needs value
            fuelSystemTestComplete = !b2Bits[5];  //Inverted test needs value
            componentsTestComplete = !b2Bits[6];  //Inverted test needs value

            //Byte 3
            var b3Bits = new System.Collections.BitArray(new[] { dataBytes[2] });
            //Byte 4
            var b4Bits = new System.Collections.BitArray(new[] { dataBytes[3] });

            // Only one field set is written. Reusing an instance for a payload of the other engine
            // type leaves the first set's values in place.
            if (isDiesel == true)
            {  // Diesel specific stuff
                // Byte 3
                nmhcCatalystTestAvailable = b3Bits[0];
                noxScrMonitorTestAvailable = b3Bits[1];
                //  No 2
                boostPressureTestAvailable = b3Bits[3];
                //  No 4
                exhaustGasSensorTestAvailable = b3Bits[5];
                // Bits 2 and 4 of bytes 3 and 4 are never read on this path.
                pmFilterMonitoringTestAvailable = b3Bits[6];
                egrVvtSystemTestAvailable = b3Bits[7];
                // Byte 4
                nmhcCatalystTestComplete = !b4Bits[0];   //Inverted test needs value
                // Example: byte 4 = 0x02 makes noxScrMonitorTestComplete false and leaves the
                // other five diesel Complete flags true.
                noxScrMonitorTestComplete = !b4Bits[1];  //Inverted test needs value
                //  No 2
                boostPressureTestComplete = !b4Bits[3];  //Inverted test needs value
                //  No 4
                exhaustGasSensorTestComplete = !b4Bits[5];   //Inverted test needs value
                pmFilterMonitoringTestComplete = !b4Bits[6]; //Inverted test needs value
                egrVvtSystemTestComplete = !b4Bits[7];        //Inverted test needs value
            }
            else
            {  // Gasoline specific stuff
                // Byte 3
                catalystTestAvailable = b3Bits[0];
                heatedCatalystTestAvailable = b3Bits[1];
                evapSystemTestAvailable = b3Bits[2];
                secondaryAirSystemTestAvailable = b3Bits[3];
                acRefrigerantTestAvailable = b3Bits[4];
                oxygenSensorTestAvailable = b3Bits[5];
                oxygenSensorHeaterTestAvailable = b3Bits[6];
                egrSystemTestAvailable = b3Bits[7];
                // Byte 4
                catalystTestComplete = !b4Bits[0];   //Inverted test needs value
                // Example: byte 4 = 0x00 marks all eight gasoline monitors complete, even those
                // whose Available flag is false, because the inversion never looks at byte 3.
                heatedCatalystTestComplete = !b4Bits[1];   //Inverted test needs value
                evapSystemTestComplete = !b4Bits[2];   //Inverted test needs value
                secondaryAirSystemTestComplete = !b4Bits[3];   //Inverted test needs value
                acRefrigerantTestComplete = !b4Bits[4];   //Inverted test needs value
                oxygenSensorTestComplete = !b4Bits[5];   //Inverted test needs value
                oxygenSensorHeaterTestComplete = !b4Bits[6];   //Inverted test needs value
                egrSystemTestComplete = !b4Bits[7];   //Inverted test needs value
            }
        }
    } //Class

    // Supported PID Request F501 = I/M Readiness Monitor
    public class OBDonUDS_DecodePID_F501 : OBDonUDS_DecodePIDBase
    {
        // Instance Variables
        public bool mil;
        public byte dtcCount;
        /// <summary>
        /// Unlike F401, these flags keep the raw bit sense: a set bit 4 to 7 reads as NotComplete =
        /// true, with no inversion.
        /// </summary>
        public bool misfireMonitoringSupported = false;
        public bool fuelSystemMonitoringSupported = false;
        public bool comprehensiveComponentMonitoringSupported = false;
        public bool engineCoolingSystemMonitoringSupported = false;
        public bool misfireMonitoringNotComplete = false;
        public bool fuelSystemMonitoringNotComplete = false;
        public bool comprehensiveComponentMonitoringNotComplete = false;
        public bool engineCoolingSystemMonitoringNotComplete = false;
        public bool catalystMonitoringSupported = false;
        public bool nmhcCatalystMonitoringSupported = false;
        public bool heatingCatalystMonitoringSupported = false;
        public bool noxCatalystMonitoringSupported = false;
        public bool catalystMonitoringNotComplete = false;
        public bool nmhcCatalystMonitoringNotComplete = false;
        public bool heatingCatalystMonitoringNotComplete = false;
        public bool noxCatalystMonitoringNotComplete = false;
        public bool evaporativeSystemMonitoringSupported = false;
        public bool secondaryAirSystemMonitoringSupported = false;
        public bool boostPressureSystemMonitoringSupported = false;
        public bool particulateMatterFilterMonitoringSupported = false;
        public bool evaporativeSystemMonitoringNotComplete = false;
        public bool secondaryAirSystemMonitoringNotComplete = false;
        public bool boostPressureSystemMonitoringNotComplete = false;
        public bool particulateMatterFilterMonitoringNotComplete = false;
        public bool exhaustGasSensorMonitoringSupported = false;
        public bool cvSystemMonitoringSupported = false;
        public bool egrSystemMonitoringSupported = false;
        public bool vvtSystemMonitoringSupported = false;
        public bool exhaustGasSensorMonitoringNotComplete = false;
        public bool cvSystemMonitoringNotComplete = false;
        public bool egrSystemMonitoringNotComplete = false;
        public bool vvtSystemMonitoringNotComplete = false;
        public bool dorMonitoringSupported = false;
        public bool cserSystemMonitoringSupported = false;
        public bool noxAdsorberMonitoringSupported = false;
        public bool otherSystemMonitoringSupported = false;
        public bool dorMonitoringNotComplete = false;
        public bool cserSystemMonitoringNotComplete = false;
        public bool noxAdsorberMonitoringNotComplete = false;
        public bool otherSystemMonitoringNotComplete = false;

        //Constructor
        public OBDonUDS_DecodePID_F501()
        {
            pid = 0xF501;
            description = "I/M Readiness Data";
        }//Constructor

        /// <summary>
        /// Each byte after the first has the same split. Bits 0 to 3 fill four Supported flags, and
        /// bits 4 to 7 fill the NotComplete flags of the same systems in the same order, so bit n+4
        /// pairs with bit n.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            // Save Raw Data Bytes
            this.dataBytes = dataBytes;

            // Exactly six bytes are required. On a mismatch errCode is set and the flags keep
            // earlier values, which are false on a new instance. A successful decode never touches
            // errCode.
            if (dataBytes.Length != 6)
            { //We aren't getting the right numbers of bytes, stop here
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            //Byte 1
            var b1Bits = new System.Collections.BitArray(new[] { dataBytes[0] });
            // Example: byte 1 = 0x80 gives mil true and dtcCount 0.
            mil = b1Bits[7];
            dtcCount = (byte)(dataBytes[0] & 0x7F);

            //Byte 2
            var b2Bits = new System.Collections.BitArray(new[] { dataBytes[1] });
            misfireMonitoringSupported = b2Bits[0];
            fuelSystemMonitoringSupported = b2Bits[1];
            comprehensiveComponentMonitoringSupported = b2Bits[2];
            engineCoolingSystemMonitoringSupported = b2Bits[3];
            misfireMonitoringNotComplete = b2Bits[4];
            fuelSystemMonitoringNotComplete = b2Bits[5];
            comprehensiveComponentMonitoringNotComplete = b2Bits[6];
            engineCoolingSystemMonitoringNotComplete = b2Bits[7];

            //Byte 3
            var b3Bits = new System.Collections.BitArray(new[] { dataBytes[2] });
            catalystMonitoringSupported = b3Bits[0];
            nmhcCatalystMonitoringSupported = b3Bits[1];
            heatingCatalystMonitoringSupported = b3Bits[2];
            noxCatalystMonitoringSupported = b3Bits[3];
            // Example: byte 3 = 0x11 sets catalystMonitoringSupported and
            // catalystMonitoringNotComplete, and all other byte 3 flags become false.
            catalystMonitoringNotComplete = b3Bits[4];
            nmhcCatalystMonitoringNotComplete = b3Bits[5];
            heatingCatalystMonitoringNotComplete = b3Bits[6];
            noxCatalystMonitoringNotComplete = b3Bits[7];

            //Byte 4
            var b4Bits = new System.Collections.BitArray(new[] { dataBytes[3] });
            evaporativeSystemMonitoringSupported = b4Bits[0];
            secondaryAirSystemMonitoringSupported = b4Bits[1];
            boostPressureSystemMonitoringSupported = b4Bits[2];
            particulateMatterFilterMonitoringSupported = b4Bits[3];
            evaporativeSystemMonitoringNotComplete = b4Bits[4];
            secondaryAirSystemMonitoringNotComplete = b4Bits[5];
            boostPressureSystemMonitoringNotComplete = b4Bits[6];
            particulateMatterFilterMonitoringNotComplete = b4Bits[7];

            //Byte 5
            var b5Bits = new System.Collections.BitArray(new[] { dataBytes[4] });
            exhaustGasSensorMonitoringSupported = b5Bits[0];
            cvSystemMonitoringSupported = b5Bits[1];
            egrSystemMonitoringSupported = b5Bits[2];
            vvtSystemMonitoringSupported = b5Bits[3];
            exhaustGasSensorMonitoringNotComplete = b5Bits[4];
            cvSystemMonitoringNotComplete = b5Bits[5];
            egrSystemMonitoringNotComplete = b5Bits[6];
            vvtSystemMonitoringNotComplete = b5Bits[7];

            //Byte 6
            var b6Bits = new System.Collections.BitArray(new[] { dataBytes[5] });
            // Together with the bytes above, this writes all 40 flags plus mil and dtcCount, so a
            // second Decode on the same instance overwrites every field.
            dorMonitoringSupported = b6Bits[0];
            cserSystemMonitoringSupported = b6Bits[1];
            noxAdsorberMonitoringSupported = b6Bits[2];
            otherSystemMonitoringSupported = b6Bits[3];
            dorMonitoringNotComplete = b6Bits[4];
            cserSystemMonitoringNotComplete = b6Bits[5];
            noxAdsorberMonitoringNotComplete = b6Bits[6];
            otherSystemMonitoringNotComplete = b6Bits[7];
        }
    } //Class
}//namespace
