/*
 * Copies a managed string into newly allocated unmanaged ANSI memory and returns that buffer as a
 * raw signed-char pointer for native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace LansaTra
{
    public class HelperRoutines
    {
        public HelperRoutines()
        {            
        }

        public unsafe sbyte* MarshalStringToChar(String value)
        {
            
            IntPtr buffer = Marshal.StringToHGlobalAnsi(value);

            return (sbyte*) buffer.ToPointer();
        }
    }
}
