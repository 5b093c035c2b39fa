// Stand-in for OpenCV's CUDA matrix release. No GPU is on this machine: a matrix's data lies on the
// native heap, and releasing a header drops its reference to that data and empties it.
using System;
using System.Threading;

internal unsafe static partial class Module1
{
   /// <summary>
   /// The last reference frees the data and its count. rows, cols, step, data, refcount,
   /// datastart and dataend are cleared; flags and allocator stay (see cv.cuda.GpuMat).
   /// </summary>
   internal static void ReleaseGpuMatrix(cv.cuda.GpuMat* self)
   {
      byte* header = (byte*)self;
      int* refcount = *(int**)(header + 32);
      if (refcount != null && Interlocked.Decrement(ref *refcount) == 0)
      {
         free(*(void**)(header + 40));
         free(refcount);
      }
      new Span<byte>(header + 4, 52).Clear();
   }
}
