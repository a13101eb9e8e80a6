// Replacement for the members of UniRx that the game calls, which NuGet does not serve; the
// reactive work is handed on to System.Reactive.
using System;

namespace UniRx
{
    /// <summary>
    /// A value with no content, for streams that only say something happened.
    /// </summary>
    public struct Unit
    {
        public static readonly Unit Default = new Unit();
    }

    /// <summary>
    /// Sends each value it is given to its subscribers.
    /// </summary>
    public class Subject<T> : IObservable<T>
    {
        private readonly System.Reactive.Subjects.Subject<T> subject = new System.Reactive.Subjects.Subject<T>();

        public void OnNext(T value)
        {
            this.subject.OnNext(value);
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return this.subject.Subscribe(observer);
        }
    }

    /// <summary>
    /// Operators on streams, handed on to System.Reactive.
    /// </summary>
    public static class ObservableExtensions
    {
        public static IObservable<T> Do<T>(this IObservable<T> source, Action<T> onNext)
        {
            return System.Reactive.Linq.Observable.Do(source, onNext);
        }

        public static IDisposable Subscribe<T>(this IObservable<T> source)
        {
            return System.ObservableExtensions.Subscribe(source);
        }
    }
}
