using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// Turns a sequential-layout struct into its bytes and back, in the layout Marshal gives it
    /// (the packet and file heads the devices read).
    /// </summary>
    public static class StructChange
    {
        public static byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structObj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// The struct of type t read from the start of bytes; null when bytes is shorter than it.
        /// </summary>
        public static object BytesToStruct(byte[] bytes, Type t)
        {
            return BytesToStruct(bytes, 0, t);
        }

        public static object BytesToStruct(byte[] bytes, int start, Type t)
        {
            int size = Marshal.SizeOf(t);
            if (bytes == null || start < 0 || bytes.Length - start < size)
            {
                return null;
            }
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, start, ptr, size);
                return Marshal.PtrToStructure(ptr, t);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// count structs of type T read one after another from the start of bytes; stops early
        /// where the bytes run out.
        /// </summary>
        public static List<T> BytesToStruct<T>(byte[] bytes, int count) where T : struct
        {
            List<T> list = new List<T>();
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
            {
                object o = BytesToStruct(bytes, i * size, typeof(T));
                if (o == null)
                {
                    break;
                }
                list.Add((T)o);
            }
            return list;
        }
    }
}
