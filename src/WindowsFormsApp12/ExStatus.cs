/*
 * Error records: ERRDATA groups a response byte, an index and a list of ERRDETAIL entries, each
 * holding a level, a name and a bit stored as hex text that getErrorBit turns into a number.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WindowsFormsApp12
{
    #region ERR
    public class ERRDATA
    {
        public byte Responce;
        public int Index;   // index no.
        public List<ERRDETAIL> Detail = new List<ERRDETAIL>();
    }

    public class ERRDETAIL
    {
        public byte Level;
        public string Bit = "0";
        public string Name = "－";

        public ushort getErrorBit()
        {
            string hex = Bit;
            ushort bit = 0;

            try
            {
                if (Bit.StartsWith("0x"))
                    hex = Bit.Substring(2);

                // For example "0x1A" gives 26 and "FFFF" gives 65535, while "10000", "0X1A" or a
                // null Bit fails and yields 0.
                bit = ushort.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                bit = 0;
            }

            return bit;
        }
    }
    #endregion
}
