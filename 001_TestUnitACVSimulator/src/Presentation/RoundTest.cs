/*
 * Drives the round that HeadPresenterProvider wires onto a substituted HeadView, pushing frames by
 * hand through a subject and raising the view's events. SetUp records the last list passed to
 * ShowHead, so each test can read the head that was shown most recently.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Core.Domain;
using Infrastructure.Providers;
using NSubstitute;
using NUnit.Framework;
using Presentation;
using UniRx;

namespace Test.Unit.ACVSimulator.Presentation
{
    /// <summary>
    /// A round as the program wires it, on a view whose frames the test drives.
    /// </summary>
    public class RoundTest
    {
        private HeadView view;
        private Subject<UniRx.Unit> frames;
        private List<HeadPiece> shownPieces;

        [SetUp]
        public void SetUp()
        {
            view = Substitute.For<HeadView>();
            frames = new Subject<UniRx.Unit>();
            // Set before HeadPresenterProvider.For runs, so frames pushed on this subject reach
            // whatever the wiring subscribes.
            view.OnEveryUpdate().Returns(frames);
            view.When(it => it.ShowHead(Arg.Any<List<HeadPiece>>())).Do(call => shownPieces = call.Arg<List<HeadPiece>>());
            // Reset for each test; null means no head has been shown yet, which the bot test's
            // loop checks.
            shownPieces = null;
            HeadPresenterProvider.For(view);
        }

        [Test]
        public void start_shows_a_fresh_head_of_seven_intact_pieces()
        {
            view.OnStart += Raise.Event<Action>();

            Assert.AreEqual(7, shownPieces.Count);
            Assert.IsTrue(shownPieces.All(it => !it.IsBroken));
        }

        [Test]
        public void bot_breaks_one_intact_piece_after_one_to_two_seconds()
        {
            var clock = Stopwatch.StartNew();
            // Pushes a frame about every 10 ms until some piece shows broken, capped at 3 s so a
            // missing break fails on the asserts instead of hanging.
            while ((shownPieces == null || shownPieces.All(it => !it.IsBroken)) && clock.Elapsed.TotalSeconds < 3)
            {
                frames.OnNext(UniRx.Unit.Default);
                Thread.Sleep(10);
            }

            // The range of 0.9 to 2.5 s is wider than one to two seconds, leaving room for sleep
            // jitter.
            Assert.That(clock.Elapsed.TotalSeconds, Is.InRange(0.9, 2.5));
            Assert.AreEqual(1, shownPieces.Count(it => it.IsBroken));
        }

        [Test]
        public void each_frame_shows_the_seconds_since_the_head_was_created()
        {
            Thread.Sleep(200);
            frames.OnNext(UniRx.Unit.Default);

            // After 200 ms the single frame must report at least 0.2 but under 1, so points are
            // counted in seconds, not milliseconds.
            view.Received(1).UpdateCurrentPoints(Arg.Is<double>(points => points >= 0.2 && points < 1));
        }

        [Test]
        public void breaking_the_last_piece_ends_the_round_with_the_score()
        {
            // Touching every sector of the default layout once should break every piece, ending
            // the round almost at once, so the score is near zero.
            foreach (var brainSector in ConfigurationProvider.ProvideDefaultHeadConfiguration().GetHeadPieces().Keys)
            {
                view.OnBrainSectorTouched += Raise.Event<Action<BrainSector>>(brainSector);
            }
            view.Received(1).FinishGame(Arg.Is<double>(score => score >= 0 && score < 1));
            // Calls are cleared so the checks below see only what happens after the round ended.
            view.ClearReceivedCalls();

            frames.OnNext(UniRx.Unit.Default);
            view.OnBrainSectorTouched += Raise.Event<Action<BrainSector>>(BrainSector.TopLeft);

            view.DidNotReceiveWithAnyArgs().UpdateCurrentPoints(default);
            view.DidNotReceiveWithAnyArgs().ShowHead(default);
            view.DidNotReceive().BrainTouchedSfx();
        }

        [Test]
        public void leaving_the_scene_stops_bot_and_score()
        {
            view.OnExit += Raise.Event<Action>();
            frames.OnNext(UniRx.Unit.Default);

            view.DidNotReceiveWithAnyArgs().UpdateCurrentPoints(default);
            view.DidNotReceiveWithAnyArgs().ShowHead(default);
        }
    }
}
