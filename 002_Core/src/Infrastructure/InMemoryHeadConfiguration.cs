/*
 * Hands back the dictionary it was given.
 */
using Core.Domain;
using System.Collections.Generic;

namespace Infrastructure
{
    public class InMemoryHeadConfiguration : HeadConfiguration
    {
        private readonly Dictionary<BrainSector, HeadPiece> headPieces;

        public InMemoryHeadConfiguration(Dictionary<BrainSector, HeadPiece> headPieces)
        {
            this.headPieces = headPieces;
        }

        public Dictionary<BrainSector, HeadPiece> GetHeadPieces()
        {
            // The same instance is returned on each call, so every Head built from this
            // configuration shares the same pieces and their broken state.
            return this.headPieces;
        }
    }
}
