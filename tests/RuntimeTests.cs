/*
 * Tests Module1's native-style helpers from managed code through raw pointers. The helpers covered
 * are ANSI/wide text conversion, a growable wide buffer, path copying, dates and their validity
 * status, file status, and the module's start-up, lock and exit-callback machinery. Each
 * conversion or date object starts as a zeroed struct, is filled by a Module1 create or set call
 * and is read back through a get call; conversion objects are then destroyed. Tests that tear the
 * module down start it again at their end and rerun the load checks, because the other tests
 * expect a started module.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

// Module1's start-up and teardown change shared state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Module1's text conversion, dates, file status and its start-up and teardown, with the module
// already started by its module initializer as it is when a program loads it.
public unsafe class RuntimeTests
{
    /// <summary>
    /// Log that the exit callbacks append to, so a test can see the order Module1 runs them in;
    /// each test that uses it clears it first.
    /// </summary>
    private static readonly List<string> ExitCalls = new List<string>();

    private static void ExitFirst() => ExitCalls.Add("first");

    private static void ExitMiddle() => ExitCalls.Add("middle");

    private static void ExitLast() => ExitCalls.Add("last");

    /// <summary>
    /// Adds the terminator the native side needs to treat the bytes as a C string, encoded with the
    /// default code page to match the ANSI side.
    /// </summary>
    private static byte[] Ansi(string text) => Encoding.Default.GetBytes(text + "\0");

    [Fact]
    public void AnsiToWideAndBackRoundTripsShortAndLongText()
    {
        // Ten characters fit inside both conversion objects and 300 fit in neither, so both the
        // inline path and the heap path are exercised in each direction.
        foreach (var text in new[] { "short text", new string('x', 300) })
        {
            var wide = new ATL.CA2WEX();
            fixed (byte* psz = Ansi(text))
            {
                Module1.AnsiToWideCreate(&wide, (sbyte*)psz);
            }

            // A result 4 bytes into the struct means the text stayed in the object's own buffer,
            // which holds up to 127 characters: "short text" stays inline, 300 characters go to
            // the heap.
            Assert.Equal(text.Length <= 127, Module1.AnsiToWideGet(&wide) == (char*)((byte*)&wide + 4));
            Assert.Equal(text, new string(Module1.AnsiToWideGet(&wide)));

            var ansi = new ATL.CW2AEX();
            Module1.WideToAnsiCreate(&ansi, Module1.AnsiToWideGet(&wide));
            // The narrow object's inline buffer is smaller: text under 32 characters stays inside
            // it, longer text takes a separate allocation.
            Assert.Equal(text.Length < 32, Module1.WideToAnsiGet(&ansi) == (sbyte*)((byte*)&ansi + 4));
            Assert.Equal(text, new string(Module1.WideToAnsiGet(&ansi)));
            // The wide object is destroyed last because its text was the source of the narrow
            // conversion.
            Module1.WideToAnsiDestroy(&ansi);
            Module1.AnsiToWideDestroy(&wide);
        }

        // A null source yields a null result, not an empty string, in both directions.
        var none = new ATL.CA2WEX();
        Module1.AnsiToWideCreate(&none, null);
        Assert.True(Module1.AnsiToWideGet(&none) == null);
        var noneAnsi = new ATL.CW2AEX();
        Module1.WideToAnsiCreate(&noneAnsi, null);
        Assert.True(Module1.WideToAnsiGet(&noneAnsi) == null);
    }

    [Fact]
    public void AllocateWideBufferUsesTheHeapOnlyWhileTheLengthExceedsTheFixedBuffer()
    {
        var fixedBuffer = stackalloc char[128];
        var buffer = fixedBuffer;
        // A length equal to the fixed buffer's size still uses the fixed buffer; only a larger
        // length moves to the heap.
        Module1.AllocateWideBuffer(&buffer, 128, fixedBuffer, 128);
        Assert.True(buffer == fixedBuffer);
        Module1.AllocateWideBuffer(&buffer, 200, fixedBuffer, 128);
        Assert.True(buffer != fixedBuffer);
        buffer[199] = 'z';
        // Growing from 200 to 400 keeps the existing contents, so the 'z' at index 199 survives.
        Module1.AllocateWideBuffer(&buffer, 400, fixedBuffer, 128);
        Assert.True(buffer != fixedBuffer && buffer[199] == 'z');
        // Asking for a length that fits again hands back the fixed buffer itself.
        Module1.AllocateWideBuffer(&buffer, 10, fixedBuffer, 128);
        Assert.True(buffer == fixedBuffer);

        // E_INVALIDARG surfaces as the OLE exception.
        var bufferAddress = &buffer;
        // Each of a null out-pointer, a negative length and a null fixed buffer fails the same
        // way.
        Assert.Equal(-2147024809, Assert.Throws<COMException>(() => Module1.AllocateWideBuffer(null, 10, fixedBuffer, 128)).ErrorCode);
        Assert.Equal(-2147024809, Assert.Throws<COMException>(() => Module1.AllocateWideBuffer(bufferAddress, -1, fixedBuffer, 128)).ErrorCode);
        Assert.Equal(-2147024809, Assert.Throws<COMException>(() => Module1.AllocateWideBuffer(bufferAddress, 10, null, 128)).ErrorCode);
    }

    [Fact]
    public void CopyPathRefusesASourceLongerThanMaxPath()
    {
        var destination = new PathBuffer();
        // The destination's first bytes are read as a C string to see what was copied.
        var path = (sbyte*)&destination;
        fixed (byte* source = Ansi("/tmp/bars.txt"))
        {
            Assert.Equal(0, Module1.CopyPath(&destination, (sbyte*)source));
        }

        Assert.Equal("/tmp/bars.txt", new string(path));
        fixed (byte* source = Ansi(new string('p', 300)))
        {
            // The 300-character source is refused with a nonzero code, and the destination is left
            // empty rather than holding part of the path.
            Assert.Equal(34, Module1.CopyPath(&destination, (sbyte*)source));
        }

        Assert.Equal(0, path[0]);
    }

    [Fact]
    public void StringEqualsComparesTheCStringText()
    {
        fixed (char* text = "abc", same = "abc", other = "abd")
        {
            // The CStringT points at pinned literal text, so it is only used inside the fixed
            // block.
            var cstring = new ATL.CStringT { text = text };
            Assert.True(Module1.StringEquals(&cstring, same));
            Assert.False(Module1.StringEquals(&cstring, other));
        }
    }

    [Fact]
    public void DateTimeFromFieldsAndBackToASystemTime()
    {
        var date = new ATL.COleDateTime();
        Module1.DateTimeCreate(&date, 2024, 2, 29, 13, 45, 30);
        Assert.Equal(ATL.COleDateTime.DateTimeStatus.valid, Module1.DateTimeGetStatus(&date));
        // Compared with the .NET OLE Automation date value to 9 decimal places, since the time of
        // day is a fraction of a day; 29 February 2024 is a leap day and so valid.
        Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 30).ToOADate(), Module1.DateTimeGetValue(&date), 9);

        var time = new _SYSTEMTIME();
        Assert.True(Module1.DateTimeGetAsSystemTime(&date, &time));
        Assert.Equal(new[] { 2024, 2, 29, 13, 45, 30 }, new int[] { time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond });

        // Setting only the date returns zero and drops the time part, so the value equals midnight
        // exactly.
        Assert.Equal(0, Module1.DateTimeSetDate(&date, 2023, 3, 31));
        Assert.Equal(new DateTime(2023, 3, 31).ToOADate(), Module1.DateTimeGetValue(&date));
    }

    [Fact]
    public void InvalidDatesAreMarkedAndNotConverted()
    {
        var date = new ATL.COleDateTime();
        // There is no 31 February, so the call returns 1, the status becomes invalid, the value
        // reads 0.0 and conversion to a system time refuses.
        Assert.Equal(1, Module1.DateTimeSetDate(&date, 2023, 2, 31));
        Assert.Equal(ATL.COleDateTime.DateTimeStatus.invalid, Module1.DateTimeGetStatus(&date));
        Assert.Equal(0.0, Module1.DateTimeGetValue(&date));
        var time = new _SYSTEMTIME();
        Assert.False(Module1.DateTimeGetAsSystemTime(&date, &time));

        // Each row puts exactly one field out of range while the others stay valid.
        foreach (var fields in new[] { new[] { 99, 1, 1, 0, 0, 0 }, new[] { 2023, 13, 1, 0, 0, 0 }, new[] { 2023, 1, 1, 24, 0, 0 }, new[] { 2023, 1, 1, 0, 60, 0 }, new[] { 2023, 1, 1, 0, 0, 60 } })
        {
            Module1.DateTimeCreate(&date, fields[0], fields[1], fields[2], fields[3], fields[4], fields[5]);
            Assert.Equal(ATL.COleDateTime.DateTimeStatus.invalid, Module1.DateTimeGetStatus(&date));
        }
    }

    [Fact]
    public void DateTimeNowIsTheCurrentLocalTime()
    {
        var date = new ATL.COleDateTime();
        Module1.DateTimeNow(&date);
        Assert.Equal(ATL.COleDateTime.DateTimeStatus.valid, Module1.DateTimeGetStatus(&date));
        // The window allows for a slow run between the two clock reads.
        Assert.InRange((DateTime.Now - DateTime.FromOADate(Module1.DateTimeGetValue(&date))).TotalSeconds, -1.0, 5.0);
    }

    [Fact]
    public void GetFileStatusGivesSizeAndTypeOrMinusOneForAMissingPath()
    {
        var file = System.IO.Path.GetTempFileName();
        // A known size of 1234 zero bytes lets the returned st_size be checked exactly.
        System.IO.File.WriteAllBytes(file, new byte[1234]);
        var status = new stat();
        fixed (byte* path = Ansi(file))
        {
            Assert.Equal(0, Module1.GetFileStatus((sbyte*)path, &status));
        }

        Assert.Equal(1234, status.st_size);
        // Masking with 0xF000 keeps the POSIX file-type bits, and 0x8000 marks a regular file.
        Assert.Equal(0x8000, status.st_mode & 0xF000);
        Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - status.st_mtime, -5L, 60L);
        System.IO.File.Delete(file);
        fixed (byte* path = Ansi(file))
        {
            // Once the file is deleted, the same path gives -1.
            Assert.Equal(-1, Module1.GetFileStatus((sbyte*)path, &status));
        }
    }

    [Fact]
    public void PostDllMainRecordsTheDllAndItsInstance()
    {
        var post = new PostDllMain();
        Module1.PostDllMainCreate(&post);
        Assert.Equal(1, post.isModuleDll);
        Assert.True(post.instance == Module1.AfxGetInstanceHandleHelper());
        Module1.PostDllMainDestroy(&post);
    }

    [Fact]
    public void ModuleIsInitializedAndCountedOnLoad()
    {
        Assert.Equal(1, Module1.initialized);
        Assert.Equal(1, Module1.appDomainCount);
        Assert.True(Module1.perProcessInitialized);
        Assert.True(Module1.IsLockInitialized());
        // Loading leaves two references on the lock; TheLockIsReferenceCounted returns the count
        // to this value.
        Assert.Equal(2, Module1.lockCount);
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.perProcessState);
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.perAppDomainState);
    }

    [Fact]
    public void AtExitFunctionsRunNewestFirstAndTheTableGrows()
    {
        ExitCalls.Clear();
        // Registration returns 0 on success.
        Assert.Equal(0, Module1._atexit_m(&ExitFirst));
        for (var i = 0; i < 40; i++)
        {
            Assert.Equal(0, Module1._atexit_m(&ExitMiddle));
        }

        Assert.Equal(0, Module1._atexit_m(&ExitLast));
        // 42 registrations leave the table with a capacity of 64.
        Assert.Equal(64u, Module1.__exit_list_size);

        // The callbacks run newest first, so "last" comes first and "first" ends at index 41.
        Module1._exit_callback();
        Assert.Equal(42, ExitCalls.Count);
        Assert.Equal("last", ExitCalls[0]);
        Assert.Equal("first", ExitCalls[41]);
        // After the callbacks have run, a new registration is refused with -1 until the
        // per-process part is set up again.
        Assert.Equal(-1, Module1._atexit_m(&ExitFirst));

        // Sets the per-process part up again, as the module's start-up does.
        Module1.perProcessInitialized = false;
        Module1.InitializePerProcess();
        ModuleIsInitializedAndCountedOnLoad();
    }

    [Fact]
    public void DomainUnloadRunsTheExitWorkOnlyOnce()
    {
        ExitCalls.Clear();
        Module1._atexit_m(&ExitLast);
        Module1.DomainUnload(null, EventArgs.Empty);
        // The second unload does nothing, so "last" is logged only once.
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Equal(new[] { "last" }, ExitCalls);
        Assert.Equal(0, Module1.appDomainCount);
        Assert.False(Module1.perProcessInitialized);
        Assert.False(Module1.IsLockInitialized());

        // Starts the module again, as loading it does.
        Module1.ResetUninitialized();
        Module1.ModuleConstructor();
        ModuleIsInitializedAndCountedOnLoad();
    }

    [Fact]
    public void TheLockIsReferenceCounted()
    {
        // The count of references at the start, two after load.
        var count = Module1.lockCount;
        Module1.InitializeLock();
        Assert.Equal(count + 1, Module1.lockCount);
        // Releases count + 1 times, once for each reference including the one just taken, checking
        // before each release that the lock still exists.
        for (var i = 0; i <= count; i++)
        {
            Assert.True(Module1.IsLockInitialized());
            Module1.ReleaseLock();
        }

        Assert.False(Module1.IsLockInitialized());
        // Entering fails once every reference has been released.
        Assert.False(Module1.EnterLock());
        // Takes the original number of references again so later tests see the lock as a load
        // leaves it.
        for (var i = 0; i < count; i++)
        {
            Module1.InitializeLock();
        }

        Assert.True(Module1.EnterLock());
        Assert.True(Module1.ExitLock());
        Assert.Equal(count, Module1.lockCount);
    }
}
