/*
 * Reads a list by walking an iterator. Subclasses supply the iterator and a method that reads the
 * item at its current position.
 */
using System.Collections.Generic;

namespace ESubs.Model
{
    public abstract class IteratingDataReader<T> : DataReader<List<T>>
    {
        protected abstract IIterator1 GetIterator();
        protected abstract T ReadDataItem();

        /// <summary>
        /// The method is sealed, so subclasses only supply the two hooks. A null iterator or a
        /// failed MoveFirst gives an empty list, never null. ReadDataItem is called once after each
        /// successful move.
        /// </summary>
        public sealed override List<T> ReadData()
        {
            List<T> retVal = new List<T>();
            IIterator1 iterator = GetIterator();

            if ((iterator != null) && (iterator.MoveFirst()))
            {
                retVal.Add(ReadDataItem());

                while (iterator.MoveNext())
                {
                    retVal.Add(ReadDataItem());
                }
            }

            return retVal;
        }
    }
}
