// Stand-in for the Win32 functions (kernel32.dll, user32.dll, oleaut32.dll) that Module1 calls:
// string lengths, code-page conversion with its last error, OLE date to system time, and the
// message box, which Windows Forms shows. It also holds the Win32 structs that Module1 names.

internal struct HINSTANCE__
{
}

internal struct HWND__
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _SYSTEMTIME
{
    public ushort wYear;
    public ushort wMonth;
    public ushort wDayOfWeek;
    public ushort wDay;
    public ushort wHour;
    public ushort wMinute;
    public ushort wSecond;
    public ushort wMilliseconds;
}

internal partial class Module1
{
    // 122 is ERROR_INSUFFICIENT_BUFFER.
    private const uint ErrorInsufficientBuffer = 122;

    [System.ThreadStatic]
    private static uint lastError;

    public static unsafe partial int lstrlenA(sbyte* p0)
    {
        var length = 0;
        while (p0 != null && p0[length] != 0)
        {
            length++;
        }

        return length;
    }

    public static unsafe partial int lstrlenW(char* p0)
    {
        var length = 0;
        while (p0 != null && p0[length] != 0)
        {
            length++;
        }

        return length;
    }

    public static partial uint GetLastError() => lastError;

    // Code pages 0 (CP_ACP) and 3 (CP_THREAD_ACP) are the system's default encoding.
    private static System.Text.Encoding CodePageEncoding(uint codePage)
    {
        return codePage == 0u || codePage == 3u ? System.Text.Encoding.Default : System.Text.Encoding.GetEncoding((int)codePage);
    }

    public static unsafe partial int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5)
    {
        var encoding = CodePageEncoding(p0);
        var needed = encoding.GetCharCount((byte*)p2, p3);
        if (p5 == 0)
        {
            return needed;
        }

        if (needed > p5)
        {
            lastError = ErrorInsufficientBuffer;
            return 0;
        }

        return encoding.GetChars((byte*)p2, p3, p4, p5);
    }

    public static unsafe partial int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7)
    {
        var encoding = CodePageEncoding(p0);
        var needed = encoding.GetByteCount(p2, p3);
        if (p5 == 0)
        {
            return needed;
        }

        if (needed > p5)
        {
            lastError = ErrorInsufficientBuffer;
            return 0;
        }

        return encoding.GetBytes(p2, p3, (byte*)p4, p5);
    }

    public static unsafe partial int VariantTimeToSystemTime(double p0, _SYSTEMTIME* p1)
    {
        System.DateTime time;
        try
        {
            time = System.DateTime.FromOADate(p0);
        }
        catch (System.ArgumentException)
        {
            return 0;
        }

        p1->wYear = (ushort)time.Year;
        p1->wMonth = (ushort)time.Month;
        p1->wDayOfWeek = (ushort)time.DayOfWeek;
        p1->wDay = (ushort)time.Day;
        p1->wHour = (ushort)time.Hour;
        p1->wMinute = (ushort)time.Minute;
        p1->wSecond = (ushort)time.Second;
        p1->wMilliseconds = (ushort)time.Millisecond;
        return 1;
    }

    // The type's low 4 bits are the buttons and the next 4 the icon; Windows Forms' enums and the
    // returned button ids share Win32's values.
    public static unsafe partial int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3)
    {
        return (int)System.Windows.Forms.MessageBox.Show(new string(p1), new string(p2), (System.Windows.Forms.MessageBoxButtons)(p3 & 0xF), (System.Windows.Forms.MessageBoxIcon)(p3 & 0xF0));
    }
}
