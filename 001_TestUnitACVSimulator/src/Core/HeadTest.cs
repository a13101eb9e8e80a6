/*
 * Checks that a Head built from an in-memory configuration routes a brain-sector touch to the
 * HeadPiece mapped to that sector. Each test maps the left eye to a sector, builds the head, then
 * touches a sector through it. Touching a piece once breaks it and touching it again fixes it, and
 * a sector with no mapped piece throws.
 */
using NUnit.Framework;
using Infrastructure;
using Core.Domain;
using System.Collections.Generic;

namespace Test.Unit.ACVSimulator.Core
{
    public class HeadTest
    {
        private Head head;
        private HeadPiece leftEye;
        
        /// <summary>
        /// Shared by every test in the fixture, so SetUp empties it; a leftover Frontal entry would
        /// make the next Add throw on the duplicate key.
        /// </summary>
        private Dictionary<BrainSector, HeadPiece> headPieces = new Dictionary<BrainSector, HeadPiece>();

        [SetUp]
        public void SetUp()
        {
	        headPieces.Clear();
        }

        [Test]
        public void touch_head_piece_mapped_to_brain_part() 
        {
            GivenThereIsALeftEyeRelatedWith(BrainSector.Frontal);
            GivenThereIsAHeadBasedOnConfig();
            
            WhenTheBrainIsTouchedIn(BrainSector.Frontal);

            ThenTheLeftEyeIsTouched();
        }

        [Test]
        public void touch_broken_left_eye_fixes_it()
        {
            GivenThereIsALeftEyeRelatedWith(BrainSector.Frontal);
            GivenTheLeftEyeIsBroken();
            GivenThereIsAHeadBasedOnConfig();
            
            WhenTheBrainIsTouchedIn(BrainSector.Frontal);
            
            ThenTheLeftEyeIsFixed();
        }

        [Test]
        public void touch_unmapped_brain_sector_throws()
        {
            GivenThereIsALeftEyeRelatedWith(BrainSector.Frontal);
            GivenThereIsAHeadBasedOnConfig();

            // Assert.Throws matches the exact type, so the head must throw a plain
            // System.Exception, not a subclass, for Center, which has no entry.
            Assert.Throws<System.Exception>(() => WhenTheBrainIsTouchedIn(BrainSector.Center));
        }

        private void GivenThereIsALeftEyeRelatedWith(BrainSector brainSector)
        {
            leftEye = new HeadPiece(HeadPieceType.LeftEye);
            headPieces.Add(brainSector, leftEye);
        }

        private void GivenTheLeftEyeIsBroken()
        {
            // One touch breaks a fresh piece, as the first test shows, so the later touch through
            // the head is the second one and fixes it.
            leftEye.Touch();
        }

        private void GivenThereIsAHeadBasedOnConfig()
        {
            // Runs after the Given steps that add or break pieces, so the head is built with the
            // left eye already mapped.
            var headConfiguration = new InMemoryHeadConfiguration(headPieces);
            head = new Head(headConfiguration);
        }

        private void WhenTheBrainIsTouchedIn(BrainSector brainSector)
        {
            head.TouchBrainSector(brainSector);
        }
        
        private void ThenTheLeftEyeIsTouched()
        {
            Assert.IsTrue(leftEye.IsBroken);
        }

        private void ThenTheLeftEyeIsFixed()
        {
            Assert.IsTrue(!leftEye.IsBroken);
        }
    }
}
