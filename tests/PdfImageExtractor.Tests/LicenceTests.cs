/*
 * Checks the edit distance on known pairs and that the licence check throws when no licence is
 * present.
 */
using System;
using FlagImaging;
using Xunit;

namespace PdfImageExtractor.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void LevenshteinCountsInsertionsDeletionsAndReplacements()
        {
            Levenshtein levenshtein = new Levenshtein();
            // kitten to sitting: replace k and e, insert g; flaw to lawn: delete f, insert n.
            Assert.Equal(3, levenshtein.iLD("kitten", "sitting"));
            Assert.Equal(2, levenshtein.iLD("flaw", "lawn"));
            Assert.Equal(3, levenshtein.iLD("", "abc"));
            Assert.Equal(0, levenshtein.iLD("abc", "abc"));
        }

        [Fact]
        public void TheLicenceCheckRefusesWithoutALicence()
        {
            Assert.ThrowsAny<Exception>(() => LicenseChecker.ValidateLicense());
        }
    }
}
