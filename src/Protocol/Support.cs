using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AC_PRO
{
    public static class Support
    {
        /// <summary>
        /// The bytes of a sequential structure or class as they go on the wire.
        /// </summary>
        public static byte[] StructureToByteArray(object obj)
        {
            int size = Marshal.SizeOf(obj);
            byte[] data = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, data, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return data;
        }

        /// <summary>
        /// Builds an object of the given type from the start of data. A buffer shorter than the
        /// type is read as if padded with zeros.
        /// </summary>
        public static object RawDataToObject(ref byte[] data, Type type)
        {
            int size = Marshal.SizeOf(type);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                byte[] padded = new byte[size];
                Array.Copy(data, padded, Math.Min(size, data.Length));
                Marshal.Copy(padded, 0, ptr, size);
                return Marshal.PtrToStructure(ptr, type);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// The 16-bit sum of length bytes from offset.
        /// </summary>
        public static ushort getChecksum(ref byte[] data, int offset, int length)
        {
            ushort sum = 0;
            for (int i = offset; i < offset + length; i++)
            {
                sum += data[i];
            }
            return sum;
        }

        /// <summary>
        /// Copies each public field of from into the field of the same name in to, where there is
        /// one. to must be a class, since it is changed in place.
        /// </summary>
        public static void CopyObjects(object from, object to)
        {
            foreach (FieldInfo src in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo dst = to.GetType().GetField(src.Name, BindingFlags.Public | BindingFlags.Instance);
                if (dst != null)
                {
                    dst.SetValue(to, Convert.ChangeType(src.GetValue(from), dst.FieldType));
                }
            }
        }

        /// <summary>
        /// Rounds value to the given number of significant digits and returns it as a whole
        /// number, e.g. FltToUInt16(1234.56f, 4) gives 1235.
        /// </summary>
        public static UInt16 FltToUInt16(float value, int digits)
        {
            if (value == 0)
            {
                return 0;
            }
            double scale = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value))) + 1 - digits);
            return Convert.ToUInt16(Math.Round(value / scale) * scale);
        }
    }
}
