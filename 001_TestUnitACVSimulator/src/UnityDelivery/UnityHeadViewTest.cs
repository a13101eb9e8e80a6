/*
 * Runs the game scene's view through Awake and Start and taps the top-left sector, checking that
 * the left eye toggles, the sound plays and the cooldown runs.
 */
using System.Threading;
using Core.Domain;
using NUnit.Framework;
using UnityHost;

namespace Test.Unit.ACVSimulator.UnityDelivery
{
    /// <summary>
    /// The game scene's view, loaded as the console host loads it.
    /// </summary>
    public class UnityHeadViewTest
    {
        [Test]
        public void tap_toggles_the_mapped_piece_with_sound_and_cooldown()
        {
            var scene = new GameScene();
            scene.View.SendMessage("Awake");
            scene.View.SendMessage("Start");
            var topLeft = scene.Sectors[BrainSector.TopLeft];
            var leftEye = scene.Pieces[HeadPieceType.LeftEye];

            topLeft.button.onClick.Invoke();
            Assert.IsTrue(leftEye.GetBool("Broken"));
            Assert.IsTrue(scene.BrainTouchedSfx.isPlaying);
            Assert.IsTrue(topLeft.animator.GetBool("Cooldown"));
            // Speed is 1 over the cooldown, so a 0.1 s cooldown gives speed 10, and 1/speed
            // recovers 0.1.
            Assert.AreEqual(0.1f, 1f / topLeft.animator.speed, 0.001f);

            // A second tap within the cooldown is dropped.
            scene.BrainTouchedSfx.Stop();
            topLeft.button.onClick.Invoke();
            Assert.IsTrue(leftEye.GetBool("Broken"));
            Assert.IsFalse(scene.BrainTouchedSfx.isPlaying);

            // 150 ms outlasts the 0.1 s cooldown, so this tap is accepted and mends the eye.
            Thread.Sleep(150);
            topLeft.button.onClick.Invoke();
            Assert.IsFalse(leftEye.GetBool("Broken"));
        }
    }
}
