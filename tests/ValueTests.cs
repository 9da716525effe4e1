/*
 * Checks the small value helpers: splitting seconds into parts, encrypting and decrypting a round
 * trip, writing values into byte arrays and working with bit masks.
 */
using System;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class ValueTests
	{
		[Fact]
		public void SecCalcSplitsSeconds()
		{
			SecCalc cSecCalc = new SecCalc();
			// 3725 seconds is 3600 + 120 + 5, which gives 1 hour, 2 minutes and 5 seconds.
			cSecCalc.Convert(3725);
			Assert.Equal(1, cSecCalc.Hour);
			Assert.Equal(2, cSecCalc.Minutes);
			Assert.Equal(5, cSecCalc.Seconds);
		}

		[Fact]
		public void CryptoRoundTrips()
		{
			Crypto cCrypto = new Crypto();
			byte[] cBytes = cCrypto.Encrypting("Grüße, 42");
			// The encrypted bytes must differ from the plain UTF-8 bytes, yet still decrypt to the
			// same text.
			Assert.NotEqual(System.Text.Encoding.UTF8.GetBytes("Grüße, 42"), cBytes);
			Assert.Equal("Grüße, 42", cCrypto.Decrypting(cBytes));
		}

		[Fact]
		public void ByteArraySetsValuesAndReadsPaddedStrings()
		{
			byte[] cBytes = new byte[16];
			ByteArray.Set(0, 1.5f, cBytes);
			ByteArray.Set(4, "Müll", cBytes);
			ByteArray.Set(10, -7, cBytes);

			Assert.Equal(1.5f, BitConverter.ToSingle(cBytes, 0));
			// The string is read from a 6-byte field that starts at offset 4, and its padding is
			// dropped.
			Assert.Equal("Müll", ByteArray.GetString(cBytes, 4, 6));
			Assert.Equal(-7, BitConverter.ToInt32(cBytes, 10));
			// Writing "ab" into a 4-byte field is expected to throw ArgumentException.
			Assert.Throws<ArgumentException>(() => ByteArray.Set(0, "ab", cBytes, 4));
		}

		[Fact]
		public void BitNrSetsResetsAndTestsBits()
		{
			Assert.Equal(65, BitNr.Or(64, 1));
			// Reset clears only the bits in the mask: 255 - 64 = 191. When the bit is not set, the
			// value stays as it was, so 1 stays 1.
			Assert.Equal(191, BitNr.Reset(64, 255));
			Assert.Equal(1, BitNr.Reset(64, 1));
			Assert.True(BitNr.IsOne(128, 0x80));
			Assert.False(BitNr.IsOne(128, 0x7F));
		}
	}
}
