/*
 * Tests the random head layout: it must hold seven pieces whose types match the HeadPieceType
 * values.
 */
using System;
using System.Linq;
using Core.Domain;
using Infrastructure.Providers;
using NUnit.Framework;

namespace Test.Unit.ACVSimulator.Infrastructure
{
    /// <summary>
    /// The head layouts the providers give.
    /// </summary>
    public class ConfigurationProviderTest
    {
        [Test]
        public void random_configuration_has_one_piece_of_each_type_on_seven_sectors()
        {
            var headPieces = ConfigurationProvider.ProvideRandomHeadConfiguration().GetHeadPieces();

            Assert.AreEqual(7, headPieces.Count);
            // AreEquivalent ignores order but counts repeats, so one type appearing twice fails
            // even with seven pieces.
            CollectionAssert.AreEquivalent(Enum.GetValues(typeof(HeadPieceType)), headPieces.Values.Select(it => it.GetHeadType()));
        }
    }
}
