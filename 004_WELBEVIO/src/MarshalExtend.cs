/*
 * Converts values to and from their unmanaged byte layout so they can move through binary streams.
 * The reader and writer extensions size data with Marshal.SizeOf and hand off to GetObject and
 * GetBytes, which copy through a temporary unmanaged buffer released in finally.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace WELBEVIO
{
    static class MarshalExtend
    {
        public static T ReadMarshal<T>(this BinaryReader reader)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = reader.ReadBytes(size);
            // ReadBytes returns a shorter array at end of stream instead of throwing, so a partial
            // read is turned into an exception here.
            if (bytes.Length < size)
            {
                throw new EndOfStreamException();
            }
            return GetBytesOrObject.GetObject<T>(bytes, bytes.Length);
        }

        public static void WriteMarshal<T>(this BinaryWriter writer,T obj)
        {
            writer.Write(GetBytesOrObject.GetBytes(obj));
        }
    }

    static class GetBytesOrObject
    {
        public static T GetObject<T>(byte[] data, int size)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            // A size larger than the struct is allowed; the extra trailing bytes are copied but
            // not read into the result.
            if (size < Marshal.SizeOf(typeof(T)) || size > data.Length)
            {
                throw new ArgumentOutOfRangeException("size");
            }
            IntPtr intPtr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, 0, intPtr, size);
                return (T)Marshal.PtrToStructure(intPtr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(intPtr);
            }
        }

        public static byte[] GetBytes(object obj)
        {
            int Length = Marshal.SizeOf(obj.GetType());
            byte[] buffer = new byte[Length];
            IntPtr FromPtr = Marshal.AllocHGlobal(Length);
            try
            {
                // Passing false skips freeing old contents, since this freshly allocated buffer
                // holds no prior structure.
                Marshal.StructureToPtr(obj, FromPtr, false);
                Marshal.Copy(FromPtr, buffer, 0, Length);

                return buffer;
            }
            finally
            {
                Marshal.FreeHGlobal(FromPtr);
            }
        }
        
    }
}
