/*
 * Tests the COM call wrappers and the native marshalling helpers. ComCallHelpers.Wrap must pass
 * results through and rewrap every failure. The marshalling tests build native memory with
 * Marshal, read it back through the helpers, and free it in finally blocks, because each HGlobal
 * block is the test's to release. Null pointers, zero counts and empty inputs are checked for
 * their empty results, and for the one case that throws.
 */
using System.Runtime.InteropServices;
using Quarevio.Utility.Exceptions;
using Quarevio.Utility.Interop;

namespace Quarevio.Tests.Foundation;

public class InteropTests
{
    /// <summary>
    /// Sequential layout makes Marshal place Id and then Size in the declared order. Marshal.SizeOf
    /// of this struct is the stride for the contiguous-block test.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct Item
    {
        public int Id;
        public long Size;
    }

    [Fact]
    public void ComCallHelpers_WrapsEveryFailureAndPassesResults()
    {
        var error = new InvalidOperationException("x");

        // Wrap returns the plain value for both a direct result and a Task result.
        Assert.Equal(3, ComCallHelpers.Wrap(() => 3));
        Assert.Equal(4, ComCallHelpers.Wrap(() => Task.FromResult(4)));
        // Every failure, whether thrown at once or after an await, must come out of the call as
        // COMWrapperException, with the original exception as its InnerException.
        Assert.Same(error, Assert.Throws<COMWrapperException>(() => ComCallHelpers.Wrap(new Action(() => throw error))).InnerException);
        Assert.Same(error, Assert.Throws<COMWrapperException>(() => ComCallHelpers.Wrap(new Func<int>(() => throw error))).InnerException);
        Assert.Same(error, Assert.Throws<COMWrapperException>(() => ComCallHelpers.Wrap(async () => { await Task.Yield(); throw error; })).InnerException);
        Assert.Same(error, Assert.Throws<COMWrapperException>(() => ComCallHelpers.Wrap<int>(async () => { await Task.Yield(); throw error; })).InnerException);
    }

    [Fact]
    public void Marshalling_EnumerableRoundTripsThroughPointerArray()
    {
        // MarshalEnumerable fills one native Item per managed value through the callback. It
        // returns a pointer to an array of element pointers, plus the element count.
        var (pointer, size) = Marshalling.MarshalEnumerable(new[] { 1, 2, 3 }, (int managed, ref Item native) =>
        {
            native.Id = managed;
            native.Size = managed * 100L;
        });
        var pointers = new IntPtr[size];
        // The pointer array is copied into managed memory so that each element can be read and
        // later freed.
        Marshal.Copy(pointer, pointers, 0, (int)size);
        try
        {
            Assert.Equal(new[] { 1, 2, 3 }, Marshalling.MarshalStructPtrArray<Item>(pointers).Select(x => x.Id));
            Assert.Equal(new[] { 100L, 200L, 300L }, Marshalling.MarshalStructPtrArrayToList<Item>(pointers).Select(x => x.Size));
            Assert.Equal(2, Marshalling.MarshalStructPtr<Item>(pointers[1]).Id);
        }
        finally
        {
            // The test frees each element block and then the pointer array itself.
            foreach (var p in pointers)
            {
                Marshal.FreeHGlobal(p);
            }
            Marshal.FreeHGlobal(pointer);
        }
    }

    [Fact]
    public void Marshalling_ReadsContiguousStructs()
    {
        var structSize = Marshal.SizeOf<Item>();
        var block = Marshal.AllocHGlobal(structSize * 3);
        try
        {
            for (var i = 0; i < 3; i++)
            {
                // The three structs are written end to end, each at an offset of i times the
                // struct size.
                Marshal.StructureToPtr(new Item { Id = i + 1, Size = i }, block + i * structSize, false);
            }

            Assert.Equal(new[] { 1, 2, 3 }, Marshalling.MarshalStructPtrArray<Item>(block, 3).Select(x => x.Id));
            // The count limits how many structs are read, so a count of 2 reads only the first two
            // of the three.
            Assert.Equal(new[] { 1, 2 }, Marshalling.MarshalStructPtrArrayToList<Item>(block, 2).Select(x => x.Id));
        }
        finally
        {
            Marshal.FreeHGlobal(block);
        }
    }

    [Fact]
    public void Marshalling_NullInputsGiveEmptyOrThrow()
    {
        // A zero or null pointer gives an empty result whatever the count. An empty input gives
        // (IntPtr.Zero, 0). Only reading a single struct from IntPtr.Zero throws.
        Assert.Empty(Marshalling.MarshalStructPtrArray<Item>(IntPtr.Zero, 5));
        Assert.Empty(Marshalling.MarshalStructPtrArray<Item>(null));
        Assert.Empty(Marshalling.MarshalStructPtrArrayToList<Item>(IntPtr.Zero, 5));
        Assert.Empty(Marshalling.MarshalStructPtrArrayToList<Item>(null));
        Assert.Empty(Marshalling.MarshalStringArrayToEnumerable(IntPtr.Zero, 2));
        Assert.Equal((IntPtr.Zero, 0u), Marshalling.MarshalEnumerable(Array.Empty<int>(), (int m, ref Item n) => { }));
        Assert.Throws<ArgumentException>(() => Marshalling.MarshalStructPtr<Item>(IntPtr.Zero));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Marshalling_ReadsStringPointerArray(bool unicode)
    {
        var strings = new[] { "alpha", "beta", "γ" };
        if (!unicode)
        {
            // Only the Unicode run keeps the Greek letter; the ANSI run uses plain ASCII text
            // instead.
            strings[2] = "gamma";
        }
        // The extra IntPtr.Zero entry checks that a null element reads back as a null string.
        var items = strings.Select(s => unicode ? Marshal.StringToHGlobalUni(s) : Marshal.StringToHGlobalAnsi(s)).Append(IntPtr.Zero).ToArray();
        // The array holds one pointer-sized slot per entry.
        var array = Marshal.AllocHGlobal(IntPtr.Size * items.Length);
        Marshal.Copy(items, 0, array, items.Length);
        try
        {
            var read = unicode
                ? Marshalling.MarshalStringArrayToEnumerable(array, (uint)items.Length)
                : Marshalling.MarshalAnsiStringArrayToEnumerable(array, (uint)items.Length);

            Assert.Equal(strings.Append(null), read);
            // A count of zero gives an empty result even when the array is valid.
            Assert.Empty(unicode ? Marshalling.MarshalStringArrayToEnumerable(array, 0) : Marshalling.MarshalAnsiStringArrayToEnumerable(array, 0));
        }
        finally
        {
            // The trailing IntPtr.Zero entry is passed to FreeHGlobal too, where it does nothing.
            foreach (var p in items)
            {
                Marshal.FreeHGlobal(p);
            }
            Marshal.FreeHGlobal(array);
        }
    }
}
