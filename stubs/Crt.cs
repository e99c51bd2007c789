// Stand-in for the Microsoft C runtime that the module links: operator new and delete, memmove, _atexit_m and
// GUID_NULL. The module keeps pointers in 32-bit ints, as the original 32-bit module could, so every block that
// new hands out lies below 2 GiB: it is mapped at a low address hint that moves on after each block.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private const int PROT_READ_WRITE = 3, MAP_PRIVATE_ANONYMOUS = 0x22, MAP_FIXED_NOREPLACE = 0x100000;
    private const long LowMemoryEnd = 0x80000000;

    private static readonly Dictionary<nint, nuint> blockSizes = new Dictionary<nint, nuint>();
    private static long nextBlockHint = 0x10000000;

    internal static _GUID GUID_NULL;

    [DllImport("libc")]
    private static extern IntPtr mmap(IntPtr address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);

    [DllImport("libc")]
    private static extern int munmap(IntPtr address, UIntPtr length);

    // operator new: a zero-filled block below 2 GiB
    internal static void* @new(uint size)
    {
        nuint length = ((nuint)size + 4095) & ~(nuint)4095;
        lock (blockSizes)
        {
            while (nextBlockHint + (long)length <= LowMemoryEnd)
            {
                IntPtr hint = new IntPtr(nextBlockHint);
                IntPtr block = mmap(hint, (UIntPtr)length, PROT_READ_WRITE, MAP_PRIVATE_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
                nextBlockHint += (long)length;
                if (block == hint)
                {
                    blockSizes.Add(block, length);
                    return (void*)block;
                }
                if (block != new IntPtr(-1))
                {
                    munmap(block, (UIntPtr)length);
                }
            }
        }
        throw new OutOfMemoryException("no room left below 2 GiB");
    }

    internal static void delete(void* block)
    {
        lock (blockSizes)
        {
            if (block != null && blockSizes.TryGetValue((nint)block, out nuint length))
            {
                blockSizes.Remove((nint)block);
                munmap((IntPtr)block, (UIntPtr)length);
            }
        }
    }

    internal static void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    // registers a function that runs when the process exits
    internal static int _atexit_m(delegate*<void> function)
    {
        IntPtr pointer = (IntPtr)function;
        AppDomain.CurrentDomain.ProcessExit += (sender, args) => ((delegate*<void>)pointer)();
        return 0;
    }
}
