// Stand-in for the C and C++ runtime libraries (msvcrt.dll, msvcp90.dll) that Module1 calls: math,
// one unmanaged heap, strcpy_s, _stat64i32, _time64 and pointer encoding, with the runtime's
// structs that Module1 names. Managed code doing the same work, so the module runs without them.

internal struct tm
{
}

// Only the fields the _stat64i32 stand-in fills; GetFileStatus passes a stat as one of these.
internal struct _stat64i32
{
    public ushort st_mode;
    public int st_size;
    public long st_mtime;
}

internal struct stat
{
    public ushort st_mode;
    public int st_size;
    public long st_mtime;
}

namespace std
{
    internal struct basic_string
    {
    }
}

// A MAX_PATH (260) byte path buffer: CopyPath writes up to that much into it.
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 260)]
internal struct PathBuffer
{
}

internal partial class Module1
{
    private static readonly nint pointerCookie = new System.Random().Next(1, int.MaxValue);

    public static partial double sqrt(double p0) => System.Math.Sqrt(p0);

    public static partial double fabs(double p0) => System.Math.Abs(p0);

    public static partial double log(double p0) => System.Math.Log(p0);

    public static unsafe partial void* calloc(uint p0, uint p1)
    {
        var size = p0 * p1;
        var block = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal((int)size);
        for (var i = 0u; i < size; i++)
        {
            block[i] = 0;
        }

        return block;
    }

    public static unsafe partial void* _recalloc(void* p0, uint p1, uint p2)
    {
        return System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)p0, (System.IntPtr)(p1 * p2)).ToPointer();
    }

    public static unsafe partial void free(void* p0)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p0);
    }

    public static unsafe partial void delete(void* p0)
    {
        free(p0);
    }

    // 22 is EINVAL and 34 is ERANGE, as the C runtime returns them.
    public static unsafe partial int strcpy_s(sbyte* p0, uint p1, sbyte* p2)
    {
        if (p0 == null || p2 == null)
        {
            return 22;
        }

        var length = lstrlenA(p2);
        if (length >= p1)
        {
            p0[0] = 0;
            return 34;
        }

        for (var i = 0; i <= length; i++)
        {
            p0[i] = p2[i];
        }

        return 0;
    }

    // st_mode carries the C runtime's type bits (0x8000 file, 0x4000 directory) and permission bits
    // (0x100 read, 0x80 write, 0x40 execute).
    public static unsafe partial int _stat64i32(sbyte* p0, _stat64i32* p1)
    {
        var path = new string(p0);
        var file = new System.IO.FileInfo(path);
        System.IO.FileSystemInfo info = file.Exists ? file : new System.IO.DirectoryInfo(path);
        if (!info.Exists)
        {
            return -1;
        }

        var readOnly = (info.Attributes & System.IO.FileAttributes.ReadOnly) != 0;
        p1->st_mode = (ushort)((file.Exists ? 0x8000 : 0x4000 | 0x40) | 0x100 | (readOnly ? 0 : 0x80));
        p1->st_size = file.Exists ? (int)file.Length : 0;
        p1->st_mtime = new System.DateTimeOffset(info.LastWriteTimeUtc).ToUnixTimeSeconds();
        return 0;
    }

    public static unsafe partial long _time64(long* p0)
    {
        var now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (p0 != null)
        {
            *p0 = now;
        }

        return now;
    }

    public static unsafe partial void* _encode_pointer(void* p0) => (void*)((nint)p0 ^ pointerCookie);

    public static unsafe partial void* _decode_pointer(void* p0) => (void*)((nint)p0 ^ pointerCookie);
}
