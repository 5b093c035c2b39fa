using System;
using System.Runtime.InteropServices;
using System.Threading;
using NativeStandard;

internal unsafe static partial class Module1
{
   /// <summary>
   /// The tick window that GetExtendedTickCount last synced with. -1 means no window yet.
   /// </summary>
   internal static int incarnation = -1;

   /// <summary>
   /// One block of count * size bytes. A count whose byte size does not fit in 64 bits is
   /// rejected, as an allocator does. The native heap's own alignment serves every element, so
   /// tryAlignedAllocation asks for nothing more.
   /// </summary>
   internal static void* AllocateArray(ulong count, ulong size, bool tryAlignedAllocation)
   {
      if (count > ulong.MaxValue / size)
         throw new OutOfMemoryException("The array is too large: " + count + " elements of " + size + " bytes.");
      return AllocateBlock(count * size);
   }
   internal static void DeallocateArray(void* p, ulong count, ulong size)
   {
      FreeBlock(p, count * size);
   }
   /// <summary>
   /// Frees the text's buffer and leaves the string empty: a null pointer and a zero length.
   /// </summary>
   internal static void DisposeString(cv.String* self)
   {
      sbyte** text = (sbyte**)self;
      if (*text != null)
         FreeBlock(*text, *(ulong*)(text + 1) + 1);
      *text = null;
      *(ulong*)(text + 1) = 0;
   }
   /// <summary>
   /// The copy constructor: self gets its own null-terminated copy of src's text.
   /// </summary>
   internal static cv.String* ConstructString(cv.String* self, cv.String* src)
   {
      sbyte* text = *(sbyte**)src;
      ulong length = *(ulong*)((sbyte**)src + 1);
      sbyte* copy = null;
      if (text != null)
      {
         copy = (sbyte*)AllocateBlock(length + 1);
         Buffer.MemoryCopy(text, copy, length, length);
         copy[length] = 0;
      }
      *(sbyte**)self = copy;
      *(ulong*)((sbyte**)self + 1) = length;
      return self;
   }
   /// <summary>
   /// The assignment, after the old value of self has been disposed: self becomes a copy of src.
   /// </summary>
   internal static cv.String* AssignString(cv.String* self, cv.String* src)
   {
      return ConstructString(self, src);
   }
   internal static void AssignDay(boost.CV.DayStorage* self, ushort value)
   {
      AssignInRange((ushort*)self, value, MinDay(), MaxDay(), "Day of month");
   }
   internal static void AssignMonth(boost.CV.MonthStorage* self, ushort value)
   {
      AssignInRange((ushort*)self, value, MinMonth(), MaxMonth(), "Month number");
   }
   internal static void AssignYear(boost.CV.YearStorage* self, ushort value)
   {
      AssignInRange((ushort*)self, value, MinYear(), MaxYear(), "Year");
   }
   /// <summary>
   /// A value outside min..max throws and leaves the stored value as it was.
   /// </summary>
   private static void AssignInRange(ushort* self, ushort value, ushort min, ushort max, string name)
   {
      if (value < min || value > max)
         throw new ArgumentOutOfRangeException(nameof(value), value, name + " is out of range " + min + ".." + max);
      *self = value;
   }
   /// <summary>
   /// ticks = day number * TicksPerDay() + the duration's ticks. A special day (the 32-bit
   /// infinity and not-a-number encodings) or a special duration gives the matching special value:
   /// not-a-date-time when either is one, or when the two are opposite infinities.
   /// </summary>
   internal static void ConstructDateTime(boost.date_time.DateTimeWithDst* self, boost.gregorian.GregorianDate* day, boost.posix_time.time_duration* td)
   {
      boost.date_time.TimeTicks* result = (boost.date_time.TimeTicks*)self;
      uint days = GetDayNumber(day);
      long ticks = GetTicks((boost.date_time.TimeTicks*)td);
      bool dayIsSpecial = IsInfinityValue(days) || IsNotANumberValue(days);
      if (!dayIsSpecial && !IsSpecialTimeValue((boost.date_time.TimeTicks*)td))
         InitTimeTicks(result, days * TicksPerDay() + ticks);
      else if (IsNotANumberValue(days) || ticks == long.MaxValue - 1
         || (IsPosInfinityTicks(ticks) && IsNegInfinityValue(days)) || (ticks == long.MinValue && IsPosInfinityValue(days)))
         InitTimeTicks(result, boost.date_time.special_values.not_a_date_time);
      else if (!dayIsSpecial)
         InitTimeTicks(result, ticks);
      else
         InitTimeTicks(result, IsPosInfinityValue(days) ? boost.date_time.special_values.pos_infin : boost.date_time.special_values.neg_infin);
   }
   /// <summary>
   /// True for neg_infin, pos_infin and not_a_date_time. min and max_date_time are ordinary limits.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool IsSpecialTimeValue(boost.date_time.TimeTicks* self)
   {
      long ticks = *(long*)self;
      return ticks == long.MinValue || ticks == long.MaxValue - 1 || IsPosInfinityTicks(ticks);
   }
   /// <summary>
   /// Atomically sets the bit and returns whether it was already set.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static bool BitTestAndSet(int* flags, int bit)
   {
      int mask = 1 << bit;
      return (Interlocked.Or(ref *flags, mask) & mask) != 0;
   }
   /// <summary>
   /// Waits until this thread is the one that sets bit 31.
   /// </summary>
   internal static void LockTimedMutex(boost.detail.basic_timed_mutex* self)
   {
      SpinWait wait = default;
      while (BitTestAndSet((int*)self, 31))
         wait.SpinOnce();
   }
   /// <summary>
   /// The data begins with its reference count. The last reference frees the data.
   /// </summary>
   internal static void ReleaseThreadData(boost.detail.thread_data_base* data)
   {
      if (Interlocked.Decrement(ref *(int*)data) == 0)
         FreeBlock(data, (ulong)sizeof(boost.detail.thread_data_base));
   }
   /// <summary>
   /// A holder is its manager word (bit 0 tags a trivial manager) and the functor's buffer. An
   /// empty f leaves self empty, a trivial functor is copied bit for bit, and any other is cloned
   /// by f's manager.
   /// </summary>
   internal static void AssignFunction(boost.FunctionHolder* self, boost.FunctionHolder* f)
   {
      if (HasTrivialManager((boost.function_base*)f))
         Buffer.MemoryCopy((long*)f + 1, (long*)self + 1, FunctionBufferSize, FunctionBufferSize);
      else if (!IsFunctionEmpty((boost.function_base*)f))
         CallFunctionManager(f, (long*)f + 1, (long*)self + 1, CloneFunctorTag);
      *(long*)self = *(long*)f;
   }
   /// <summary>
   /// A non-trivial manager destroys the functor first. The holder is left empty.
   /// </summary>
   internal static void DestroyFunction(boost.FunctionHolder* self)
   {
      if (!IsFunctionEmpty((boost.function_base*)self) && !HasTrivialManager((boost.function_base*)self))
         CallFunctionManager(self, (long*)self + 1, (long*)self + 1, DestroyFunctorTag);
      *(long*)self = 0;
   }
   private const int FunctionBufferSize = 24;
   private const int CloneFunctorTag = 0;
   private const int DestroyFunctorTag = 2;
   private static void CallFunctionManager(boost.FunctionHolder* holder, void* source, void* target, int operation)
   {
      (*(delegate*<void*, void*, int, void>*)GetFunctionManager(holder))(source, target, operation);
   }
   /// <summary>
   /// The holder keeps the audio data that the entry carries.
   /// </summary>
   internal static void ConstructStdBase(StdBase* self, OzHandle* entry)
   {
      *(DorraliaCLR.KAudioData**)self = GetAudioData(entry);
   }
   /// <summary>
   /// Releases the audio data through DestroyAudioData and empties the holder.
   /// </summary>
   internal static void DestroyStdBase(StdBase* self)
   {
      DorraliaCLR.KAudioData* data = *(DorraliaCLR.KAudioData**)self;
      if (data != null)
         DestroyAudioData(data);
      *(long*)self = 0;
   }
   // Each vector is (first, last, end). Its elements need no destruction (DestroyRange does
   // nothing), so tidying frees the storage and sets all three to null; an empty vector frees
   // nothing.
   internal static void TidyRmContainer(StdRmContainer* self)
   {
      TidyVector((byte**)self, 8);
   }
   internal static void TidyRnContainer(StdRnContainer* self)
   {
      TidyVector((byte**)self, (ulong)sizeof(RoHandle));
   }
   internal static void TidyBlendMode(BlendMode* self)
   {
      TidyVector((byte**)self, sizeof(float));
   }
   internal static void TidyOwnerPtr(OwnerPtr* self)
   {
      TidyVector((byte**)self, 8);
   }
   private static void TidyVector(byte** self, ulong size)
   {
      if (self[0] == null)
         return;
      DeallocateArray(self[0], (ulong)(self[2] - self[0]) / size, size);
      self[0] = self[1] = self[2] = null;
   }
   /// <summary>
   /// The list's end is its head node.
   /// </summary>
   internal static OzHandle* GetEntryListEndCore(StdZeContainer* self)
   {
      return *(OzHandle**)self;
   }
   /// <summary>
   /// Frees the block that the holder owns, if any, and clears the holder.
   /// </summary>
   internal static void ReleaseSyHandle(SyHandle* self)
   {
      void* block = *(void**)self;
      if (block != null)
         FreeBlock(block);
      *(long*)self = 0;
   }
   /// <summary>
   /// Disposes the exception's texts: msg, err, func and file (see cv.Exception for the layout).
   /// </summary>
   internal static void ReleaseCvException(cv.Exception* self)
   {
      DisposeString((cv.String*)((byte*)self + 24));
      DisposeString((cv.String*)((byte*)self + 48));
      DisposeString((cv.String*)((byte*)self + 64));
      DisposeString((cv.String*)((byte*)self + 80));
   }
}
