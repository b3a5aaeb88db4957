/*
 * Copies arrays of structures between managed memory and unmanaged COM task memory. The IntPtrFrom
 * methods allocate with AllocCoTaskMem, write the elements back to back with a stride of
 * Marshal.SizeOf, and return the pointer, which the caller then owns. The FromIntPtr methods read
 * the same layout, call DestroyStructure on each element and then free the whole block, so the
 * pointer must not be used afterwards. Two-dimensional arrays are stored row by row, so the 2Dim
 * methods pair up only when given the same dimensions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Welrevia.Utility.Helpers
{
    [LicenseProvider(typeof(Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public sealed class MarshalingHelper
    {
        // disable creation of instances of this class
        private MarshalingHelper()
        {
            LicenseManager.Validate(typeof(MarshalingHelper));
        }

        [SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
        public static IntPtr IntPtrFromStructArray<T>(T[] inputArray) where T: new()
        {
            int numElements = inputArray.Length;
            // The block holds numElements elements of one size; element i is written at offset i
            // times that size, so with 12-byte elements element 2 starts at byte 24.
            IntPtr intPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T)) * numElements);
            for (int count = 0; count < numElements; count++)
                Marshal.StructureToPtr(inputArray[count], new IntPtr(intPtr.ToInt64() + count * Marshal.SizeOf(inputArray[count])), false);
            return intPtr;
        }

        [SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
        [SuppressMessage("Microsoft.Performance", "CA1814", Justification = "The array is never jagged, so it makes sense here.")]
        public static IntPtr IntPtrFromStructArray2Dim<T>(T[,] inputArray) where T: new()
        {
            int dimOne =
                inputArray.GetLength(0);
            int dimTwo =
                inputArray.GetLength(1);

            // Layout is row-major: in a 3 by 4 array, element [1,2] is element 1*4+2 = 6, so with
            // 8-byte elements it starts at byte 48.
            IntPtr intPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T)) * dimOne * dimTwo);

            for (int countOne = 0; countOne < dimOne; ++countOne)
            {
                for (int countTwo = 0; countTwo < dimTwo; ++countTwo)
                {
                    Marshal.StructureToPtr(inputArray[countOne, countTwo],
                                           new IntPtr(intPtr.ToInt64() +
                                                      (countOne * dimTwo + countTwo) *
                                                      Marshal.SizeOf(
                                                          inputArray[countOne,
                                                                     countTwo])),
                                           false);
                }

            }
            return intPtr;
        }

        [SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
        public static T[] StructArrayFromIntPtr<T>(IntPtr outArray, int size) where T: new()
        {
            // An empty array is returned without touching outArray, so for size 0 the caller keeps
            // ownership of that pointer.
            T[] outValue = new T[size];
            if (size == 0)
                return outValue;

            IntPtr el = outArray;
            // The stride comes from the default value in slot 0, before anything has been read.
            int elSize = Marshal.SizeOf(outValue[0]);
            for (int count = 0; count < size; count++)
            {
                IntPtr elementPtr = new IntPtr(count * elSize + el.ToInt64());
                outValue[count] =
                    (T)Marshal.PtrToStructure(elementPtr,
                    typeof(T));
                // Called after the copy so that unmanaged memory referenced by the element's
                // fields is released once its contents are in the managed value.
                Marshal.DestroyStructure(elementPtr, typeof(T));
            }
            // Frees the whole block, which must have come from AllocCoTaskMem, as the IntPtrFrom
            // methods produce.
            Marshal.FreeCoTaskMem(outArray);
            return outValue;
        }

        [SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
        [SuppressMessage("Microsoft.Performance", "CA1814", Justification = "The array is never jagged, so it makes sense here.")]
        public static T[,] StructArray2DimFromIntPtr<T>(IntPtr outArray, int sizeOuter, int sizeInner) where T: new()
        {
            T[,] outValue = new T[sizeOuter,sizeInner];
            IntPtr el = outArray;
            // The pointer simply advances element by element, so the outer index is the row and
            // the data is read row-major, matching IntPtrFromStructArray2Dim. Unlike the
            // one-dimensional version there is no early return; with a zero dimension the loops do
            // nothing and the block is still freed.
            for (int countOuter = 0; countOuter < sizeOuter; ++countOuter)
            {
                for (int countInner = 0; countInner < sizeInner; ++countInner)
                {
                    int elSize;

                    outValue[countOuter, countInner] =
                        (T)Marshal.PtrToStructure(el,
                        typeof(T));
                    Marshal.DestroyStructure(el, typeof(T));
                    elSize = Marshal.SizeOf(outValue[countOuter, countInner]);

                    el = (IntPtr)(el.ToInt64() + elSize);
                }
            }
            Marshal.FreeCoTaskMem(outArray);
            return outValue;
        }
    }
}
