// Replacement for the members of Functional.Maybe that the game calls, which NuGet does not serve.
using System;

namespace Functional.Maybe
{
    /// <summary>
    /// A value that may be missing.
    /// </summary>
    public struct Maybe<T>
    {
        public static readonly Maybe<T> Nothing = new Maybe<T>();
        private readonly bool hasValue;
        private readonly T value;

        public Maybe(T value)
        {
            this.hasValue = true;
            this.value = value;
        }

        /// <summary>
        /// Throws when there is nothing.
        /// </summary>
        public T Value
        {
            get
            {
                if (!this.hasValue) throw new InvalidOperationException("Maybe has no value");
                return this.value;
            }
        }

        public TResult SelectOrElse<TResult>(Func<T, TResult> selector, Func<TResult> orElse)
        {
            return this.hasValue ? selector(this.value) : orElse();
        }
    }

    /// <summary>
    /// Wraps plain values.
    /// </summary>
    public static class MaybeExtensions
    {
        /// <summary>
        /// Null becomes Nothing.
        /// </summary>
        public static Maybe<T> ToMaybe<T>(this T value)
        {
            return value == null ? Maybe<T>.Nothing : new Maybe<T>(value);
        }
    }
}
