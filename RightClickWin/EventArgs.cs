/*
 * An EventArgs subclass that carries one settable value of any type T, supplied at construction.
 */
using System;

namespace RightClickWin
{
    public class EventArgs<T> : EventArgs
    {
        T m_value;
        public T Value { get { return m_value; } set { m_value = value; } }
        public EventArgs(T value)
        {
            Value = value;
        }
    }
}
