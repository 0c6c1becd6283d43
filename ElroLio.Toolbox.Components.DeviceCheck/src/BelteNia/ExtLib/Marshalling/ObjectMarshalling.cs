using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BelteNia.ExtLib.Marshalling
{
    /// <summary>
    /// Copies structures to unmanaged memory for native calls and back; an instance frees the
    /// memory it handed out when disposed.
    /// </summary>
    public class ObjectMarshalling : IDisposable
    {
        private readonly List<IntPtr> m_Allocated = new List<IntPtr>();

        public ObjectMarshalling()
        {
        }

        public IntPtr ManagedStructMarshall(object Structure)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(Structure));
            m_Allocated.Add(ptr);
            Marshal.StructureToPtr(Structure, ptr, false);
            return ptr;
        }

        /// <summary>
        /// Reads a structure of the same type as Template back from the memory.
        /// </summary>
        public object GetDataFromMemory(IntPtr Pointer, object Template)
        {
            return Marshal.PtrToStructure(Pointer, Template.GetType());
        }

        /// <summary>
        /// The array laid out element after element in new unmanaged memory, which the caller
        /// owns.
        /// </summary>
        public static IntPtr MarshalArray<T>(T[] Items)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size * Items.Length);
            for (int i = 0; i < Items.Length; i++)
                Marshal.StructureToPtr(Items[i], new IntPtr(ptr.ToInt64() + (long)i * size), false);
            return ptr;
        }

        public void Dispose()
        {
            foreach (IntPtr ptr in m_Allocated)
                Marshal.FreeHGlobal(ptr);
            m_Allocated.Clear();
        }
    }

    public static class StructToByteArray
    {
        /// <summary>
        /// The bytes of the structure as it is laid out in unmanaged memory.
        /// </summary>
        public static byte[] StructureToByteArray(object Structure)
        {
            int size = Marshal.SizeOf(Structure);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(Structure, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }
    }
}
