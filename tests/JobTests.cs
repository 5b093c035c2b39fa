/*
 * Exercises Module1 with xUnit by laying native objects out by hand in stack memory, pinned
 * literals or NativeMemory blocks, casting them to the native pointer types, and asserting the
 * words each call leaves behind. SetText and Text write and read a cv.String's (pointer, length)
 * pair. The tests share Module1's static state, incarnation and exitFunctions, so a test that
 * depends on incarnation sets it first.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading;
using AutoUpdate.Scripts;
using boost.date_time;
using cvflann.anyimpl;
using NativeStandard;
using Xunit;
using static Module1;

// One test for each thing the library does, on native memory that the test lays out, with the
// error paths that it rests on.
public unsafe class JobTests
{
   /// <summary>
   /// Points the string at caller-owned bytes without copying or adding a terminator, so the bytes
   /// must stay pinned while the string is in use and must not be freed through it.
   /// </summary>
   private static void SetText(cv.String* s, byte* chars, int length)
   {
      *(byte**)s = chars;
      *(long*)((byte*)s + 8) = length;
   }
   /// <summary>
   /// Reads exactly the stored length from the pointer, so embedded or missing terminators do not
   /// matter.
   /// </summary>
   private static string Text(void* s)
   {
      return new string(*(sbyte**)s, 0, (int)*(long*)((byte*)s + 8));
   }

   [Fact]
   public void FlannValuesAreSeparateCopiesThatDeleteOnce()
   {
      cv.String source, other;
      // UTF-8 literals are pinned for the fixed block; kdtree and kmeans are 6 bytes each,
      // matching the lengths set below.
      fixed (byte* kdtree = "kdtree"u8, kmeans = "kmeans"u8)
      {
         SetText(&source, kdtree, 6);
         SetText(&other, kmeans, 6);
         void* sourceSlot = &source, otherSlot = &other, clone, made;
         // Each slot holds a pointer to a cv.String; the clone must get new character storage
         // rather than share kdtree's bytes.
         CloneValue((AnyString*)null, &sourceSlot, &clone);
         Assert.True(*(byte**)clone != kdtree);
         Assert.Equal("kdtree", Text(clone));
         Assert.True(GetValue((AnyString*)null, &clone) == clone);
         // CopyValue overwrites the existing clone's text with other's, keeping the same slot.
         CopyValue((AnyString*)null, &otherSlot, &clone);
         Assert.Equal("kmeans", Text(clone));
         DeleteValue((AnyString*)null, &clone);
         Assert.True(clone == null);
         // Deleting a slot that is already null must do nothing.
         DeleteValue((AnyString*)null, &clone);
         ConstructValue((AnyString*)null, &source, &made);
         Assert.Equal("kdtree", Text(made));
         DestroyString((cv.String*)made);
         // After DestroyString both words, pointer and length, are zero, as DisposeString leaves
         // them.
         Assert.True(*(long*)made == 0 && *((long*)made + 1) == 0);
         DeleteStringScalar((cv.String*)made, 1);
      }
      int algorithm = 1, centers = 2;
      void* algorithmCopy, centersCopy;
      CloneValue((AnyAlgorithm*)null, &algorithm, &algorithmCopy);
      CloneValue((AnyCenters*)null, &centers, &centersCopy);
      Assert.Equal(1, *(int*)algorithmCopy);
      Assert.Equal(2, *(int*)GetConstValue((AnyCenters*)null, &centersCopy));
      Assert.Equal(GetSize((AnyImplSize4*)null), GetSize((AnyIntSize*)null));
      DeleteValue((AnyAlgorithm*)null, &algorithmCopy);
      DeleteValue((AnyCenters*)null, &centersCopy);
      Assert.True(algorithmCopy == null && centersCopy == null);
   }

   [Fact]
   public void SpecialTimeValuesAndUnknownOnesFallBackToNotADateTime()
   {
      long ticks;
      TimeTicks* t = (TimeTicks*)&ticks;
      // 99 names no special_values member, and the result is the not-a-date-time tick
      // long.MaxValue - 1.
      InitDateTimeSpecial((DateTimeSpecial*)t, (special_values)99);
      Assert.Equal(long.MaxValue - 1, GetTicks(t));
      Assert.True(IsSpecial((DateTimeSpecial*)t));
      // max_date_time is an ordinary limit, so the duration it gives is not special.
      InitTimeDuration((boost.posix_time.time_duration*)t, special_values.max_date_time);
      Assert.False(IsSpecial((DateTimeSpecial*)t));
      Assert.True(IsSpecial((DateTimeSpecial*)SetNegInfinity(t)));
      Assert.False(IsSpecial((DateTimeSpecial*)InitTimeTicks(t, 5L)));
      int flag;
      DstFlagValue* d = (DstFlagValue*)&flag;
      // The 32-bit DstFlagValue is checked through DateTimeSentinel: pos_infin reads as infinity
      // and an unknown value as not-a-number.
      Assert.True(IsInfinity((DateTimeSentinel*)InitDstFlagValue(d, special_values.pos_infin)));
      Assert.True(IsNotANumber((DateTimeSentinel*)InitDstFlagValue(d, (special_values)99)));
      Assert.Equal(1u, GetDstValue(SetMinValue(d)));
      Assert.Equal(86400 * TicksPerSecond(), TicksPerDay());
   }

   [Fact]
   public void CalendarPartsRejectOutOfRangeAndDateTimesCountTicks()
   {
      // One ushort reused for every calendar part; each Init call overwrites it.
      ushort* part = stackalloc ushort[1];
      Assert.Equal(31, GetDayValue(InitGregDay((boost.gregorian.greg_day*)part, 31)));
      Assert.Throws<ArgumentOutOfRangeException>(() => InitDayStorage((boost.CV.DayStorage*)part, 32));
      Assert.Equal(DayLowerBound(), *part);
      Assert.Equal(12, GetMonthValue(InitGregMonth((boost.gregorian.greg_month*)part, 12)));
      Assert.Throws<ArgumentOutOfRangeException>(() => InitMonthStorage((boost.CV.MonthStorage*)part, 13));
      Assert.Equal(2024, GetYearValue(InitGregYear((boost.gregorian.greg_year*)part, 2024)));
      // 1399 is below the year minimum; the message carries the range AssignInRange formats,
      // 1400..10000.
      Assert.Contains("1400..10000", Assert.Throws<ArgumentOutOfRangeException>(() => InitYearStorage((boost.CV.YearStorage*)part, 1399)).Message);

      long result, tod = 5000;
      int day = 3;
      var date = (boost.gregorian.GregorianDate*)&day;
      var duration = (boost.posix_time.time_duration*)&tod;
      InitDateTimeWithDst((DateTimeWithDst*)&result, date, duration, dst_flags.not_dst);
      // Day 3 and 5000 ticks give 3 * TicksPerDay() + 5000.
      Assert.Equal(3 * TicksPerDay() + 5000, result);
      Assert.Equal(3u, GetDayNumber(date));
      // Special day numbers: -1 gives long.MaxValue and -2 gives long.MaxValue - 1, the
      // not-a-date-time ticks.
      day = -1;
      ConstructPosixTime((PosixTimeWithDst*)&result, date, duration, dst_flags.not_dst);
      Assert.Equal(long.MaxValue, result);
      day = -2;
      ConstructPosixTime((PosixTimeWithDst*)&result, date, duration, dst_flags.not_dst);
      Assert.Equal(long.MaxValue - 1, result);
      day = 0;
      // An ordinary day with a long.MaxValue duration also gives not-a-date-time.
      tod = long.MaxValue;
      ConstructPosixTime((PosixTimeWithDst*)&result, date, duration, dst_flags.not_dst);
      Assert.Equal(long.MaxValue - 1, result);
      day = 3;
      // An ordinary day with a long.MinValue duration passes that value through unchanged.
      tod = long.MinValue;
      ConstructPosixTime((PosixTimeWithDst*)&result, date, duration, dst_flags.not_dst);
      Assert.Equal(long.MinValue, result);
   }

   [Fact]
   public void ExtendedTickCountMovesOneWindowAtATime()
   {
      // incarnation is static, so it is set to -1, no window, before the first call syncs.
      incarnation = -1;
      uint before = (uint)Environment.TickCount;
      ulong first = GetExtendedTickCount();
      Assert.InRange(first, before, (uint)Environment.TickCount);
      // A window is the top 4 bits of the 32-bit tick: 2^28 ms each, about 3.1 days.
      uint window = (uint)Environment.TickCount >> 28;
      // One window behind with bit 4 set: for window 5, previous is 4 | 16 = 20, and the next call
      // must report window 21 and store 21 in incarnation.
      int previous = (int)((window - 1) & 0xF | 0x10);
      incarnation = previous;
      Assert.Equal((ulong)(previous + 1), GetExtendedTickCount() >> 28);
      Assert.Equal(previous + 1, incarnation);
      // When incarnation is two windows ahead of the real count, the call returns 0xFFFFFFFF.
      incarnation = (int)((window + 2) & 0xF);
      Assert.Equal(0xFFFFFFFFUL, GetExtendedTickCount());
   }

   [Fact]
   public void HresultsMapAndNegativeOnesThrow()
   {
      int accessDenied = unchecked((int)0x80070005);
      // Win32 error 5 becomes 0x80070000 | 5; error 0 stays 0.
      Assert.Equal(accessDenied, HRESULT_FROM_WIN32(5));
      Assert.Equal(0, HRESULT_FROM_WIN32(0));
      // A positive HRESULT passes; a negative one throws COMException carrying it as ErrorCode.
      CheckComResult(1);
      Assert.Equal(accessDenied, Assert.Throws<COMException>(() => CheckComResult(accessDenied)).ErrorCode);
      int exception;
      InitAtlException((ATL.CAtlException*)&exception, accessDenied);
      Assert.Equal(accessDenied, exception);
      // The raised exception code comes back as ExternalException.ErrorCode.
      Assert.Equal(unchecked((int)0xC0000005), Assert.Throws<ExternalException>(() => RaiseWin32Exception(0xC0000005, 0)).ErrorCode);
   }

   [Fact]
   public void BstrsAndVariantsAreCopied()
   {
      char* bstr, none = null;
      // The 3 bytes include an embedded zero, which the length prefix keeps.
      fixed (byte* bytes = "a\0b"u8)
         bstr = SysAllocStringByteLen((sbyte*)bytes, 3);
      char* copy = CopyBstr((ATL.ComBstr*)&bstr);
      Assert.True(copy != bstr);
      Assert.Equal(3u, SysStringByteLen(copy));
      Assert.Equal("a\0b"u8.ToArray(), new ReadOnlySpan<byte>(copy, 3).ToArray());
      Assert.True(CopyBstr((ATL.ComBstr*)&none) == null);
      Assert.True(IsBstrEmpty((ATL.ComBstr*)&none));
      Assert.False(IsBstrEmpty((ATL.ComBstr*)&bstr));

      // A 24-byte variant with type 8, VT_BSTR, at offset 0 and the BSTR pointer at 8.
      byte* source = stackalloc byte[24], target = stackalloc byte[24];
      *(ushort*)source = 8;
      *(char**)(source + 8) = bstr;
      VariantInit((tagVARIANT*)target);
      Assert.Equal(0, CopyVariant((ATL.CComVariant*)target, (tagVARIANT*)source));
      Assert.Equal(8, *(ushort*)target);
      // The variant copy owns a new BSTR of the same 3 bytes.
      Assert.True(*(char**)(target + 8) != bstr);
      Assert.Equal(3u, SysStringByteLen(*(char**)(target + 8)));
      *(ushort*)source = 9;
      // Type 9 has no bit in PlainVariantTypes, whose 0xFF covers only types 0 to 7, so
      // VariantCopy fails with DISP_E_BADVARTYPE and CopyToVariant throws.
      Assert.Throws<COMException>(() => CopyToVariant((_variant_t*)target, (_variant_t*)source));
   }

   [Fact]
   public void HandlesEventsAndCriticalSections()
   {
      void* handle = CreateWin32Event(null, boost.detail.win32.event_type.manual_reset_event, boost.detail.win32.initial_event_state.event_initially_set);
      var ev = (EventWaitHandle)GCHandle.FromIntPtr((IntPtr)handle).Target;
      // A manual-reset event stays signaled, so two zero-timeout waits both succeed.
      Assert.True(ev.WaitOne(0) && ev.WaitOne(0));
      long managed;
      var manager = (boost.detail.win32.handle_manager*)&managed;
      CloseManagedHandle(InitHandleManager(manager, handle));
      Assert.True(ev.SafeWaitHandle.IsClosed);
      ReleaseManagedHandle(InitHandleManager(manager));
      // CloseManagedHandle must also return when the word is -1.
      managed = -1;
      CloseManagedHandle(manager);

      long owner = 5, other = (long)CreateWin32Event(null, boost.detail.win32.event_type.auto_reset_event, boost.detail.win32.initial_event_state.event_initially_reset);
      var replaced = (EventWaitHandle)GCHandle.FromIntPtr((IntPtr)other).Target;
      // Assignment moves owner's 5 into other, zeroes owner and closes the event other held.
      AssignHandle((ATL.CHandle*)&other, (ATL.CHandle*)&owner);
      Assert.Equal((5L, 0L), (other, owner));
      Assert.True(replaced.SafeWaitHandle.IsClosed);
      AttachHandle((ATL.CHandle*)&owner, (void*)7);
      Assert.True(DetachHandle((ATL.CHandle*)&owner) == (void*)7);
      Assert.Equal(0, owner);
      FreeHeapMemory(NativeMemory.Alloc(8));

      byte* section = stackalloc byte[40];
      // Success is HRESULT 0, and the first word then holds the lock's GCHandle.
      Assert.Equal(0, InitCriticalSection((ATL.CComCriticalSection*)section));
      Assert.NotEqual(0, *(long*)section);
      Assert.Equal(0, TermCriticalSection((ATL.CComCriticalSection*)section));
      // A null section sets last error 87, which comes back as HRESULT_FROM_WIN32(87).
      Assert.Equal(HRESULT_FROM_WIN32(87), InitCriticalSection(null));
   }

   [Fact]
   public void ThreadDataIsCountedAndMutexesAreHeld()
   {
      long holder, other;
      // An 8-byte block whose first int is the reference count, starting at 2.
      var data = (int*)NativeMemory.Alloc(8);
      *data = 2;
      InitThreadDataHolder((boost.ThreadDataHolder*)&holder);
      other = (long)data;
      SwapThreadData((boost.ThreadDataHolder*)&holder, (boost.ThreadDataHolder*)&other);
      Assert.Equal(((long)data, 0L), (holder, other));
      // Count 2 drops to 1, so the data stays allocated.
      ReleaseThreadDataHolder((boost.ThreadDataHolder*)&holder);
      Assert.Equal(1, *data);
      // Releasing the empty holder does nothing; releasing holder again takes the count to 0 and
      // frees the block.
      ReleaseThreadDataHolder((boost.ThreadDataHolder*)&other);
      ReleaseThreadDataHolder((boost.ThreadDataHolder*)&holder);

      int timed = 0, plain = 0;
      // The first try sets the lock bit; the second finds it set and fails.
      Assert.True(TryLockTimedMutex((boost.detail.basic_timed_mutex*)&timed));
      Assert.False(TryLockTimedMutex((boost.detail.basic_timed_mutex*)&timed));
      LockMutex((boost.mutex*)&plain);
      Assert.Equal(int.MinValue, plain);
      int id = 3, copy = 0;
      AssignThreadId((boost.thread.ThreadId*)&copy, (boost.thread.ThreadId*)&id);
      AssignBarrierReseter((boost.thread_detail.default_barrier_reseter*)&copy, (boost.thread_detail.default_barrier_reseter*)&copy);
      Assert.Equal(3, copy);
   }

   /// <summary>
   /// Clone (operation 0) writes the source word plus 100 into the target; any other operation
   /// writes -1, so a test can see which one ran.
   /// </summary>
   private static void Manage(void* source, void* target, int operation)
   {
      *(long*)target = operation == 0 ? *(long*)source + 100 : -1;
   }

   [Fact]
   public void FunctionHoldersCopyTrivialNonTrivialAndEmptySources()
   {
      // The manager word points at a slot holding the function pointer, which CallFunctionManager
      // dereferences before calling.
      void** manager = stackalloc void*[1];
      manager[0] = (delegate*<void*, void*, int, void>)&Manage;
      long* source = stackalloc long[4], target = stackalloc long[4];
      // Bit 0 of this address is clear, so the manager counts as non-trivial and is called to
      // clone.
      source[0] = (long)manager;
      source[1] = 7;
      AssignFunctionHolder((boost.FunctionHolder*)target, (boost.FunctionHolder*)source);
      // Cloning ran: 7 + 100 = 107 in the target buffer, and the manager word was copied.
      Assert.Equal((source[0], 107L), (target[0], target[1]));
      DestroyFunctionHolder((boost.FunctionHolder*)target);
      // Destroy called the manager with operation 2, then cleared the manager word.
      Assert.Equal((0L, -1L), (target[0], target[1]));

      // Bit 0 set marks a trivial manager: the buffer's 7 is copied bit for bit, and the manager
      // read back drops the tag, 0x1001 to 0x1000.
      source[0] = 0x1001;
      AssignNvFunction((boost.NvFunction*)target, (boost.NvFunction*)source);
      Assert.Equal((0x1001L, 7L), (target[0], target[1]));
      Assert.True(HasTrivialManager((boost.function_base*)target));
      Assert.True(GetFunctionManager((boost.FunctionHolder*)target) == (void*)0x1000);
      DestroyFunctionHolder((boost.FunctionHolder*)target);
      Assert.True(IsFunctionEmpty((boost.function_base*)target));

      // A zero manager word is an empty function, and copying it leaves the target empty.
      source[0] = 0;
      AssignFunctionHolder((boost.FunctionHolder*)target, (boost.FunctionHolder*)source);
      Assert.True(IsFunctionEmpty((boost.function_base*)target));
      Assert.True(IsFunctionEmpty(InitFunctionBase((boost.function_base*)source)));
   }

   private class Callback : DorraliaCLR.IStitchingCallback
   {
   }

   [Fact]
   public void CallbackSlotHoldsTheCallersCallback()
   {
      long slot, value;
      InitCallbackHandle((GcHandleHolder*)&slot);
      InitCallbackHandle((GcHandleHolder*)&value);
      Assert.Null(GetCallbackTarget((GcHandleHolder*)&slot));
      var callback = new Callback();
      GCHandle handed = GCHandle.FromIntPtr((IntPtr)value);
      // Hands the callback in as the target of value's handle.
      handed.Target = callback;
      AssignCallbackHandle((GcHandleHolder*)&slot, (GcHandleHolder*)&value);
      // Freeing value zeroes its word and leaves slot's target intact.
      FreeCallbackHandle((GcHandleHolder*)&value);
      Assert.Equal(0, value);
      Assert.Same(callback, GetCallbackTarget((GcHandleHolder*)&slot));
      Assert.Same(callback, GetCallbackValue((GcHandleHolder*)&slot));
      FreeCallbackHandle((GcHandleHolder*)&slot);
   }

   [Fact]
   public void AudioDataIsHeldAndReleased()
   {
      void** audio = stackalloc void*[1];
      // The KAudioData's first word is its 16-byte data buffer; entry points at that KAudioData.
      audio[0] = NativeMemory.Alloc(16);
      void* entry = audio;
      long holder;
      InitStdBaseHolder((StdBaseHolder*)&holder, (OzHandle*)&entry);
      Assert.Equal((long)audio, holder);
      Assert.True(GetAudioData((StdUuContainer*)&entry) == audio);
      // Destroying releases through DestroyAudioData and zeroes the holder.
      DestroyStdBaseHolder((StdBaseHolder*)&holder);
      Assert.Equal(0, holder);
      // With a null buffer word, DestroyAudioData must return without freeing.
      audio[0] = null;
      DestroyAudioData((DorraliaCLR.KAudioData*)audio);
   }

   [Fact]
   public void NativeArraysAndContainers()
   {
      // Touches byte 2 * 224 - 1 = 447, the last of the two-camera block.
      cv.detail.CameraParams* cameras = AllocateCameraParams(null, 2);
      ((byte*)cameras)[2 * 224 - 1] = 1;
      long iterator;
      InitCameraParamsIterator((CameraParamsIterator*)&iterator, cameras, null);
      Assert.Equal((long)cameras, iterator);
      DeallocateCameraParams(null, cameras, 2);
      // One past the container's maximum size throws OutOfMemoryException, like AllocateArray's
      // overflow guard.
      Assert.Throws<OutOfMemoryException>(() => AllocateCameraParams(null, GetMaxSize((StdMkContainer*)null) + 1));
      Assert.Throws<OutOfMemoryException>(() => AllocateEntries(null, GetMaxSize((StdRnContainer*)null) + 1));
      OzHandle* entries = AllocateEntries(null, 3);
      DeallocateEntries(null, entries, 3);

      byte** vector = stackalloc byte*[3];
      // Two 16-byte RoHandle slots: first, last and end span 32 bytes.
      vector[0] = (byte*)AllocateArray(2, 16, true);
      vector[1] = vector[0] + 16;
      vector[2] = vector[0] + 32;
      // Tidying frees (end - first) / 16 = 2 elements and nulls all three words.
      DestroyRnContainer((StdRnContainer*)vector);
      Assert.True(vector[0] == null && vector[1] == null && vector[2] == null);
      // The vector is now empty, so BlendMode's tidy frees nothing.
      DestroyBlendMode((BlendMode*)vector);

      long* list = stackalloc long[2];
      list[0] = (long)entries;
      Assert.True(GetEntryListEnd((StdZcContainer*)list) == entries);
      long owned = (long)NativeMemory.Alloc(4);
      DestroySyHandle((SyHandle*)&owned);
      Assert.Equal(0, owned);
      Assert.True(ForwardSecond(null, (CameraParamsAllocator*)list, default) == list);
      Assert.True(CopyAllocator((Allocation*)list, null) == list);
   }

   [Fact]
   public void OpenCvHeadersAndExceptions()
   {
      int* sizes = stackalloc int[2];
      long matSize;
      Assert.Equal((long)sizes, *(long*)InitMatSize((cv.MatSize*)&matSize, sizes));
      ulong* step = stackalloc ulong[3];
      // step[0] points at step + 1, so element 1 is step[2] = 20.
      step[0] = (ulong)(step + 1);
      step[2] = 20;
      Assert.Equal(20UL, *GetMatStepElement((cv.MatStep*)step, 1));
      Assert.Equal(20UL, *GetConstMatStepElement((cv.MatStep*)step, 1));

      byte* exception = stackalloc byte[104];
      cv.String text;
      fixed (byte* chars = "flann"u8)
         SetText(&text, chars, 5);
      // Fills msg, err, func and file with their own copies of flann.
      foreach (int offset in new[] { 24, 48, 64, 80 })
         ConstructString((cv.String*)(exception + offset), &text);
      DestroyFlannException((cvflann.FLANNException*)exception);
      foreach (int offset in new[] { 24, 48, 64, 80 })
         Assert.True(*(long*)(exception + offset) == 0 && *(long*)(exception + offset + 8) == 0);

      // flags 7, rows 2, the refcount pointer at 32 and data at 40.
      byte* matrix = stackalloc byte[64];
      *(int*)matrix = 7;
      *(int*)(matrix + 4) = 2;
      int* refcount = (int*)NativeMemory.Alloc(4);
      *refcount = 1;
      *(int**)(matrix + 32) = refcount;
      *(void**)(matrix + 40) = NativeMemory.Alloc(8);
      // Count 1 drops to 0, freeing data and count; flags stays 7 while rows and refcount are
      // cleared.
      DestroyGpuMat((cv.cuda.GpuMat*)matrix);
      Assert.Equal((7, 0, 0L), (*(int*)matrix, *(int*)(matrix + 4), *(long*)(matrix + 32)));
      Assert.Equal((0UL, 7UL), (ClampToUnsigned(-5), ClampToUnsigned(7)));
      Assert.True(AlwaysTrue());
   }

   [Fact]
   public void ClassFactoryReleaseIsRegisteredForExit()
   {
      byte factories;
      var self = (ATL.CAtlReleaseManagedClassFactories*)&factories;
      Assert.True(InitReleaseManagedClassFactories(self) == self);
      // Registration puts ReleaseManagedClassFactories into exitFunctions, which run last first at
      // process exit.
      RegisterManagedClassFactoryRelease();
      Assert.Contains((IntPtr)(delegate*<void>)&ReleaseManagedClassFactories, exitFunctions);
   }

   [Fact]
   public void JsonInfoIsFilledFromAReply()
   {
      var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
      var info = JsonSerializer.Deserialize<JsonInfo>("{\"code\":\"200\",\"message\":\"ok\",\"description\":\"fixes\","
         + "\"version_name\":\"1.2\",\"version_code\":\"12\",\"manifests\":[{},{}],\"debug\":\"0\"}", options);
      Assert.Equal(("200", "ok", "fixes", "1.2", "12", "0"), (info.Code, info.Message, info.Description, info.Version_name, info.Version_code, info.Debug));
      Assert.Equal(2, info.Manifests.Count);
      // A reply without manifests leaves Manifests null, not an empty list.
      Assert.Null(JsonSerializer.Deserialize<JsonInfo>("{\"code\":\"200\"}", options).Manifests);
   }
}
