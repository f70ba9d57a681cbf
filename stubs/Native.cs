// Stand-ins for the native C++ runtime and native protection types and functions that Module1.cs
// and std/NativeCppObject.cs name, so that those files compile into RSSPinger as they are.
// Nothing in the program calls them.
using System;
using System.Runtime.InteropServices;

namespace std
{
	internal struct an { }
	internal struct cz { }
	internal struct dy { }
	internal struct lr { }
	internal struct mz { }
	internal struct kv { internal struct kw { } }
	internal struct bidirectional_iterator_tag { }
	internal struct random_access_iterator_tag { }
	internal struct _Unchanged_checked_iterator_base_type_tag { }
	internal struct _Undefined_move_tag { }
	internal struct _Range_checked_iterator_tag { }
	internal struct _Scalar_ptr_iterator_tag { }
}

namespace stdext
{
	internal struct lc { internal struct _List_position { } }
}

namespace ES
{
	internal struct Stream { }
	internal struct MemoryStream { }
	internal struct FileStream { }
}

namespace ES.Protection
{
	internal struct PROTECTACTION { }
	internal struct ProtectActionGroup { }
}

internal unsafe partial class Module1
{
	// C runtime
	internal static void* realloc(void* p, uint size) { return (void*)Marshal.ReAllocHGlobal((IntPtr)p, (IntPtr)size); }
	internal static void free(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
	internal static void memcpy(void* dest, void* src, uint count) { Buffer.MemoryCopy(src, dest, count, count); }
	/// <summary>
	/// Returns 0 on every call, unlike the C runtime's memmove_s, which returns an error code when
	/// count is larger than size. Here Buffer.MemoryCopy throws ArgumentOutOfRangeException in that
	/// case instead.
	/// </summary>
	internal static int memmove_s(void* dest, uint size, void* src, uint count) { Buffer.MemoryCopy(src, dest, size, count); return 0; }
	internal static uint strlen(sbyte* s) { uint n = 0; while (s[n] != 0) n++; return n; }
	internal static uint wcslen(char* s) { uint n = 0; while (s[n] != 0) n++; return n; }

	// Copy and move of native objects
	internal static void acf(std.NativeCppObject* a, std.NativeCppObject* b) { *a = *b; }
	internal static void blp(ES.Protection.PROTECTACTION* p, ES.Protection.PROTECTACTION* v) { *p = *v; }
	internal static void blr(stdext.lc._List_position* p, stdext.lc._List_position* v) { *p = *v; }
	internal static ES.Protection.PROTECTACTION* blv(ES.Protection.PROTECTACTION* first, ES.Protection.PROTECTACTION* last, ES.Protection.PROTECTACTION* dest, std.dy* al) { while (first != last) *dest++ = *first++; return dest; }
	internal static ES.Protection.ProtectActionGroup** blx(ES.Protection.ProtectActionGroup** first, ES.Protection.ProtectActionGroup** last, ES.Protection.ProtectActionGroup** dest, std.lr* al) { while (first != last) *dest++ = *first++; return dest; }
	internal static stdext.lc._List_position* bly(stdext.lc._List_position* first, stdext.lc._List_position* last, stdext.lc._List_position* dest, std.mz* al) { while (first != last) *dest++ = *first++; return dest; }

	// Native strings and streams, and Win32 files: not on this system
	internal static sbyte* bph(std.an* s) { throw new PlatformNotSupportedException(); }
	internal static uint bpi(std.an* s) { throw new PlatformNotSupportedException(); }
	internal static char* bpl(std.cz* s) { throw new PlatformNotSupportedException(); }
	internal static uint bpm(std.cz* s) { throw new PlatformNotSupportedException(); }
	internal static void bmj(ES.Stream* a, byte v) { throw new PlatformNotSupportedException(); }
	internal static void bmj(ES.Stream* a, ushort v) { throw new PlatformNotSupportedException(); }
	internal static void bmj(ES.Stream* a, uint v) { throw new PlatformNotSupportedException(); }
	internal static void bmn(ES.Stream* a, sbyte* s, uint length) { throw new PlatformNotSupportedException(); }
	internal static void bmn(ES.Stream* a, char* s, uint length) { throw new PlatformNotSupportedException(); }
	internal static void bmo(ES.Stream* a, std.an* s) { throw new PlatformNotSupportedException(); }
	internal static void bmo(ES.Stream* a, std.cz* s) { throw new PlatformNotSupportedException(); }
	internal static void* CreateFileA(sbyte* name, uint access, uint share, void* security, uint creation, uint flags, void* template) { throw new PlatformNotSupportedException(); }
	internal static void* CreateFileW(char* name, uint access, uint share, void* security, uint creation, uint flags, void* template) { throw new PlatformNotSupportedException(); }
	internal static int CloseHandle(void* handle) { throw new PlatformNotSupportedException(); }
	internal static uint SetFilePointer(void* handle, int distance, int* distanceHigh, uint method) { throw new PlatformNotSupportedException(); }
	internal static uint GetFileSize(void* handle, uint* sizeHigh) { throw new PlatformNotSupportedException(); }
	internal static int FlushFileBuffers(void* handle) { throw new PlatformNotSupportedException(); }
}
