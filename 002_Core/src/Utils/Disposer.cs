/*
 * Collects disposables and disposes them together. Dispose handles them in the order they were
 * added and skips null entries. It then clears the list, so a second Dispose does nothing. Items
 * added afterwards are held until the next Dispose.
 */
using System;
using System.Collections.Generic;

namespace Utils
{
    public class Disposer : IDisposable
    {
        private List<IDisposable> disposables = new List<IDisposable>();

        public static Disposer Create()
        {
            return new Disposer();
        }

        public Disposer Add(IDisposable disposable)
        {
            disposables.Add(disposable);

            // Returns itself so that several Add calls can be chained.
            return this;
        }

        public void Dispose()
        {
            foreach (IDisposable disposable in disposables)
            {
                disposable?.Dispose();
            }

            disposables.Clear();
        }
    }

    public static class DisposerExtensions
    {
        /// <summary>
        /// Lets a subscription register itself with a disposer in a fluent chain.
        /// </summary>
        public static void AddTo(this IDisposable disposable, Disposer disposer)
        {
            disposer.Add(disposable);
        }
    }
}
