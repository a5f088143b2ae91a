/*
 * Cycles without end through an enum's values in the order Enum.GetValues returns them, wrapping
 * to the first value after the last.
 */
using System;

namespace Quarevio.Core.Enums;

public class EnumIterator<T> where T : Enum
{
    private T[] _values;

    public int Index { get; private set; }

    public EnumIterator() : this(0)
    {
    }

    public EnumIterator(int index)
    {
        _values = (T[])Enum.GetValues(typeof(T));
        Index = index;
        if (_values.Length == 0)
        {
            throw new ArgumentException("Enum is empty");
        }
    }

    public T Next()
    {
        // A negative or past-the-end index resets to 0, so new EnumIterator<T>(99) first yields
        // the first value.
        if (Index >= _values.Length || Index < 0)
        {
            Index = 0;
        }
        return _values[Index++];
    }
}
