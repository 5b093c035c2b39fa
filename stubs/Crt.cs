// Stand-in for the C runtime that Module1 calls: malloc's free, operator new and delete, and the
// managed atexit list. All memory is the native heap's; the atexit list runs at process exit.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe static partial class Module1
{
   /// <summary>
   /// The functions that _atexit_m registered, run last first when the process exits.
   /// </summary>
   internal static readonly List<IntPtr> exitFunctions = new List<IntPtr>();

   internal static void free(void* memory)
   {
      NativeMemory.Free(memory);
   }
   /// <summary>
   /// operator new: throws OutOfMemoryException when the heap has no room.
   /// </summary>
   internal static void* AllocateBlock(ulong size)
   {
      return NativeMemory.Alloc((nuint)size);
   }
   /// <summary>
   /// operator delete, plain or sized.
   /// </summary>
   internal static void FreeBlock(void* block, ulong size = 0)
   {
      NativeMemory.Free(block);
   }
   internal static int _atexit_m(delegate*<void> function)
   {
      lock (exitFunctions)
      {
         if (exitFunctions.Count == 0)
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunExitFunctions();
         exitFunctions.Add((IntPtr)function);
      }
      return 0;
   }
   private static void RunExitFunctions()
   {
      for (int i = exitFunctions.Count - 1; i >= 0; i--)
         ((delegate*<void>)exitFunctions[i])();
   }
}
