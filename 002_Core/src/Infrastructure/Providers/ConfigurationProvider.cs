using System.Collections.Generic;
using System.Linq;
using Core.Domain;
using Utils;

namespace Infrastructure.Providers
{
    /// <summary>
    /// Supplies the head layouts and bot settings.
    /// </summary>
    public static class ConfigurationProvider
    {
        /// <summary>
        /// Fixed mapping from sectors to pieces, each piece starting intact.
        /// </summary>
        public static HeadConfiguration ProvideDefaultHeadConfiguration()
        {
            var dictonary = new Dictionary<BrainSector, HeadPiece>();
            dictonary.Add(BrainSector.BottomLeft, new HeadPiece(HeadPieceType.LeftMouth));
            dictonary.Add(BrainSector.BottomRight, new HeadPiece(HeadPieceType.RightMouth));
            dictonary.Add(BrainSector.Center, new HeadPiece(HeadPieceType.Nose));
            dictonary.Add(BrainSector.CenterLeft, new HeadPiece(HeadPieceType.Chin));
            dictonary.Add(BrainSector.CenterRight, new HeadPiece(HeadPieceType.ForeHead));
            dictonary.Add(BrainSector.TopRight, new HeadPiece(HeadPieceType.RightEye));
            dictonary.Add(BrainSector.TopLeft, new HeadPiece(HeadPieceType.LeftEye));
            return new InMemoryHeadConfiguration(dictonary);
        }

        /// <summary>
        /// Same seven pieces, but each one is placed on a random sector.
        /// </summary>
        public static HeadConfiguration ProvideRandomHeadConfiguration()
        {
            var dictonary = new Dictionary<BrainSector, HeadPiece>();

            var brainSectors = new List<BrainSector>();
            brainSectors.Add(BrainSector.BottomLeft);
            brainSectors.Add(BrainSector.BottomRight);
            brainSectors.Add(BrainSector.Center);
            brainSectors.Add(BrainSector.CenterLeft);
            brainSectors.Add(BrainSector.CenterRight);
            brainSectors.Add(BrainSector.TopRight);
            brainSectors.Add(BrainSector.TopLeft);

            // Seven sectors shuffled, so the indices 0 to 6 below are always valid and unique.
            var randomBrainSectors = brainSectors.Shuffle().ToList();

            dictonary.Add(randomBrainSectors[0], new HeadPiece(HeadPieceType.LeftMouth));
            dictonary.Add(randomBrainSectors[1], new HeadPiece(HeadPieceType.RightMouth));
            dictonary.Add(randomBrainSectors[2], new HeadPiece(HeadPieceType.Nose));
            dictonary.Add(randomBrainSectors[3], new HeadPiece(HeadPieceType.Chin));
            dictonary.Add(randomBrainSectors[4], new HeadPiece(HeadPieceType.ForeHead));
            dictonary.Add(randomBrainSectors[5], new HeadPiece(HeadPieceType.RightEye));
            dictonary.Add(randomBrainSectors[6], new HeadPiece(HeadPieceType.LeftEye));

            return new InMemoryHeadConfiguration(dictonary);
        }

        public static BotConfiguration ProvideDefaultBotConfiguration()
        {
            // Gives bot delays of 1 or 2 seconds, since Random.Next excludes its upper bound.
            return new InMemoryBotConfiguration(3);
        }
    }
}
