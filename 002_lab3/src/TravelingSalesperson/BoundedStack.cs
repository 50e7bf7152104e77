using System;
using System.Linq;

namespace ZaldeTec.Cis300.TravelingSalesperson
{
    /// <summary>
    /// A stack of bounded size that overwrites the oldest element when more elements are pushed than it can hold.
    /// </summary>
    /// <typeparam name="T">The type that will be contained in the stack.</typeparam>
    public class BoundedStack<T>
    {
        // An array that can contain the elements.
        private T[] _elements = new T[5];

        // The number of elements in the stack.
        private int _count = 0;

        // The index where the next element will be inserted.
        private int _next = 0;


        /// <summary>
        /// Gets the number of elements currently stored in the stack.
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
        }

        /// <summary>
        /// Pushes an element onto the top of the stack.
        /// </summary>
        /// <param name="x">The element to be pushed.</param>
        public void Push(T x)
        {
            _elements[_next] = x;
            _next = (_next + 1) % _elements.Length;
            if (_count < _elements.Length)
            {
                _count++;
            }
        }


        /// <summary>
        /// Peeks the element at the top of the stack.
        /// </summary>
        /// <returns>The element at the top of the stack.</returns>
        public T Peek()
        {
            if (_count != 0)
            {
                return _elements[(_next - 1 + _elements.Length) % _elements.Length];
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Removes and returns the element at the top of the stack.
        /// </summary>
        /// <returns>The element at the top of the stack.</returns>
        public T Pop()
        {
            T result = Peek();
            _next = (_next - 1 + _elements.Length) % _elements.Length;
            _elements[_next] = default(T);
            _count--;
            return result;
        }
        /// <summary>
        /// Changes the length of the bounded stack.
        /// </summary>
        /// <param name="length">The new length of the stack.</param>
        public void Resize(int length)
        {
            T[] newElements = new T[length];
            _count = Math.Min(length, _count);
            int stop = (_next - _count + _elements.Length) % _elements.Length;
            for (int i = 0; i < _count; i++)
            {
                newElements[i] = _elements[(stop + i) % _elements.Length];
            }
            _elements = newElements;
            _next = _count % _elements.Length;
        }
    }
}
