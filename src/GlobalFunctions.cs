namespace Server
{
    /// <summary>
    /// Conversions between the robot's wire format and PC values. The wire is little-endian: the
    /// low byte comes first.
    /// </summary>
    public static class GlobalFunctions
    {
        /// <summary>
        /// Reads the 2 bytes at index as an unsigned value.
        /// </summary>
        public static ushort Convert_byte_array_to_ushort_value(byte[] data, int index)
        {
            return (ushort)(data[index] | data[index + 1] << 8);
        }

        /// <summary>
        /// Reads the 4 bytes at index as the firmware's 32-bit unsigned long.
        /// </summary>
        public static uint Convert_byte_array_to_ulong_value(byte[] data, int index)
        {
            return (uint)(data[index] | data[index + 1] << 8 | data[index + 2] << 16 | data[index + 3] << 24);
        }

        /// <summary>
        /// The same 16 bits read as signed: 0xFFFF gives -1.
        /// </summary>
        public static short Convert_ushort_to_short(ushort value)
        {
            return unchecked((short)value);
        }

        /// <summary>
        /// The same 8 bits read as signed: 0xF6 gives -10.
        /// </summary>
        public static sbyte Convert_ubyte_to_sbyte(byte value)
        {
            return unchecked((sbyte)value);
        }

        /// <summary>
        /// The 2 bytes of value, low byte first.
        /// </summary>
        public static byte[] Convert_short_value_to_byte_array(short value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }

        /// <summary>
        /// The robot stores a date as the number yyyymmdd; the PC shows it as yyyy/mm/dd, which
        /// sorts as text in date order.
        /// </summary>
        public static string Convert_date_robot_to_pc(long date)
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", date / 10000, date / 100 % 100, date % 100);
        }

        /// <summary>
        /// The robot stores a time of day as minutes after midnight; the PC shows it as HH:mm.
        /// </summary>
        public static string Convert_time_minutes_robot_to_pc(long minutes)
        {
            return string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
        }
    }
}
