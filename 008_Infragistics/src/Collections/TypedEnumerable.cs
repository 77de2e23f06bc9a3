/*
 * Presents a non-generic IEnumerable as IEnumerable<T> by casting each item to T as it is read. A
 * null source, given at construction or through ResetSourceEnumerable, becomes an empty T array,
 * so enumeration yields nothing.
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Collections
{
    public class TypedEnumerable<T>: IEnumerable<T>
    {
        public TypedEnumerable(IEnumerable e)
        {
            _e = e ?? new T[0];
        }

        internal void ResetSourceEnumerable(IEnumerable e)
        {
            _e = e ?? new T[0];
        }


        private IEnumerator<T> GetEnumerator()
        {
            // Each call wraps a new enumerator over the current source, so a reset affects only
            // later enumerations.
            return new Enumerator(_e.GetEnumerator());
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerable _e;

        internal class Enumerator: IEnumerator<T>
        {
            public Enumerator(IEnumerator e)
            {
                _e= e;
            }
            public void Reset()
            {
                _e.Reset();
            }

            public bool MoveNext()
            {
                return _e.MoveNext();
            }

            /// <summary>
            /// An item that is not a T throws InvalidCastException here, when it is read rather
            /// than at construction.
            /// </summary>
            public T Current { get { return (T)_e.Current;} }

            object IEnumerator.Current { get { return Current; } }

            public void Dispose()
            {
            }
            IEnumerator _e;
        }
    }
}
