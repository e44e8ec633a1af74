using System;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Grows and shrinks the element arrays of a content part.
    /// </summary>
    public static class ElementArrayAdder<T>
    {
        /// <summary>
        /// Resizes the array to the given size and puts the element last.
        /// </summary>
        public static void AddToArray(ref T[] array, int size, T element)
        {
            Array.Resize(ref array, size);
            array[size - 1] = element;
        }

        /// <summary>
        /// A copy of the array without the element at the position.
        /// </summary>
        public static T[] RemoveFromArray(T[] array, int position)
        {
            var smaller = new T[array.Length - 1];
            Array.Copy(array, 0, smaller, 0, position);
            Array.Copy(array, position + 1, smaller, position, array.Length - position - 1);
            return smaller;
        }
    }
}
