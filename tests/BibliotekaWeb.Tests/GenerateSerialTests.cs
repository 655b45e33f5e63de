/*
 * Pins down GenerateSerial.FGenerateSerial with fixed inputs: the exact result for four
 * one-character fields, that punctuation, spaces and the letter O in either case are ignored, and
 * that a field of only a space gives "0".
 */
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class GenerateSerialTests
    {
        [Fact]
        public void SerialTakesEveryTwentyFirstCharacterOfTheFoldedText()
        {
            Assert.Equal("12341-23412-34123-41234", GenerateSerial.FGenerateSerial("1", "2", "3", "4"));
        }

        [Fact]
        public void SymbolsAndLetterODoNotCount()
        {
            Assert.Equal(GenerateSerial.FGenerateSerial("PC1", "BIBLIATEKA", "Vlasnik", "AABBCC"),
                         GenerateSerial.FGenerateSerial("P-C.1", "BIBLIOoATEKA", "Vl asnik", "AA:BB:CC"));
        }

        [Fact]
        public void AnEmptyFieldGivesZero()
        {
            Assert.Equal("0", GenerateSerial.FGenerateSerial("PC1", "BIBLIOTEKA", " ", "AABBCC"));
        }
    }
}
