/*
 * Helpers that work on native objects through raw pointers: most take the object's address as
 * self, then read or write its leading word(s) directly or pass it to other native routines. They
 * cover several areas. Ownership of Win32, ATL and GC handles. Boost-style date/time values that
 * encode special cases as sentinels in 32-bit and 64-bit form. Type-erased value policies that
 * allocate, clone and delete fixed-size blocks. Container and allocator views that free storage by
 * element size. A 64-bit tick count built from the 32-bit system tick and a shared incarnation
 * counter. Each holder must be initialised by its Init routine before being read, assigned or
 * released.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using cvflann.anyimpl;
using NativeStandard;

internal unsafe static partial class Module1
{
   internal static void DestroyString(cv.String* self)
   {
      DisposeString(self);
   }
   /// <summary>
   /// Stores the caller's pointer in the first word of the MatSize without copying the pointed-to
   /// data, so the array must outlive this object.
   /// </summary>
   internal static cv.MatSize* InitMatSize(cv.MatSize* self, int* _p)
   {
      *(int**)self = _p;
      return self;
   }
   /// <summary>
   /// Reads the array pointer held in the MatStep's first word and offsets it by i elements of 8
   /// bytes. For example, i = 2 yields base + 16 bytes. No range check is made, so i must lie
   /// within the step array.
   /// </summary>
   internal static ulong* GetMatStepElement(cv.MatStep* self, int i)
   {
      return *(ulong**)self + i;
   }
   internal static ulong* GetConstMatStepElement(cv.MatStep* self, int i)
   {
      return *(ulong**)self + i;
   }
   internal static void DestroyFlannException(cvflann.FLANNException* self)
   {
      ReleaseCvException((cv.Exception*)self);
   }
   internal static void DestroyGpuMat(cv.cuda.GpuMat* self)
   {
      ReleaseGpuMatrix(self);
   }
   /// <summary>
   /// Converts a Win32 error code to an HRESULT. Values whose int form is zero or negative are
   /// returned unchanged, so 0 stays 0 and an existing HRESULT passes through. Any other value
   /// keeps its low 16 bits under the failure-and-Win32-facility prefix. For example, x = 5 gives
   /// 0x80070005, which is negative as an int.
   /// </summary>
   internal static int HRESULT_FROM_WIN32(uint x)
   {
      if ((int)x <= 0) {
         return (int)x;
      }
      else {
         return (int)(x&0xFFFF|0x80070000);
      }
   }
   /// <summary>
   /// Extends the 32-bit tick count to 64 bits. The low 28 tick bits are kept as they are, and the
   /// incarnation counter supplies every bit above them, counting how many 2^28 periods have
   /// passed. The counter's low nibble has to match the tick's top nibble for the two to be
   /// combined.
   /// </summary>
   internal static ulong GetExtendedTickCount()
   {
      // A compare-exchange of 0 against 0 never changes the value and serves as an atomic read of
      // the shared counter.
      uint stored = (uint)Interlocked.CompareExchange(ref incarnation, 0, 0);
      uint tick = GetTickCount();
      // All ones, -1 as an int, marks a counter that has not been seeded. The seeding exchange
      // only succeeds while the field is still -1, so the first caller's nibble is the one kept,
      // and a losing caller still returns a value built from its own reading.
      if (stored == uint.MaxValue)
      {
         uint initial = tick >> 28;
         Interlocked.CompareExchange(ref incarnation, (int)initial, -1);
         return (tick & 0xFFFFFFFUL) + initial * 0x10000000UL;
      }
      // Only the counter's low nibble is compared with the tick's top nibble. Higher counter bits
      // record earlier wraps of the 32-bit tick.
      uint storedNibble = stored & 0xFU;
      uint currentNibble = tick >> 28;
      if (currentNibble == storedNibble)
         return (tick & 0xFFFFFFFUL) + stored * 0x10000000UL;
      // An advance of exactly one nibble means the tick crossed a 2^28 boundary since the counter
      // was stored. For example, stored = 0x12 and tick = 0x30000005 gives next = 0x13 and a
      // result of 0x130000005.
      if (currentNibble != storedNibble + 1)
      {
         // When storedNibble is 0xF, storedNibble + 1 is 0x10, which no nibble can equal, so this
         // case separately accepts the wrap from 0xF to 0. Any larger jump returns 0xFFFFFFFF
         // instead of a time.
         if (currentNibble != 0 || storedNibble != 0xFU)
            return 0xFFFFFFFFUL;
      }
      uint next = stored + 1;
      // The counter is moved from stored to next only if no other thread has already changed it.
      // Either way, this call returns the value built from next.
      Interlocked.CompareExchange(ref incarnation, (int)next, (int)stored);
      return (tick & 0xFFFFFFFUL) + next * 0x10000000UL;
   }
   /// <summary>
   /// Creates a Win32 event with default security. The type and state enums are passed as the
   /// manual-reset and initial-state flags, and mutex_name is passed as the ANSI object name.
   /// </summary>
   internal static void* CreateWin32Event(sbyte* mutex_name, boost.detail.win32.event_type type, boost.detail.win32.initial_event_state state)
   {
      return CreateEventA(null, (int)type, (int)state, mutex_name);
   }
   /// <summary>
   /// A handle is closed only when it is neither 0 nor all ones (the Win32 invalid-handle value).
   /// The stored word is left as it is, so this must run once per owned handle.
   /// </summary>
   internal static void CloseManagedHandle(boost.detail.win32.handle_manager* self)
   {
      ulong handle = *(ulong*)self;
      if (handle != 0 && handle != ulong.MaxValue)
         CloseHandle((void*)handle);
   }
   internal static boost.detail.win32.handle_manager* InitHandleManager(boost.detail.win32.handle_manager* self, void* handle_to_manage_)
   {
      *(void**)self = handle_to_manage_;
      return self;
   }
   /// <summary>
   /// Starts the manager with a zero handle, which the close and release routines skip.
   /// </summary>
   internal static boost.detail.win32.handle_manager* InitHandleManager(boost.detail.win32.handle_manager* self)
   {
      *(long*)self = 0;
      return self;
   }
   internal static void ReleaseManagedHandle(boost.detail.win32.handle_manager* self)
   {
      ulong handle = *(ulong*)self;
      if (handle != 0 && handle != ulong.MaxValue)
         CloseHandle((void*)handle);
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool AlwaysTrue()
   {
      return true;
   }
   /// <summary>
   /// The day slot is first set to the lower bound of 1, and then AssignDay is given the requested
   /// day, which may fall anywhere in MinDay..MaxDay (1..31).
   /// </summary>
   internal static boost.gregorian.greg_day* InitGregDay(boost.gregorian.greg_day* self, ushort day_of_month)
   {
      *(ushort*)self = DayLowerBound();
      AssignDay((boost.CV.DayStorage*)self, day_of_month);
      return self;
   }
   internal static ushort GetDayValue(boost.gregorian.greg_day* self)
   {
      return *(ushort*)self;
   }
   /// <summary>
   /// Same pattern as the day: the slot starts at YearLowerBound (1400), then AssignYear receives
   /// the requested year. The accepted range given by MinYear and MaxYear is 1400..10000.
   /// </summary>
   internal static boost.gregorian.greg_year* InitGregYear(boost.gregorian.greg_year* self, ushort year)
   {
      *(ushort*)self = YearLowerBound();
      AssignYear((boost.CV.YearStorage*)self, year);
      return self;
   }
   internal static ushort GetYearValue(boost.gregorian.greg_year* self)
   {
      return *(ushort*)self;
   }
   /// <summary>
   /// The month slot starts at 1 before AssignMonth receives theMonth. MinMonth and MaxMonth give
   /// the range 1..12.
   /// </summary>
   internal static boost.gregorian.greg_month* InitGregMonth(boost.gregorian.greg_month* self, ushort theMonth)
   {
      *(ushort*)self = MonthLowerBound();
      AssignMonth((boost.CV.MonthStorage*)self, theMonth);
      return self;
   }
   internal static ushort GetMonthValue(boost.gregorian.greg_month* self)
   {
      return *(ushort*)self;
   }
   internal static uint GetDayNumber(boost.gregorian.GregorianDate* self)
   {
      return *(uint*)self;
   }
   internal static boost.posix_time.time_duration* InitTimeDuration(boost.posix_time.time_duration* self, boost.date_time.special_values sv)
   {
      InitTimeTicks((boost.date_time.TimeTicks*)self, sv);
      return self;
   }
   /// <summary>
   /// Bit 31 of the mutex word is the lock flag. BitTestAndSet sets it atomically and returns its
   /// previous state, so the result is true only when the bit was clear and this call took the
   /// lock.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool TryLockTimedMutex(boost.detail.basic_timed_mutex* self)
   {
      return !BitTestAndSet((int*)self, 31);
   }
   internal static void LockMutex(boost.mutex* self)
   {
      LockTimedMutex((boost.detail.basic_timed_mutex*)self);
   }
   internal static void FreeHeapMemory(void* heap_memory)
   {
      HeapFree(GetProcessHeap(), 0, heap_memory);
   }
   /// <summary>
   /// Negative inputs become 0, and non-negative ones keep their value. For example, -5 gives 0 and
   /// 7 gives 7.
   /// </summary>
   internal static ulong ClampToUnsigned(long value)
   {
      return (ulong)(value < 0L ? 0L : value);
   }
   internal static boost.thread.ThreadId* AssignThreadId(boost.thread.ThreadId* self, boost.thread.ThreadId* other)
   {
      *(int*)self = *(int*)other;
      return self;
   }
   internal static boost.thread_detail.default_barrier_reseter* AssignBarrierReseter(boost.thread_detail.default_barrier_reseter* self, boost.thread_detail.default_barrier_reseter* other)
   {
      *(int*)self = *(int*)other;
      return self;
   }
   /// <summary>
   /// A zero manager word means the function object holds no target, which is the state
   /// IsFunctionEmpty tests.
   /// </summary>
   internal static boost.function_base* InitFunctionBase(boost.function_base* self)
   {
      *(long*)self = 0;
      return self;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsFunctionEmpty(boost.function_base* self)
   {
      return *(long*)self == 0;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool HasTrivialManager(boost.function_base* self)
   {
      return (*(long*)self & 1) != 0;
   }
   internal static void RaiseWin32Exception(uint dwExceptionCode, uint dwExceptionFlags)
   {
      RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
   }
   internal static ATL.CAtlException* InitAtlException(ATL.CAtlException* self, int hr)
   {
      *(int*)self = hr;
      return self;
   }
   internal static void ConstructCriticalSection(ATL.CComCriticalSection* self)
   {
   }
   internal static int InitCriticalSection(ATL.CComCriticalSection* self)
   {
      int result = 0;
      // A zero return is taken as failure, and the last error is mapped by HRESULT_FROM_WIN32.
      if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0, 0) == 0)
         result = HRESULT_FROM_WIN32(GetLastError());
      return result;
   }
   internal static int TermCriticalSection(ATL.CComCriticalSection* self)
   {
      DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
      // DeleteCriticalSection reports no status, so this always returns 0 (S_OK).
      return 0;
   }
   /// <summary>
   /// Returns null for a null BSTR. Otherwise it allocates a new BSTR with the same byte length and
   /// copies the bytes, keeping any embedded nulls or odd length. The caller owns the copy and must
   /// free it.
   /// </summary>
   internal static char* CopyBstr(ATL.ComBstr* self)
   {
      char* bstr = *(char**)self;
      if (bstr == null)
         return null;
      return SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsBstrEmpty(ATL.ComBstr* self)
   {
      return *(long*)self == 0;
   }
   internal static int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
   {
      return VariantCopy((tagVARIANT*)self, pSrc);
   }
   /// <summary>
   /// Closes the handle this holder owned, then transfers ownership: the source is zeroed so only
   /// one CHandle closes the handle. Assigning a handle to itself keeps it open.
   /// </summary>
   internal static ATL.CHandle* AssignHandle(ATL.CHandle* self, ATL.CHandle* h)
   {
      if (self != h && *(long*)self != 0)
         CloseHandle(*(void**)self);
      void* handle = *(void**)h;
      *(long*)h = 0;
      *(void**)self = handle;
      return self;
   }
   internal static void AttachHandle(ATL.CHandle* self, void* h)
   {
      *(void**)self = h;
   }
   /// <summary>
   /// Clears the holder and hands the raw handle to the caller, who then owns it and must close it.
   /// The holder will no longer close it.
   /// </summary>
   internal static void* DetachHandle(ATL.CHandle* self)
   {
      void* handle = *(void**)self;
      *(long*)self = 0;
      return handle;
   }
   internal static ATL.CAtlReleaseManagedClassFactories* InitReleaseManagedClassFactories(ATL.CAtlReleaseManagedClassFactories* self)
   {
      return self;
   }
   internal static void RegisterManagedClassFactoryRelease()
   {
      // Schedules ReleaseManagedClassFactories to run when the process exits.
      _atexit_m((delegate*<void>)&ReleaseManagedClassFactories);
   }
   /// <summary>
   /// A negative HRESULT has the failure bit set and is raised through _com_issue_error. Zero and
   /// positive success codes return normally.
   /// </summary>
   internal static void CheckComResult(int hr)
   {
      if (hr < 0)
         _com_issue_error(hr);
   }
   internal static _variant_t* CopyToVariant(_variant_t* self, _variant_t* varSrc)
   {
      // The destination is initialised to an empty VARIANT first, because VariantCopy clears its
      // destination before copying and must not act on uninitialised memory.
      VariantInit((tagVARIANT*)self);
      int ret = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
      if (ret < 0)
         _com_issue_error(ret);
      return self;
   }
   /// <summary>
   /// Frees the audio buffer held in the first word, if there is one. The word itself is not reset.
   /// </summary>
   internal static void DestroyAudioData(DorraliaCLR.KAudioData* self)
   {
      void* data = *(void**)self;
      if (data != null)
         free(data);
   }
   internal static void DestroyStdBaseHolder(StdBaseHolder* self)
   {
      DestroyStdBase((StdBase*)self);
   }
   internal static void InitStdBaseHolder(StdBaseHolder* self, OzHandle* _Val)
   {
      ConstructStdBase((StdBase*)self, _Val);
   }
   internal static DorraliaCLR.KAudioData* GetAudioData(OzHandle* self)
   {
      return *(DorraliaCLR.KAudioData**)self;
   }
   [SecuritySafeCritical]
   internal static DorraliaCLR.IStitchingCallback GetCallbackTarget(GcHandleHolder* self)
   {
      GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)self));
      return (DorraliaCLR.IStitchingCallback)handle.Target;
   }
   /// <summary>
   /// Reads the callback held by value's GC handle and stores it as the target of self's existing
   /// handle. The two holders keep separate handles that now refer to the same callback object.
   /// </summary>
   internal static GcHandleHolder* AssignCallbackHandle(GcHandleHolder* self, GcHandleHolder* value)
   {
      DorraliaCLR.IStitchingCallback callback = GetCallbackValue(value);
      GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)self));
      handle.Target = callback;
      return self;
   }
   [SecurityCritical]
   [DebuggerStepThrough]
   internal static void FreeCallbackHandle(GcHandleHolder* self)
   {
      GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)self));
      handle.Free();
      *(long*)self = 0;
   }
   [SecuritySafeCritical]
   [DebuggerStepThrough]
   internal static GcHandleHolder* InitCallbackHandle(GcHandleHolder* self)
   {
      IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
      *(void**)self = handle.ToPointer();
      return self;
   }
   internal static void DestroyFunctionHolder(boost.FunctionHolder* self)
   {
      DestroyFunction(self);
   }
   /// <summary>
   /// The manager word is zeroed first, the empty state that IsFunctionEmpty checks, before
   /// AssignFunction copies f into it. Whatever self held before is not released here.
   /// </summary>
   internal static boost.NvFunction* AssignNvFunction(boost.NvFunction* self, boost.NvFunction* f)
   {
      *(long*)self = 0;
      AssignFunction((boost.FunctionHolder*)self, (boost.FunctionHolder*)f);
      return self;
   }
   /// <summary>
   /// Exchanges the single pointer word of the two holders, so each ends up owning the other's
   /// thread data.
   /// </summary>
   internal static void SwapThreadData(boost.ThreadDataHolder* self, boost.ThreadDataHolder* rhs)
   {
      long data = *(long*)self;
      *(long*)self = *(long*)rhs;
      *(long*)rhs = data;
   }
   internal static void ReleaseThreadDataHolder(boost.ThreadDataHolder* self)
   {
      boost.detail.thread_data_base* data = *(boost.detail.thread_data_base**)self;
      if (data != null)
         ReleaseThreadData(data);
   }
   internal static boost.ThreadDataHolder* InitThreadDataHolder(boost.ThreadDataHolder* self)
   {
      *(long*)self = 0;
      return self;
   }
   internal static void DestroyRmContainer(StdRmContainer* self)
   {
      TidyRmContainer(self);
   }
   internal static void DestroyRnContainer(StdRnContainer* self)
   {
      TidyRnContainer(self);
   }
   internal static boost.date_time.PosixTimeWithDst* ConstructPosixTime(boost.date_time.PosixTimeWithDst* self, boost.gregorian.GregorianDate* day, boost.posix_time.time_duration* td, boost.date_time.dst_flags dst)
   {
      ConstructDateTime((boost.date_time.DateTimeWithDst*)self, day, td);
      return self;
   }
   internal static long TicksPerSecond()
   {
      return 1000000L;
   }
   internal static boost.date_time.DateTimeSpecial* InitDateTimeSpecial(boost.date_time.DateTimeSpecial* self, boost.date_time.special_values sv)
   {
      InitTimeTicks((boost.date_time.TimeTicks*)self, sv);
      return self;
   }
   /// <summary>
   /// Encodes special values as 32-bit codes. Not-a-date-time is -2 (0xFFFFFFFE as uint), negative
   /// infinity is 0, positive infinity is -1 (uint.MaxValue), minimum is 1 and maximum is -3. These
   /// match the checks in IsNotANumberValue, IsNegInfinityValue and IsPosInfinityValue. An unlisted
   /// value falls back to not-a-date-time.
   /// </summary>
   internal static boost.date_time.DstFlagValue* InitDstFlagValue(boost.date_time.DstFlagValue* self, boost.date_time.special_values sv)
   {
      switch (sv)
      {
      case boost.date_time.special_values.not_a_date_time:
         *(int*)self = -2;
         return self;
      case boost.date_time.special_values.neg_infin:
         *(int*)self = 0;
         return self;
      case boost.date_time.special_values.pos_infin:
         *(int*)self = -1;
         return self;
      case boost.date_time.special_values.min_date_time:
         *(int*)self = 1;
         return self;
      case boost.date_time.special_values.max_date_time:
         *(int*)self = -3;
         return self;
      default:
         *(int*)self = -2;
         return self;
      }
   }
   internal static boost.CV.MonthStorage* InitMonthStorage(boost.CV.MonthStorage* self, ushort value)
   {
      *(ushort*)self = MonthLowerBound();
      AssignMonth(self, value);
      return self;
   }
   internal static boost.CV.YearStorage* InitYearStorage(boost.CV.YearStorage* self, ushort value)
   {
      *(ushort*)self = YearLowerBound();
      AssignYear(self, value);
      return self;
   }
   internal static boost.CV.DayStorage* InitDayStorage(boost.CV.DayStorage* self, ushort value)
   {
      *(ushort*)self = DayLowerBound();
      AssignDay(self, value);
      return self;
   }
   internal static long GetTicks(boost.date_time.TimeTicks* self)
   {
      return *(long*)self;
   }
   internal static ulong GetSize(AnyImplSize16* self)
   {
      return 16;
   }
   /// <summary>
   /// The any-policy stores a pointer to the value in the holder slot, so getting the value just
   /// dereferences that slot.
   /// </summary>
   internal static void* GetValue(AnyString* self, void** src)
   {
      return *src;
   }
   internal static void* GetConstValue(AnyString* self, void** src)
   {
      return *src;
   }
   /// <summary>
   /// Destroys the string currently in the destination slot, then assigns the source string into
   /// the same storage. No memory is allocated or freed.
   /// </summary>
   internal static void CopyValue(AnyString* self, void** src, void** dest)
   {
      DisposeString((cv.String*)*dest);
      AssignString((cv.String*)*dest, (cv.String*)*src);
   }
   /// <summary>
   /// Allocates a 16-byte block and copy-constructs the source string into it. The constructed flag
   /// is set only after construction succeeds, so if ConstructString throws, the finally block
   /// frees the block and the exception propagates with dest untouched. If allocation returns null,
   /// dest receives null.
   /// </summary>
   internal static void CloneValue(AnyString* self, void** src, void** dest)
   {
      cv.String* copy = (cv.String*)AllocateBlock(16);
      bool constructed = false;
      cv.String* result;
      try
      {
         result = copy != null ? ConstructString(copy, (cv.String*)*src) : null;
         constructed = true;
      }
      finally
      {
         if (!constructed)
            FreeBlock(copy, 16);
      }
      *dest = result;
   }
   /// <summary>
   /// Same as CloneValue, except that src points directly at the string instead of at a slot
   /// holding its pointer.
   /// </summary>
   internal static void ConstructValue(AnyString* self, void* src, void** dest)
   {
      cv.String* copy = (cv.String*)AllocateBlock(16);
      bool constructed = false;
      cv.String* result;
      try
      {
         result = copy != null ? ConstructString(copy, (cv.String*)src) : null;
         constructed = true;
      }
      finally
      {
         if (!constructed)
            FreeBlock(copy, 16);
      }
      *dest = result;
   }
   /// <summary>
   /// Destroys and frees a non-null string, then nulls the slot, so a second call finds null and
   /// does nothing.
   /// </summary>
   internal static void DeleteValue(AnyString* self, void** x)
   {
      cv.String* value = (cv.String*)*x;
      if (value != null)
      {
         DisposeString(value);
         FreeBlock(value, 16);
      }
      *x = null;
   }
   internal static ulong GetSize(AnyImplSize4* self)
   {
      return 4;
   }
   internal static void* GetValue(AnyAlgorithm* self, void** src)
   {
      return *src;
   }
   internal static void* GetConstValue(AnyAlgorithm* self, void** src)
   {
      return *src;
   }
   /// <summary>
   /// Copies the 4-byte enum value into a newly allocated 4-byte block. If allocation fails, dest
   /// gets null and nothing is copied.
   /// </summary>
   internal static void CloneValue(AnyAlgorithm* self, void* src, void** dest)
   {
      cvflann.flann_algorithm_t* copy = (cvflann.flann_algorithm_t*)AllocateBlock(4);
      if (copy != null)
         *(int*)copy = *(int*)src;
      *dest = copy;
   }
   /// <summary>
   /// Frees the 4-byte block, if any, and clears the slot so that repeated deletes are harmless.
   /// </summary>
   internal static void DeleteValue(AnyAlgorithm* self, void** x)
   {
      void* value = *x;
      if (value != null)
         FreeBlock(value, 4);
      *x = null;
   }
   internal static ulong GetSize(AnyIntSize* self)
   {
      return 4;
   }
   internal static void* GetValue(AnyCenters* self, void** src)
   {
      return *src;
   }
   internal static void* GetConstValue(AnyCenters* self, void** src)
   {
      return *src;
   }
   /// <summary>
   /// Copies the 4-byte centres-init value into its own block in the same way as the algorithm
   /// clone, with null written to dest when allocation fails.
   /// </summary>
   internal static void CloneValue(AnyCenters* self, void* src, void** dest)
   {
      cvflann.flann_centers_init_t* copy = (cvflann.flann_centers_init_t*)AllocateBlock(4);
      if (copy != null)
         *(int*)copy = *(int*)src;
      *dest = copy;
   }
   internal static void DeleteValue(AnyCenters* self, void** x)
   {
      void* value = *x;
      if (value != null)
         FreeBlock(value, 4);
      *x = null;
   }
   internal static void DestroyBlendMode(BlendMode* self)
   {
      TidyBlendMode(self);
   }
   internal static void DestroyOwnerPtr(OwnerPtr* self)
   {
      TidyOwnerPtr(self);
   }
   /// <summary>
   /// Releases one 32-byte element through the pointer held in the container's first word. That
   /// word is not reset.
   /// </summary>
   internal static void FreeUiContainer(StdUiContainer* self)
   {
      DeallocateArray(*(void**)self, 1, 32);
   }
   /// <summary>
   /// Always destroys the string. Bit 0 of flags decides whether its 16-byte block is also freed.
   /// The returned pointer is self, which is dangling when that bit is set.
   /// </summary>
   internal static void* DeleteStringScalar(cv.String* self, uint flags)
   {
      DisposeString(self);
      if ((flags & 1u) != 0)
         FreeBlock(self, 16);
      return self;
   }
   internal static DorraliaCLR.KAudioData* GetAudioData(StdUuContainer* self)
   {
      return *(DorraliaCLR.KAudioData**)self;
   }
   [SecuritySafeCritical]
   internal static DorraliaCLR.IStitchingCallback GetCallbackValue(GcHandleHolder* self)
   {
      GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)self));
      return (DorraliaCLR.IStitchingCallback)handle.Target;
   }
   internal static boost.FunctionHolder* AssignFunctionHolder(boost.FunctionHolder* self, boost.FunctionHolder* f)
   {
      *(long*)self = 0;
      AssignFunction(self, f);
      return self;
   }
   /// <summary>
   /// Masks off bit 0, the tag that HasTrivialManager tests, to recover the manager's address.
   /// </summary>
   internal static boost.detail.function.FunctionManager* GetFunctionManager(boost.FunctionHolder* self)
   {
      return (boost.detail.function.FunctionManager*)(*(long*)self & -2L);
   }
   internal static boost.NbNode** GetNodeRoot(StdVzContainer* self)
   {
      return (boost.NbNode**)self;
   }
   internal static StdWaContainer* AsWaContainer(StdVzContainer* self)
   {
      return (StdWaContainer*)self;
   }
   internal static RoHandle** GetRoArray(StdWcContainer* self)
   {
      return (RoHandle**)self;
   }
   internal static StdWdContainer* AsWdContainer(StdWcContainer* self)
   {
      return (StdWdContainer*)self;
   }
   internal static void DestroyRange(StdRnContainer* self, RoHandle* first, RoHandle* last)
   {
   }
   internal static void FreeWfContainer(StdWfContainer* self)
   {
      DeallocateArray(*(void**)self, 1, 64);
   }
   internal static boost.date_time.DateTimeWithDst* InitDateTimeWithDst(boost.date_time.DateTimeWithDst* self, boost.gregorian.GregorianDate* day, boost.posix_time.time_duration* tod, boost.date_time.dst_flags dst)
   {
      ConstructDateTime(self, day, tod);
      return self;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsInfinity(boost.date_time.DateTimeSentinel* self)
   {
      uint value = *(uint*)self;
      return value == 0 || value == uint.MaxValue;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsNotANumber(boost.date_time.DateTimeSentinel* self)
   {
      // -2 is the not-a-date-time code that InitDstFlagValue and SetNotANumber write.
      return *(int*)self == -2;
   }
   internal static uint GetDstValue(boost.date_time.DstFlagValue* self)
   {
      return *(uint*)self;
   }
   internal static boost.date_time.DstFlagValue* SetMinValue(boost.date_time.DstFlagValue* self)
   {
      *(int*)self = 1;
      return self;
   }
   internal static boost.date_time.DstFlagValue* SetMaxValue(boost.date_time.DstFlagValue* self)
   {
      *(int*)self = -3;
      return self;
   }
   internal static boost.date_time.DstFlagValue* SetNotANumber(boost.date_time.DstFlagValue* self)
   {
      *(int*)self = -2;
      return self;
   }
   internal static boost.date_time.DstFlagValue* SetNegInfinity(boost.date_time.DstFlagValue* self)
   {
      *(int*)self = 0;
      return self;
   }
   internal static boost.date_time.DstFlagValue* SetPosInfinity(boost.date_time.DstFlagValue* self)
   {
      *(int*)self = -1;
      return self;
   }
   /// <summary>
   /// Stores the raw code unchecked, so any value, including the special codes, can be placed here.
   /// </summary>
   internal static boost.date_time.DstFlagValue* InitDstFlagValue(boost.date_time.DstFlagValue* self, uint v)
   {
      *(int*)self = (int)v;
      return self;
   }
   internal static ushort MonthLowerBound()
   {
      return 1;
   }
   internal static ushort YearLowerBound()
   {
      return 1400;
   }
   internal static ushort DayLowerBound()
   {
      return 1;
   }
   internal static long TicksPerSecondResolution()
   {
      return 1000000L;
   }
   /// <summary>
   /// Encodes special values as 64-bit ticks next to the limits of long. Negative infinity is
   /// long.MinValue, the minimum is long.MinValue + 1, the maximum is long.MaxValue - 2,
   /// not-a-date-time is long.MaxValue - 1 and positive infinity is long.MaxValue. An unlisted
   /// value becomes not-a-date-time.
   /// </summary>
   internal static boost.date_time.TimeTicks* InitTimeTicks(boost.date_time.TimeTicks* self, boost.date_time.special_values sv)
   {
      switch (sv)
      {
      case boost.date_time.special_values.not_a_date_time:
         *(long*)self = 9223372036854775806L;
         return self;
      case boost.date_time.special_values.neg_infin:
         *(long*)self = long.MinValue;
         return self;
      case boost.date_time.special_values.pos_infin:
         *(long*)self = long.MaxValue;
         return self;
      case boost.date_time.special_values.min_date_time:
         *(long*)self = -9223372036854775807L;
         return self;
      case boost.date_time.special_values.max_date_time:
         *(long*)self = 9223372036854775805L;
         return self;
      default:
         *(long*)self = 9223372036854775806L;
         return self;
      }
   }
   /// <summary>
   /// Stores v without checking it, so a caller passing one of the sentinel values above creates a
   /// special value.
   /// </summary>
   internal static boost.date_time.TimeTicks* InitTimeTicks(boost.date_time.TimeTicks* self, long v)
   {
      *(long*)self = v;
      return self;
   }
   /// <summary>
   /// Ignores self and the tag and returns source unchanged.
   /// </summary>
   internal static CameraParamsAllocator* ForwardSecond(CameraParamsAllocator* self, CameraParamsAllocator* source, NilTag tag)
   {
      return source;
   }
   internal static cv.detail.CameraParams** GetCameraParamsArray(CameraParamsVector* self)
   {
      return (cv.detail.CameraParams**)self;
   }
   internal static CameraParamsAllocator* AsCameraParamsAllocator(CameraParamsVector* self)
   {
      return (CameraParamsAllocator*)self;
   }
   /// <summary>
   /// Copies the first pointer word of the container into the iterator, so the iterator starts at
   /// the element that word points to.
   /// </summary>
   internal static CameraParamsIterator* CopyToCameraParamsIterator(StdMkContainer* self, CameraParamsIterator* target)
   {
      *(long*)target = *(long*)self;
      return target;
   }
   internal static void FreeXdContainer(StdXdContainer* self)
   {
      DeallocateArray(*(void**)self, 1, 32);
   }
   internal static void DestroySyHandle(SyHandle* self)
   {
      ReleaseSyHandle(self);
   }
   internal static ObjectPointerBuffer* ForwardSecond(ObjectPointerBuffer* self, ObjectPointerBuffer* source, NilTag tag)
   {
      return source;
   }
   internal static int** GetIntArray(IntVector* self)
   {
      return (int**)self;
   }
   internal static StdYsContainer* AsYsContainer(IntVector* self)
   {
      return (StdYsContainer*)self;
   }
   internal static ObjectPointerBuffer* AsObjectPointerBuffer(IntVector* self)
   {
      return (ObjectPointerBuffer*)self;
   }
   internal static ObjectPointerBuffer* AsObjectPointerBufferConst(IntVector* self)
   {
      return (ObjectPointerBuffer*)self;
   }
   internal static IntIterator* CopyToIntIterator(StdUaContainer* self, IntIterator* target)
   {
      *(long*)target = *(long*)self;
      return target;
   }
   internal static DatumAllocatorBase* ForwardSecond(DatumAllocatorBase* self, DatumAllocatorBase* source, NilTag tag)
   {
      return source;
   }
   internal static DatumPtr** GetDatumArray(DatumPtrVector* self)
   {
      return (DatumPtr**)self;
   }
   internal static DatumAllocatorBase* AsDatumAllocator(DatumPtrVector* self)
   {
      return (DatumAllocatorBase*)self;
   }
   internal static GvHandle* CopyToGvHandle(OwnerPtr* self, GvHandle* target)
   {
      *(long*)target = *(long*)self;
      return target;
   }
   internal static void DestroyEntryList(StdZbContainer* self)
   {
   }
   internal static void DestroyEntryList(StdZcContainer* self)
   {
   }
   internal static void DestroyEntryList(StdZdContainer* self)
   {
   }
   internal static void DestroyEntryList(StdZeContainer* self)
   {
   }
   internal static OzHandle* GetEntryListEnd(StdZcContainer* self)
   {
      return GetEntryListEndCore((StdZeContainer*)self);
   }
   /// <summary>
   /// Frees _Count entries of 8 bytes each, which is the size of one pointer.
   /// </summary>
   internal static void DeallocateEntries(StdZiContainer* self, OzHandle** _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 8);
   }
   internal static void DeallocateEntries(StdZjContainer* self, OzHandle* _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 16);
   }
   /// <summary>
   /// Allocates room for _Count entries of 16 bytes each. DeallocateEntries on the same container
   /// type frees with the same size and must be given the same count.
   /// </summary>
   internal static OzHandle* AllocateEntries(StdZjContainer* self, ulong _Count)
   {
      return (OzHandle*)AllocateArray(_Count, 16, true);
   }
   internal static StdZjContainer* AsZjContainer(StdUvContainer* self)
   {
      return (StdZjContainer*)self;
   }
   internal static void DestroyUvContainer(StdUvContainer* self)
   {
   }
   /// <summary>
   /// Frees the 16-byte block held in the first word, then zeroes that word so a later tidy or
   /// destroy does not free the block again.
   /// </summary>
   internal static void TidyUvContainer(StdUvContainer* self)
   {
      DeallocateArray(*(void**)self, 1, 16);
      *(long*)self = 0;
   }
   internal static StdWaContainer* AsWaContainer(StdAahContainer* self)
   {
      return (StdWaContainer*)self;
   }
   internal static void DeallocateNodes(StdWaContainer* self, boost.NbNode* _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 16);
   }
   internal static StdAaiContainer* AsAaiContainer(StdVzContainer* self)
   {
      return (StdAaiContainer*)self;
   }
   internal static void DestroyVzContainer(StdVzContainer* self)
   {
   }
   internal static StdWdContainer* AsWdContainer(StdAajContainer* self)
   {
      return (StdWdContainer*)self;
   }
   internal static void DeallocateNodes(StdWdContainer* self, RoHandle* _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 16);
   }
   internal static RoHandle** GetRoArrayConst(StdWcContainer* self)
   {
      return (RoHandle**)self;
   }
   internal static StdAakContainer* AsAakContainer(StdWcContainer* self)
   {
      return (StdAakContainer*)self;
   }
   internal static void DestroyWcContainer(StdWcContainer* self)
   {
   }
   internal static void DestroyRangeUnchecked(StdRnContainer* self, RoHandle* _First, RoHandle* _Last)
   {
   }
   /// <summary>
   /// A fixed element limit that does not depend on the container's contents.
   /// </summary>
   internal static ulong GetMaxSize(StdRnContainer* self)
   {
      return 1152921504606846975UL;
   }
   internal static AalHandle** GetNodeArray(StdWfContainer* self)
   {
      return (AalHandle**)self;
   }
   internal static void FreeNode(StdWfContainer* self, AalHandle* _Pnode)
   {
      DeallocateArray(_Pnode, 1, 64);
   }
   internal static StdAamContainer* CopyToAamContainer(StdRpContainer* self, StdAamContainer* target)
   {
      *(long*)target = *(long*)self;
      return target;
   }
   /// <summary>
   /// Equals 86,400 seconds times TicksPerSecond() (1,000,000), so one tick is one microsecond.
   /// </summary>
   internal static long TicksPerDay()
   {
      return 86400000000L;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsSpecial(boost.date_time.DateTimeSpecial* self)
   {
      return IsSpecialTimeValue((boost.date_time.TimeTicks*)self);
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsNotANumberValue(uint v)
   {
      return v == 4294967294u;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsPosInfinityValue(uint v)
   {
      return v == uint.MaxValue;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsNegInfinityValue(uint v)
   {
      return v == 0;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsInfinityValue(uint v)
   {
      return v == 0 || v == uint.MaxValue;
   }
   internal static ushort MaxMonth()
   {
      return 12;
   }
   internal static ushort MinMonth()
   {
      return 1;
   }
   internal static ushort MaxYear()
   {
      return 10000;
   }
   internal static ushort MinYear()
   {
      return 1400;
   }
   internal static ushort MaxDay()
   {
      return 31;
   }
   internal static ushort MinDay()
   {
      return 1;
   }
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsPosInfinityTicks(long v)
   {
      return v == long.MaxValue;
   }
   internal static boost.date_time.TimeTicks* SetMinValue(boost.date_time.TimeTicks* self)
   {
      *(long*)self = -9223372036854775807L;
      return self;
   }
   internal static boost.date_time.TimeTicks* SetMaxValue(boost.date_time.TimeTicks* self)
   {
      *(long*)self = 9223372036854775805L;
      return self;
   }
   internal static boost.date_time.TimeTicks* SetNotANumber(boost.date_time.TimeTicks* self)
   {
      *(long*)self = 9223372036854775806L;
      return self;
   }
   internal static boost.date_time.TimeTicks* SetNegInfinity(boost.date_time.TimeTicks* self)
   {
      *(long*)self = long.MinValue;
      return self;
   }
   internal static boost.date_time.TimeTicks* SetPosInfinity(boost.date_time.TimeTicks* self)
   {
      *(long*)self = long.MaxValue;
      return self;
   }
   internal static CameraParamsAllocator* AsCameraParamsAllocator(StdAbeContainer* self)
   {
      return (CameraParamsAllocator*)self;
   }
   /// <summary>
   /// The iterator holds only the element pointer, and owner is not stored.
   /// </summary>
   internal static CameraParamsIterator* InitCameraParamsIterator(CameraParamsIterator* self, cv.detail.CameraParams* position, _Container_base0* owner)
   {
      *(cv.detail.CameraParams**)self = position;
      return self;
   }
   internal static AbgAllocator* CopyAllocator(AbgAllocator* self, AbgAllocator* _Al)
   {
      return self;
   }
   /// <summary>
   /// CameraParams elements take 224 bytes each. The count passed here must match the one given to
   /// AllocateCameraParams for this block.
   /// </summary>
   internal static void DeallocateCameraParams(CameraParamsAllocator* self, cv.detail.CameraParams* _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 224);
   }
   internal static cv.detail.CameraParams* AllocateCameraParams(CameraParamsAllocator* self, ulong _Count)
   {
      return (cv.detail.CameraParams*)AllocateArray(_Count, 224, true);
   }
   internal static cv.detail.CameraParams** GetCameraParamsArrayConst(CameraParamsVector* self)
   {
      return (cv.detail.CameraParams**)self;
   }
   internal static StdAbhContainer* AsAbhContainer(CameraParamsVector* self)
   {
      return (StdAbhContainer*)self;
   }
   internal static StdAbhContainer* AsAbhContainerConst(CameraParamsVector* self)
   {
      return (StdAbhContainer*)self;
   }
   internal static CameraParamsAllocator* AsCameraParamsAllocatorConst(CameraParamsVector* self)
   {
      return (CameraParamsAllocator*)self;
   }
   internal static void DestroyCameraParamsVector(CameraParamsVector* self)
   {
   }
   /// <summary>
   /// A fixed element limit for this container that does not depend on its contents.
   /// </summary>
   internal static ulong GetMaxSize(StdMkContainer* self)
   {
      return 82351536043346212UL;
   }
   internal static AboHandle** GetNodeArray(StdXdContainer* self)
   {
      return (AboHandle**)self;
   }
   internal static void FreeNode(StdXdContainer* self, AboHandle* _Pnode)
   {
      DeallocateArray(_Pnode, 1, 32);
   }
   /// <summary>
   /// Frees _Count floats of 4 bytes each.
   /// </summary>
   internal static void DeallocateFloats(IntegerAllocator* self, float* _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 4);
   }
   internal static float** GetFloatArray(FloatVector* self)
   {
      return (float**)self;
   }
   internal static IntegerAllocator* AsIntegerAllocator(FloatVector* self)
   {
      return (IntegerAllocator*)self;
   }
   internal static void DestroyFloatVector(FloatVector* self)
   {
   }
   internal static void DestroyRange(BlendMode* self, float* _First, float* _Last)
   {
   }
   internal static StdYsContainer* AsYsContainer(StdAcrContainer* self)
   {
      return (StdYsContainer*)self;
   }
   internal static ObjectPointerBuffer* AsObjectPointerBuffer(StdAcrContainer* self)
   {
      return (ObjectPointerBuffer*)self;
   }
   internal static ObjectPointerBuffer* AsObjectPointerBufferConst(StdAcrContainer* self)
   {
      return (ObjectPointerBuffer*)self;
   }
   /// <summary>
   /// Stores only the element position, and owner is not kept.
   /// </summary>
   internal static IntIterator* InitIntIterator(IntIterator* self, int* position, _Container_base0* owner)
   {
      *(int**)self = position;
      return self;
   }
   internal static Allocation* CopyAllocator(Allocation* self, Allocation* _Al)
   {
      return self;
   }
   /// <summary>
   /// Frees _Count 4-byte ints, using the same size arithmetic as DeallocateFloats.
   /// </summary>
   internal static void DeallocateInts(ObjectPointerBuffer* self, int* _Ptr, ulong _Count)
   {
      DeallocateArray(_Ptr, _Count, 4);
   }
}
