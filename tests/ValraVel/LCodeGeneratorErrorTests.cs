/*
 * Tests the failure paths of LCodeGenerator's link encoding and decoding. EncodeCompleteLink
 * builds a link that decodes successfully, and the decode test then damages it. The encode test
 * checks that Init with null in place of the Guid and later arguments makes EncodeLink fail and
 * leave an empty link.
 */
using System;
using NUnit.Framework;
using ValraVel.Cripto;

namespace Tests.ValraVel
{
    [TestFixture]
    public class LCodeGeneratorErrorTests
    {
        private static string EncodeCompleteLink()
        {
            LCodeGenerator generator = new LCodeGenerator();
            generator.Init(true, "http://srs.testhost.example/", true, 7, "login", Guid.NewGuid(), 2, 1, true, 9.5, 3, "secret", false);
            string stLink, stParameters;
            Assert.IsTrue(generator.EncodeLink(null, null, out stLink, out stParameters));
            return stLink;
        }

        [Test]
        public void DecodeFailsWithoutBracketsOrOnDamagedText()
        {
            // A link with no encoded bracket section cannot be decoded.
            Assert.IsFalse(new LCodeGenerator().DecodeLink("http://srs.testhost.example/plain.keygen"));

            string stLink = EncodeCompleteLink();
            Assert.IsTrue(new LCodeGenerator().DecodeLink(stLink));
            // Damage the cipher text in the middle of the encrypted part.
            int iMiddle = stLink.IndexOf("%5b", StringComparison.OrdinalIgnoreCase) + 40;
            // "%5b" is the URL-encoded '[' and the probe sits 40 characters after it; the
            // replacement always differs from the current character, so the text really changes.
            char chNew = stLink[iMiddle] == 'A' ? 'B' : 'A';
            string stDamaged = stLink.Substring(0, iMiddle) + chNew + stLink.Substring(iMiddle + 1);
            // Decoding must notice the altered cipher text and return false.
            Assert.IsFalse(new LCodeGenerator().DecodeLink(stDamaged));
        }

        [Test]
        public void EncodeFailsWithoutProject()
        {
            LCodeGenerator generator = new LCodeGenerator();
            generator.Init(true, "http://srs.testhost.example", true, 7, "login", null, 2, 1, null, null, null, null, null);
            string stLink, stParameters;
            Assert.IsFalse(generator.EncodeLink(null, null, out stLink, out stParameters));
            // On failure the out link is empty, not null.
            Assert.AreEqual(string.Empty, stLink);
        }
    }
}
