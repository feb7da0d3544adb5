// Stand-in for the maker's CM_AUX library, which can't be had: only the members this program
// calls, written from its callers.
namespace CM_AUX
{
    /// <summary>
    /// Time stamps for the debug log and for file names.
    /// </summary>
    public static class DateTime
    {
        /// <summary>
        /// Date and time with two spaces between them and colons in the time, e.g.
        /// "2015-07-02  14:05:09.123". The date holds no character that a file name forbids, so
        /// the callers only replace the spaces and colons.
        /// </summary>
        public static string TimeStamp(bool withSeconds, bool withMilliseconds)
        {
            string format = "yyyy-MM-dd  HH:mm";
            if (withSeconds)
                format += ":ss";
            if (withMilliseconds)
                format += ".fff";
            return System.DateTime.Now.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Conversions between integers and big-endian bytes.
    /// </summary>
    public static class Integer
    {
        /// <summary>
        /// One to four big-endian bytes to an integer: {0x00, 0x01, 0x2C} gives 300.
        /// </summary>
        public static int BigEndian_Byte_To_Integer(byte[] bytes)
        {
            int value = 0;
            foreach (byte b in bytes)
                value = (value << 8) | b;
            return value;
        }

        /// <summary>
        /// An integer to four big-endian bytes: 2015 gives {0x00, 0x00, 0x07, 0xDF}.
        /// </summary>
        public static byte[] Integer_To_BigEndian_Byte(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
