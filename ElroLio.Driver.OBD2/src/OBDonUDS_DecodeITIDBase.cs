/*
 * Provides the base type and factory for OBD-on-UDS ITID decoders. A caller gets a decoder from
 * GetChild by ITID number, calls Decode on the reply bytes, and reads the public fields. The base
 * Decode ignores its argument and changes nothing, so any ITID without its own subclass leaves
 * every field at its initial value. ByteArrayToReadableString is the single hex formatter that the
 * helper classes forward to, and Subfield is the name-value pair that those helpers build.
 */
using System;
using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Base for ITID decoders. Decoders that produce more than one value can list them in
    /// subfields, with hasSubFields false by default.
    /// </summary>
    public class OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until something assigns it.
        /// </summary>
        public PidDecoderErrorCode errCode;
        /// <summary>
        /// GetChild does not assign this field itself; its value starts at 0x0000.
        /// </summary>
        public ushort pid = 0x0000;
        public byte[] dataBytes = null;
        public string description;
        public string externalDisplay;
        public string valueString;
        public bool hasSubFields = false;
        /// <summary>
        /// Nothing in this class creates the list, so it is null until assigned, whatever
        /// hasSubFields says.
        /// </summary>
        public List<Subfield> subfields;

        public OBDonUDS_DecodeITIDBase()
        {
           
        }

        /// <summary>
        /// Overridden by the ITID-specific subclasses. Here the argument is ignored, so errCode,
        /// description, valueString and the other result fields stay as initialized.
        /// </summary>
        public virtual void Decode(byte[] dataBytes)
        {
        }//Decode

        /// <summary>
        /// Maps an ITID to its decoder. Unlisted values, including gaps such as F820, get
        /// this base class, whose Decode leaves every field unset.
        /// </summary>
        public static OBDonUDS_DecodeITIDBase GetChild(ushort pid)
        {
            // Every call returns a new object, so decoders are never shared between calls or
            // threads. The ITIDs handled are F801 to F81F, F821 to F829, F841 to F849, F850 to
            // F85B and F861 to F878.
            switch (pid)
            {
                case 0xF801:   //F8 = Emissions
                    return new OBDonUDS_DecodeITID_F801();
                case 0xF802:
                    return new OBDonUDS_DecodeITID_F802();
                case 0xF803:
                    return new OBDonUDS_DecodeITID_F803();
                case 0xF804:
                    return new OBDonUDS_DecodeITID_F804();
                case 0xF805:
                    return new OBDonUDS_DecodeITID_F805();
                case 0xF806:
                    return new OBDonUDS_DecodeITID_F806();
                case 0xF807:
                    return new OBDonUDS_DecodeITID_F807();
                case 0xF808:
                    return new OBDonUDS_DecodeITID_F808();
                case 0xF809:
                    return new OBDonUDS_DecodeITID_F809();
                case 0xF80A:
                    return new OBDonUDS_DecodeITID_F80A();
                case 0xF80B:
                    return new OBDonUDS_DecodeITID_F80B();
                case 0xF80C:
                    return new OBDonUDS_DecodeITID_F80C();
                // F80E is listed before F80D; the order of cases in a switch does not change which
                // decoder a value gets.
                case 0xF80E:
                    return new OBDonUDS_DecodeITID_F80E();
                case 0xF80D:
                    return new OBDonUDS_DecodeITID_F80D();
                case 0xF80F:
                    return new OBDonUDS_DecodeITID_F80F();
                case 0xF810:
                    return new OBDonUDS_DecodeITID_F810();
                case 0xF811:
                    return new OBDonUDS_DecodeITID_F811();
                case 0xF812:
                    return new OBDonUDS_DecodeITID_F812();
                case 0xF813:
                    return new OBDonUDS_DecodeITID_F813();
                case 0xF814:
                    return new OBDonUDS_DecodeITID_F814();
                case 0xF815:
                    return new OBDonUDS_DecodeITID_F815();
                case 0xF816:
                    return new OBDonUDS_DecodeITID_F816();
                case 0xF817:
                    return new OBDonUDS_DecodeITID_F817();
                case 0xF818:
                    return new OBDonUDS_DecodeITID_F818();
                case 0xF819:
                    return new OBDonUDS_DecodeITID_F819();
                case 0xF81A:
                    return new OBDonUDS_DecodeITID_F81A();
                case 0xF81B:
                    return new OBDonUDS_DecodeITID_F81B();
                case 0xF81C:
                    return new OBDonUDS_DecodeITID_F81C();
                case 0xF81D:
                    return new OBDonUDS_DecodeITID_F81D();
                case 0xF81E:
                    return new OBDonUDS_DecodeITID_F81E();
                case 0xF81F:
                    return new OBDonUDS_DecodeITID_F81F();
                // F820 has no case, so it falls through to the base decoder.
                case 0xF821:
                    return new OBDonUDS_DecodeITID_F821();
                case 0xF822:
                    return new OBDonUDS_DecodeITID_F822();
                case 0xF823:
                    return new OBDonUDS_DecodeITID_F823();
                case 0xF824:
                    return new OBDonUDS_DecodeITID_F824();
                case 0xF825:
                    return new OBDonUDS_DecodeITID_F825();
                case 0xF826:
                    return new OBDonUDS_DecodeITID_F826();
                case 0xF827:
                    return new OBDonUDS_DecodeITID_F827();
                case 0xF828:
                    return new OBDonUDS_DecodeITID_F828();
                case 0xF829:
                    return new OBDonUDS_DecodeITID_F829();
                // F82A through F840 have no case and get the base decoder.
                case 0xF841:
                    return new OBDonUDS_DecodeITID_F841();
                case 0xF842:
                    return new OBDonUDS_DecodeITID_F842();
                case 0xF843:
                    return new OBDonUDS_DecodeITID_F843();
                case 0xF844:
                    return new OBDonUDS_DecodeITID_F844();
                case 0xF845:
                    return new OBDonUDS_DecodeITID_F845();
                case 0xF846:
                    return new OBDonUDS_DecodeITID_F846();
                case 0xF847:
                    return new OBDonUDS_DecodeITID_F847();
                case 0xF848:
                    return new OBDonUDS_DecodeITID_F848();
                case 0xF849:
                    return new OBDonUDS_DecodeITID_F849();
                // F84A through F84F have no case; the listing resumes at F850.
                case 0xF850:
                    return new OBDonUDS_DecodeITID_F850();
                case 0xF851:
                    return new OBDonUDS_DecodeITID_F851();
                case 0xF852:
                    return new OBDonUDS_DecodeITID_F852();
                case 0xF853:
                    return new OBDonUDS_DecodeITID_F853();
                case 0xF854:
                    return new OBDonUDS_DecodeITID_F854();
                case 0xF855:
                    return new OBDonUDS_DecodeITID_F855();
                case 0xF856:
                    return new OBDonUDS_DecodeITID_F856();
                case 0xF857:
                    return new OBDonUDS_DecodeITID_F857();
                case 0xF858:
                    return new OBDonUDS_DecodeITID_F858();
                case 0xF859:
                    return new OBDonUDS_DecodeITID_F859();
                case 0xF85A:
                    return new OBDonUDS_DecodeITID_F85A();
                case 0xF85B:
                    return new OBDonUDS_DecodeITID_F85B();
                // F85C through F860 have no case and get the base decoder.
                case 0xF861:
                    return new OBDonUDS_DecodeITID_F861();
                case 0xF862:
                    return new OBDonUDS_DecodeITID_F862();
                case 0xF863:
                    return new OBDonUDS_DecodeITID_F863();
                // The ITID constants class carries these same numbers for F864 to F877, but these
                // cases are written as literals, so changing one does not change the other.
                case 0xF864:
                    return new OBDonUDS_DecodeITID_F864();
                case 0xF865:
                    return new OBDonUDS_DecodeITID_F865();
                case 0xF866:
                    return new OBDonUDS_DecodeITID_F866();
                case 0xF867:
                    return new OBDonUDS_DecodeITID_F867();
                case 0xF868:
                    return new OBDonUDS_DecodeITID_F868();
                case 0xF869:
                    return new OBDonUDS_DecodeITID_F869();
                case 0xF86A:
                    return new OBDonUDS_DecodeITID_F86A();
                case 0xF86B:
                    return new OBDonUDS_DecodeITID_F86B();
                case 0xF86C:
                    return new OBDonUDS_DecodeITID_F86C();
                case 0xF86D:
                    return new OBDonUDS_DecodeITID_F86D();
                case 0xF86E:
                    return new OBDonUDS_DecodeITID_F86E();
                case 0xF86F:
                    return new OBDonUDS_DecodeITID_F86F();
                case 0xF870:
                    return new OBDonUDS_DecodeITID_F870();
                case 0xF871:
                    return new OBDonUDS_DecodeITID_F871();
                case 0xF872:
                    return new OBDonUDS_DecodeITID_F872();
                case 0xF873:
                    return new OBDonUDS_DecodeITID_F873();
                case 0xF874:
                    return new OBDonUDS_DecodeITID_F874();
                case 0xF875:
                    return new OBDonUDS_DecodeITID_F875();
                case 0xF876:
                    return new OBDonUDS_DecodeITID_F876();
                case 0xF877:
                    return new OBDonUDS_DecodeITID_F877();
                // F878 is the highest ITID with its own decoder; F879 and above fall to the
                // default.
                case 0xF878:
                    return new OBDonUDS_DecodeITID_F878();
                // The fallback is a base instance whose Decode does nothing, so callers cannot
                // tell an unknown ITID from a decoder that found nothing.
                default:
                    return new OBDonUDS_DecodeITIDBase();
            }
        }

        /// <summary>
        /// Same output as the PID base helper: two upper-case hex digits per byte, e.g. {0x01,
        /// 0xAB} gives "01AB", and an empty array gives "".
        /// </summary>
        public static string ByteArrayToReadableString(byte[] b)
        {
            // Starts empty, so a zero-length array returns "".
            var readable = "";  // Remember, string are immutable
            // Reads b.Length first, so a null array throws NullReferenceException before anything
            // is built.
            for (int i = 0; i < b.Length; i++)  // For each byte
            {  // Convert to string
                // Each byte always adds exactly two characters, so the result is 2 × b.Length
                // long; {0x00, 0x7F, 0xFF} gives "007FFF".
                readable = readable + b[i].ToString("X2");
            }//foreach byte
            return readable;
        }

        /// <summary>
        /// Name and value pair for one decoded sub-item.
        /// </summary>
        public class Subfield
        {
            public string name;
            public string value;

            /// <summary>
            /// Both arguments are stored as given, null included.
            /// </summary>
            public Subfield(string name, string value)
            {
                this.name = name;
                this.value = value;
            }
        }

    }//Class
}
