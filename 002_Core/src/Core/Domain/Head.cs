/*
 * Holds the game state: which piece each brain sector controls and when the head was created.
 * Touching a sector toggles its piece. The head counts as dead once all pieces are broken.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Core.Domain
{
    public class Head
    {
        private readonly Dictionary<BrainSector, HeadPiece> headPieces;
        private readonly DateTime initTime;

        public Head(HeadConfiguration configuration)
        {
            // The configuration's dictionary is stored as is, so pieces are shared with it.
            headPieces = configuration.GetHeadPieces();
            initTime = System.DateTime.Now;
        }
        
        public void TouchBrainSector(BrainSector brainSector)
        {
            // A sector with no piece throws; the default configurations leave Frontal unmapped.
            if (headPieces.ContainsKey(brainSector))
                headPieces[brainSector].Touch();
            else throw new Exception("No Head piece mapped to that brain sector");
        }

        public List<HeadPiece> GetHeadPieces()
        {
            // Returns a new list, but it holds the same piece instances, so toggling them changes
            // this head.
            return headPieces.Values.ToList();
        }

        /// <summary>
        /// Returns the first sector whose piece has the same type. If no piece has that type, it
        /// falls back to BottomLeft.
        /// </summary>
        public BrainSector GetBrainSectorFor(HeadPiece targetHeadPiece)
        {
            foreach (var brainSectorToHeadPiece in headPieces)
            {
                var headPieceType = brainSectorToHeadPiece.Value.GetHeadType();
                if (headPieceType == targetHeadPiece.GetHeadType()) return brainSectorToHeadPiece.Key;
            }

            return BrainSector.BottomLeft;
        }

        /// <summary>
        /// This is true only when no piece is unbroken; an empty map also counts as dead.
        /// </summary>
        public bool IsDead()
        {
            foreach (var headPiece in headPieces.Values)
            {
                if (headPiece.IsBroken == false)
                {
                    return false;
                }
            }

            return true;
        }

        public DateTime GetInitTime()
        {
            return initTime;
        }
    }
}
