// Stand-in for COM's OLE automation and the compiler's COM support that Module1 calls: BSTRs,
// VARIANTs, COM errors and the release of managed class factories. COM is not on this machine:
// BSTRs and variants live on the native heap in their Windows layouts, and a COM error is a
// COMException that carries the HRESULT.
using System;
using System.Runtime.InteropServices;

internal unsafe static partial class Module1
{
   private const ushort VT_BSTR = 8;
   // The types whose value is copied bit for bit: VT_EMPTY to VT_DATE, VT_ERROR, VT_BOOL,
   // VT_DECIMAL and VT_I1 to VT_UINT.
   private const uint PlainVariantTypes = 0xFF | 1 << 10 | 1 << 11 | 1 << 14 | 0xFF0000;
   private const int DISP_E_BADVARTYPE = unchecked((int)0x80020008);

   /// <summary>
   /// A BSTR: a 4-byte byte length, then the bytes and a 2-byte null. With a null source the
   /// bytes are left unset.
   /// </summary>
   internal static char* SysAllocStringByteLen(sbyte* source, uint length)
   {
      byte* block = (byte*)NativeMemory.Alloc(length + 6);
      *(uint*)block = length;
      if (source != null)
         Buffer.MemoryCopy(source, block + 4, length, length);
      block[length + 4] = 0;
      block[length + 5] = 0;
      return (char*)(block + 4);
   }
   internal static uint SysStringByteLen(char* bstr)
   {
      return bstr == null ? 0 : *((uint*)bstr - 1);
   }
   internal static void SysFreeString(char* bstr)
   {
      if (bstr != null)
         NativeMemory.Free((uint*)bstr - 1);
   }
   internal static void VariantInit(tagVARIANT* variant)
   {
      *(ushort*)variant = 0;
   }
   /// <summary>
   /// Clears the destination, then copies the source: a BSTR gets its own copy, a plain value is
   /// copied as it is, and any other type fails with DISP_E_BADVARTYPE, leaving it empty.
   /// </summary>
   internal static int VariantCopy(tagVARIANT* destination, tagVARIANT* source)
   {
      if (*(ushort*)destination == VT_BSTR)
         SysFreeString(*(char**)((byte*)destination + 8));
      ushort type = *(ushort*)source;
      *(ushort*)destination = 0;
      if (type == VT_BSTR)
      {
         char* bstr = *(char**)((byte*)source + 8);
         *(char**)((byte*)destination + 8) = bstr == null ? null : SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
      }
      else if (type >= 32 || (PlainVariantTypes & 1u << type) == 0)
         return DISP_E_BADVARTYPE;
      else
         Buffer.MemoryCopy(source, destination, 24, 24);
      *(ushort*)destination = type;
      return 0;
   }
   internal static void _com_issue_error(int hr)
   {
      throw new COMException("COM error 0x" + hr.ToString("X8") + ".", hr);
   }
   /// <summary>
   /// Releases the managed class factories of the module. No COM class factories exist here, so
   /// there is nothing to release.
   /// </summary>
   internal static void ReleaseManagedClassFactories()
   {
   }
}
