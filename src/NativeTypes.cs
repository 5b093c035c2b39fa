/*
 * Lets Module1 name each native object by its own pointer type while the bytes stay untyped: code
 * casts these pointers to long, int, ushort or byte and reads fixed offsets. The declared Size is
 * what sizeof returns, so it sets the stride of arrays and the element size in vector arithmetic,
 * for example sizeof(RoHandle) = 16 in TidyRnContainer. Types that share a layout are cast into
 * one another freely, so changing one Size without its partners breaks those casts. Enums here
 * carry values only and are stored in plain ints.
 */
using System.Runtime.InteropServices;

// The native types that Module1 reaches only through pointers. Each is an empty struct whose size
// covers the words that the module reads and writes, so that a caller can hold one: one word for a
// one-pointer holder, three for a vector (first, last, end), two for a list (head, size).

namespace boost
{
   /// <summary>
   /// 8 bytes of manager word plus the 24-byte functor buffer (FunctionBufferSize) make 32; bit 0
   /// of the manager word marks a trivial functor that is copied bit for bit.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct FunctionHolder { }
   /// <summary>
   /// NvFunction and function_base use the same 32 bytes as FunctionHolder, so Module1 and the
   /// tests cast one holder's memory among all three types.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct NvFunction { }
   [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct function_base { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NbNode { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ThreadDataHolder { }
   /// <summary>
   /// Bit 31 of the first int is the lock bit: locking an all-zero mutex leaves int.MinValue.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct mutex { }
}
namespace boost.CV
{
   /// <summary>
   /// Each calendar part is one ushort; AssignInRange writes it only when the value lies within the
   /// part's min..max.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct DayStorage { }
   [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct MonthStorage { }
   [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct YearStorage { }
}
namespace boost.date_time
{
   /// <summary>
   /// Declared order gives not_a_date_time 0, neg_infin 1, pos_infin 2, min_date_time 3 and
   /// max_date_time 4; only the first three count as special, min and max are ordinary limits.
   /// </summary>
   internal enum special_values { not_a_date_time, neg_infin, pos_infin, min_date_time, max_date_time }
   internal enum dst_flags { not_dst, is_dst, calculate }
   /// <summary>
   /// A DstFlagValue's 4 bytes are read through this type to ask whether they hold an infinity or
   /// not-a-number.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DateTimeSentinel { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DateTimeSpecial { }
   /// <summary>
   /// One 8-byte tick count, the same word TimeTicks names: ConstructDateTime writes its result
   /// through a TimeTicks pointer to this memory.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DateTimeWithDst { }
   [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DstFlagValue { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PosixTimeWithDst { }
   /// <summary>
   /// A signed 64-bit tick count; long.MinValue, long.MaxValue - 1 and the value IsPosInfinityTicks
   /// accepts are special, and every other count is ordinary.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TimeTicks { }
}
namespace boost.detail
{
   /// <summary>
   /// LockTimedMutex spins until it is the caller that sets bit 31 of the first int.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct basic_timed_mutex { }
   /// <summary>Begins with its reference count (an int).</summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct thread_data_base { }
}
namespace boost.detail.function
{
   /// <summary>Begins with the manager: a function pointer (source buffer, target buffer, operation).</summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FunctionManager { }
}
namespace boost.detail.win32
{
   /// <summary>
   /// auto_reset_event is 0 and manual_reset_event 1, the zero and nonzero manualReset that
   /// CreateEventA tests; initial_event_state works the same way for initialState.
   /// </summary>
   internal enum event_type { auto_reset_event, manual_reset_event }
   internal enum initial_event_state { event_initially_reset, event_initially_set }
   /// <summary>
   /// One word for an event handle; closing it through CloseManagedHandle disposes the event behind
   /// it.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct handle_manager { }
}
namespace boost.gregorian
{
   /// <summary>A 32-bit day number.</summary>
   [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct GregorianDate { }
   /// <summary>
   /// greg_day, greg_month and greg_year each hold one ushort, read back unchanged by the matching
   /// Get...Value.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct greg_day { }
   [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct greg_month { }
   [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct greg_year { }
}
namespace boost.posix_time
{
   /// <summary>
   /// The same 8-byte tick count as TimeTicks; ConstructDateTime reads a duration's ticks through
   /// that type.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct time_duration { }
}
namespace boost.thread
{
   /// <summary>
   /// ThreadId and default_barrier_reseter are one int each, copied by plain assignment.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ThreadId { }
}
namespace boost.thread_detail
{
   [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct default_barrier_reseter { }
}
namespace ATL
{
   /// <summary>
   /// Its only int is the HRESULT given to InitAtlException.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CAtlException { }
   /// <summary>
   /// Has no data; 1 is the least size a struct can have, and every 1-byte type here likewise
   /// carries no state.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CAtlReleaseManagedClassFactories { }
   /// <summary>
   /// Same 40 bytes as _RTL_CRITICAL_SECTION; InitializeCriticalSectionEx keeps a GCHandle to the
   /// lock object in the first word, and DeleteCriticalSection frees it and zeroes the word.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct CComCriticalSection { }
   /// <summary>
   /// Same 24-byte layout as tagVARIANT: the vartype ushort at 0 and the value, such as a BSTR
   /// pointer, at 8.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CComVariant { }
   /// <summary>
   /// One handle word; detaching returns it and leaves 0.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CHandle { }
   /// <summary>
   /// One BSTR pointer; the BSTR's 4-byte byte length sits just before the characters it points to.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ComBstr { }
}
namespace cv
{
   /// <summary>A char pointer and a length.</summary>
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct String { }
   /// <summary>
   /// After the vtable and the std::exception data (24 bytes): msg at 24, code at 40, err at 48,
   /// func at 64, file at 80 and line at 96.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 104)] internal struct Exception { }
   /// <summary>
   /// One word: the pointer to the int array of sizes.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MatSize { }
   /// <summary>
   /// Three words; the first points at the array that indexing reads, so with step[0] = step + 1,
   /// element 1 is step[2].
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MatStep { }
}
namespace cv.cuda
{
   /// <summary>
   /// flags at 0, rows at 4, cols at 8, step at 16, data at 24, refcount at 32, datastart at 40,
   /// dataend at 48 and allocator at 56.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct GpuMat { }
}
namespace cv.detail
{
   /// <summary>
   /// 224 bytes is the stride AllocateCameraParams uses: two cameras take 448 bytes.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 224)] internal struct CameraParams { }
}
namespace cvflann
{
   internal enum flann_algorithm_t { }
   internal enum flann_centers_init_t { }
   /// <summary>
   /// Same 104-byte layout as cv.Exception; destroying one disposes the strings at 24, 48, 64 and
   /// 80.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 104)] internal struct FLANNException { }
}
namespace cvflann.anyimpl
{
   /// <summary>
   /// Each anyimpl type is one slot word holding a pointer to a heap copy of the value; as a
   /// parameter only its type picks the overload, so the tests pass it as null.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AnyString { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AnyAlgorithm { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AnyCenters { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AnyImplSize16 { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AnyImplSize4 { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AnyIntSize { }
}
namespace DorraliaCLR
{
   /// <summary>The stitching callback, handed in by the library's caller.</summary>
   public interface IStitchingCallback
   {
   }
   /// <summary>Its first word is the data buffer, which comes from the malloc family.</summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct KAudioData { }
}
namespace NativeStandard
{
   [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct AalHandle { }
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AbgAllocator { }
   [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct AboHandle { }
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct Allocation { }
   /// <summary>
   /// A vector of floats: TidyBlendMode divides (end - first) by sizeof(float) = 4 to get the
   /// element count.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BlendMode { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CameraParamsAllocator { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CameraParamsIterator { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraParamsVector { }
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct DatumAllocatorBase { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DatumPtr { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DatumPtrVector { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FloatVector { }
   /// <summary>
   /// One word holding a GCHandle as an IntPtr; GCHandle.FromIntPtr turns it back into the handle.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GcHandleHolder { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GvHandle { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntIterator { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IntVector { }
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct IntegerAllocator { }
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct NilTag { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ObjectPointerBuffer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct OwnerPtr { }
   /// <summary>
   /// One word pointing at the entry's KAudioData, which ConstructStdBase reads through
   /// GetAudioData.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct OzHandle { }
   /// <summary>
   /// 16 bytes, the element size of a StdRnContainer: a 32-byte span holds 2.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct RoHandle { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdAahContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdAaiContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdAajContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdAakContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdAamContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdAbeContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdAbhContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdAcrContainer { }
   /// <summary>
   /// One word: the KAudioData pointer, or 0 once DestroyStdBase has run.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdBase { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdBaseHolder { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdMkContainer { }
   /// <summary>
   /// Its elements are 8 bytes each, the size TidyRmContainer passes.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdRmContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdRnContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdRpContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdUaContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdUiContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdUuContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdUvContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdVzContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdWaContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdWcContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdWdContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdWfContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdXdContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StdYsContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdZbContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdZcContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdZdContainer { }
   /// <summary>
   /// A list is (head, size); the head node is also the end that GetEntryListEndCore returns.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StdZeContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdZiContainer { }
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdZjContainer { }
   /// <summary>
   /// One word owning a heap block; 0 means there is nothing to free.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SyHandle { }
   [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Container_base0 { }
}
/// <summary>
/// VariantCopy copies all 24 bytes for plain types and reads the vartype from the first ushort.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct tagVARIANT { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _variant_t { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _RTL_CRITICAL_SECTION { }
