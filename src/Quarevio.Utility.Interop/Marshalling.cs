using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Quarevio.Utility.Interop
{
    public static class Marshalling
    {
        /// <summary>
        /// Marshals managed array of objects from unmanaged memory
        /// </summary>
        /// <typeparam name="T">Array item type</typeparam>
        /// <param name="unmanagedArray">Unmanaged array</param>
        /// <param name="size">(OPTIONAL) Size of an array known in advance</param>
        /// <returns>Marshaled array</returns>
        public static T[] MarshalStructPtrArray<T>(IntPtr unmanagedArray, uint size)
        {
            // A null pointer means no data and yields an empty array, whatever size says.
            if (unmanagedArray == IntPtr.Zero)
            {
                return new T[0];
            }

            // When the pointer is non-null, size is trusted as the item count; a zero size yields
            // an empty array without any read.
            T[] managedArray = new T[size];
            IntPtr currentStruct = unmanagedArray;
            int structSize = Marshal.SizeOf<T>();

            for (int i = 0; i < size; ++i)
            {
                managedArray[i] = Marshal.PtrToStructure<T>(currentStruct);
                // Structs are taken as laid out back to back, so each step adds the marshalled
                // size of T. For example, with a 12-byte T and three items, the reads are at
                // offsets 0, 12 and 24.
                currentStruct = new IntPtr(currentStruct.ToInt64() + structSize);
            }

            return managedArray;
        }

        /// <summary>
        /// Marshals managed array of objects from unmanaged memory
        /// </summary>
        /// <typeparam name="T">Array item type</typeparam>
        /// <param name="unmanagedArray">Unmanaged array</param>
        /// <returns>Marshaled array</returns>
        public static T[] MarshalStructPtrArray<T>(IntPtr[] unmanagedArray)
        {
            if (unmanagedArray == null)
            {
                return new T[0];
            }

            T[] managedArray = new T[unmanagedArray.Length];

            for (int i = 0; i < unmanagedArray.Length; ++i)
            {
                // Each entry is a separate struct pointer; a zero entry is passed straight to
                // PtrToStructure without a check.
                managedArray[i] = Marshal.PtrToStructure<T>(unmanagedArray[i]);
            }

            return managedArray;
        }

        /// <summary>
        /// Marshals list of objects from unmanaged memory
        /// </summary>
        /// <typeparam name="T">List item type</typeparam>
        /// <param name="unmanagedArray">Unmanaged array</param>
        /// <param name="size">(OPTIONAL) Size of an list known in advance</param>
        /// <returns>Marshaled list</returns>
        public static List<T> MarshalStructPtrArrayToList<T>(IntPtr unmanagedArray, uint size)
        {
            if (unmanagedArray == IntPtr.Zero)
            {
                return new List<T>();
            }

            List<T> managedObjects = new List<T>();
            IntPtr currentStruct = unmanagedArray;
            int structSize = Marshal.SizeOf<T>();

            for (int i = 0; i < size; ++i)
            {
                managedObjects.Add(Marshal.PtrToStructure<T>(currentStruct));
                // Same contiguous layout as the array overload: it advances by the marshalled size
                // of T per item.
                currentStruct = new IntPtr(currentStruct.ToInt64() + structSize);
            }
            return managedObjects;
        }
        /// <summary>
        /// Marshals list of objects from unmanaged memory
        /// </summary>
        /// <typeparam name="T">List item type</typeparam>
        /// <param name="unmanagedArray">Unmanaged array</param>
        /// <returns>Marshaled list</returns>
        public static List<T> MarshalStructPtrArrayToList<T>(IntPtr[] unmanagedArray)
        {
            if (unmanagedArray == null)
            {
                return new List<T>();
            }

            List<T> managedObjects = new List<T>();

            for (int i = 0; i < unmanagedArray.Length; ++i)
            {
                managedObjects.Add(Marshal.PtrToStructure<T>(unmanagedArray[i]));
            }
            return managedObjects;
        }


        /// <summary>
        /// Marshals single object from unmanaged memory
        /// </summary>
        /// <typeparam name="T">Marshaled object type</typeparam>
        /// <param name="structPtr">Object pointer</param>
        /// <returns>marshaled object</returns>
        public static T MarshalStructPtr<T>(IntPtr structPtr)
        {
            // Unlike the array helpers, a single null pointer throws instead of giving a default
            // value.
            if (structPtr == IntPtr.Zero)
            {
                throw new ArgumentException("structPtr argument is null");
            }

            return Marshal.PtrToStructure<T>(structPtr);
        }

        /// <summary>
        /// Marshals managed <see cref="string"/> from array of unmanaged <see cref="IntPtr"/>s to the utf-16 strings C-strings
        /// </summary>
        /// <param name="stringArrayPtr">Pointer to the array of utf-16 encoded C-strings</param>
        /// <param name="size">Number of items in an array</param>
        /// <returns>Enumerable containing marshaled utf-16 strings.</returns>
        public static IEnumerable<string> MarshalStringArrayToEnumerable(IntPtr stringArrayPtr, uint size)
        {
            var marshaledStrings = new List<string>();
            // A null pointer or zero count gives an empty list instead of reading memory.
            if (stringArrayPtr == IntPtr.Zero || size == 0)
            {
                return marshaledStrings;
            }

            IntPtr currentItemPointer = stringArrayPtr;
            for (uint i = 0; i < size; ++i)
            {
                // The array holds pointers to strings, not the characters themselves, so each slot
                // is dereferenced first.
                IntPtr cString = Marshal.ReadIntPtr(currentItemPointer);
                // Reads up to the first two-byte null terminator; a zero entry gives a null string
                // in the list.
                marshaledStrings.Add(Marshal.PtrToStringUni(cString));
                // Increment ptr position by the size of one pointer
                currentItemPointer = IntPtr.Add(currentItemPointer, IntPtr.Size);
            }
            return marshaledStrings;

        }

        /// <summary>
        /// Marshals managed <see cref="string"/> from array of unmanaged <see cref="IntPtr"/>s to the ASCII C-strings
        /// </summary>
        /// <param name="stringArrayPtr">Pointer to the array of ASCII encoded C-strings</param>
        /// <param name="size">Number of items in an array</param>
        /// <returns>Enumerable containing marshaled ASCII strings.</returns>
        public static IEnumerable<string> MarshalAnsiStringArrayToEnumerable(IntPtr stringArrayPtr, uint size)
        {
            var marshaledStrings = new List<string>();
            if (stringArrayPtr == IntPtr.Zero || size == 0)
            {
                return marshaledStrings;
            }

            IntPtr currentItemPointer = stringArrayPtr;
            for (uint i = 0; i < size; ++i)
            {
                IntPtr cString = Marshal.ReadIntPtr(currentItemPointer);
                // Reads single-byte characters up to the first zero byte; a zero entry gives a
                // null string in the list.
                marshaledStrings.Add(Marshal.PtrToStringAnsi(cString));
                // Increment ptr position by the size of one pointer
                currentItemPointer = IntPtr.Add(currentItemPointer, IntPtr.Size);
            }
            return marshaledStrings;

        }


        /// <summary>
        /// Fills a native struct from one managed item; it is passed by ref so that value-type
        /// structs keep the fields set.
        /// </summary>
        public delegate void Convertor<in TManaged, TNative>(TManaged managed, ref TNative nativeStruct);

        /// <summary>
        /// Marshal enumerable of managed objects to an array of unmanaged pointers
        /// </summary>
        /// <typeparam name="TManaged">Managed item type</typeparam>
        /// <typeparam name="TNative">Native type</typeparam>
        /// <param name="data">Enumerable of managed data</param>
        /// <param name="convertor">Function which converts individual item</param>
        /// <returns>Returns tuple of pointer and optional size in case of known size</returns>
        public static (IntPtr pointer, uint size) MarshalEnumerable<TManaged, TNative>(IEnumerable<TManaged> data,
            Convertor<TManaged, TNative> convertor)
            where TNative : new()
        {
            // The data is enumerated twice, once to count it and once to convert it, so it must
            // give the same items each time.
            var length = data.Count();
            if (length == 0)
            {
                // An empty input allocates nothing and returns a null pointer with size zero.
                return (IntPtr.Zero, 0);
            }

            var itemPointers = new IntPtr[length];
            var index = 0;

            foreach (var managed in data)
            {
                var native = new TNative();
                convertor(managed, ref native);
                // Each item gets its own unmanaged block, and the pointer array below is another;
                // this method frees none of them, so all of them belong to the caller.
                itemPointers[index] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TNative)));
                // False here means the freshly allocated block holds no old structure to clean up
                // before writing.
                Marshal.StructureToPtr(native, itemPointers[index], false);
                ++index;
            }

            // This is one contiguous block of pointers, so with 8-byte pointers and 3 items it
            // takes 24 bytes.
            var arrayPtr = Marshal.AllocHGlobal(Marshal.SizeOf<IntPtr>() * length);
            Marshal.Copy(itemPointers, 0, arrayPtr, length);
            
            return (arrayPtr, (uint)length);
        }
    }
}
