/*
 * Source of the sector-to-piece map that a new Head starts with.
 */
using System.Collections.Generic;

namespace Core.Domain
{
    public interface HeadConfiguration
    {
        Dictionary<BrainSector, HeadPiece> GetHeadPieces();
    }
}
