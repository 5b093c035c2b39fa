// Stand-in for the Win32 API that Module1 calls (kernel32: ticks, events, handles, the process
// heap, structured exceptions, critical sections and the last error). Windows is not on this
// machine: each member does the same work with .NET's own timers, events, locks and the native heap.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe static partial class Module1
{
   [ThreadStatic]
   private static uint lastError;

   /// <summary>
   /// Milliseconds since the system started, in 32 bits that wrap about every 49.7 days.
   /// </summary>
   internal static uint GetTickCount()
   {
      return (uint)Environment.TickCount;
   }
   /// <summary>
   /// A real event behind a handle. The name is not shared across processes here.
   /// </summary>
   internal static void* CreateEventA(void* eventAttributes, int manualReset, int initialState, sbyte* name)
   {
      EventWaitHandle handle = new EventWaitHandle(initialState != 0, manualReset != 0 ? EventResetMode.ManualReset : EventResetMode.AutoReset);
      return GCHandle.ToIntPtr(GCHandle.Alloc(handle)).ToPointer();
   }
   /// <summary>
   /// Releases the object behind the handle.
   /// </summary>
   internal static int CloseHandle(void* handle)
   {
      GCHandle holder = GCHandle.FromIntPtr(new IntPtr(handle));
      (holder.Target as IDisposable)?.Dispose();
      holder.Free();
      return 1;
   }
   /// <summary>
   /// The native heap is the one heap here, and this handle names it.
   /// </summary>
   internal static void* GetProcessHeap()
   {
      return (void*)1;
   }
   internal static int HeapFree(void* heap, uint flags, void* memory)
   {
      NativeMemory.Free(memory);
      return 1;
   }
   /// <summary>
   /// Raises an exception whose ErrorCode is the exception code.
   /// </summary>
   internal static void RaiseException(uint exceptionCode, uint exceptionFlags, uint numberOfArguments, ulong* arguments)
   {
      throw new ExternalException("Exception 0x" + exceptionCode.ToString("X8") + " was raised.", (int)exceptionCode);
   }
   /// <summary>
   /// Sets up a real lock in the section's first word. A null section fails with
   /// ERROR_INVALID_PARAMETER as the last error.
   /// </summary>
   internal static int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* section, uint spinCount, uint flags)
   {
      if (section == null)
      {
         lastError = 87;
         return 0;
      }
      *(IntPtr*)section = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
      return 1;
   }
   internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section)
   {
      GCHandle.FromIntPtr(*(IntPtr*)section).Free();
      *(IntPtr*)section = IntPtr.Zero;
   }
   internal static uint GetLastError()
   {
      return lastError;
   }
}
