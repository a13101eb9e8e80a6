/*
 * Builds the game's configurations. The default head maps seven fixed sectors to the seven piece
 * types. The random head shuffles those same seven sectors and assigns the types in a fixed order,
 * so only the placement varies. Frontal is left unmapped by both, and touching it throws in Head.
 * Each call creates new pieces. The head configurations differ only in where the pieces go,
 * because both use the same seven piece types.
 */
using System.Collections.Generic;
using System.Linq;
using Core.Domain;
using Utils;

namespace Infrastructure.Providers
{
    public static class ConfigurationProvider
    {
        public static HeadConfiguration ProvideDefaultHeadConfiguration()
        {
            var dictionary = new Dictionary<BrainSector, HeadPiece>();
            // Dictionary.Add throws on a repeated key; each sector appears once here.
            dictionary.Add(BrainSector.BottomLeft, new HeadPiece(HeadPieceType.LeftMouth));
            dictionary.Add(BrainSector.BottomRight, new HeadPiece(HeadPieceType.RightMouth));
            dictionary.Add(BrainSector.Center, new HeadPiece(HeadPieceType.Nose));
            dictionary.Add(BrainSector.CenterLeft, new HeadPiece(HeadPieceType.Chin));
            dictionary.Add(BrainSector.CenterRight, new HeadPiece(HeadPieceType.ForeHead));
            dictionary.Add(BrainSector.TopRight, new HeadPiece(HeadPieceType.RightEye));
            dictionary.Add(BrainSector.TopLeft, new HeadPiece(HeadPieceType.LeftEye));
            return new InMemoryHeadConfiguration(dictionary);
        }

        public static HeadConfiguration ProvideRandomHeadConfiguration()
        {
            var dictionary = new Dictionary<BrainSector, HeadPiece>();

            var brainSectors = new List<BrainSector>();
            brainSectors.Add(BrainSector.BottomLeft);
            brainSectors.Add(BrainSector.BottomRight);
            brainSectors.Add(BrainSector.Center);
            brainSectors.Add(BrainSector.CenterLeft);
            brainSectors.Add(BrainSector.CenterRight);
            brainSectors.Add(BrainSector.TopRight);
            brainSectors.Add(BrainSector.TopLeft);

            // The shuffle orders by a fresh Guid per element. The list holds each of the seven
            // sectors once, so indices 0 to 6 exist and no key repeats.
            var randomBrainSectors = brainSectors.Shuffle().ToList();

            dictionary.Add(randomBrainSectors[0], new HeadPiece(HeadPieceType.LeftMouth));
            dictionary.Add(randomBrainSectors[1], new HeadPiece(HeadPieceType.RightMouth));
            dictionary.Add(randomBrainSectors[2], new HeadPiece(HeadPieceType.Nose));
            dictionary.Add(randomBrainSectors[3], new HeadPiece(HeadPieceType.Chin));
            dictionary.Add(randomBrainSectors[4], new HeadPiece(HeadPieceType.ForeHead));
            dictionary.Add(randomBrainSectors[5], new HeadPiece(HeadPieceType.RightEye));
            dictionary.Add(randomBrainSectors[6], new HeadPiece(HeadPieceType.LeftEye));

            return new InMemoryHeadConfiguration(dictionary);
        }

        public static BotConfiguration ProvideDefaultBotConfiguration()
        {
            // An interval of 3 makes the bot act every 1 or 2 seconds.
            return new InMemoryBotConfiguration(3);
        }
    }
}
