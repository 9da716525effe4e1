/*
 * Turns a string into UTF-8 bytes with each byte XORed with 2, and back. XOR with the same value
 * undoes itself, so Decrypting works on a copy and restores the text.
 */
using System.Text;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	///   Krypt- Und Dekrptier-Methoden </summary>
	public class Crypto
	{
		public Crypto()
		{ 
		}

		public byte[] Encrypting(string aString)
		{
			byte[] lRetBytes = System.Text.Encoding.UTF8.GetBytes(aString);
			for(int lIdx=0; lIdx<lRetBytes.Length; lIdx++)
			{
				lRetBytes[lIdx] ^= 2;			
			}
			return lRetBytes;
		}

		public string Decrypting(byte[] aBytes)
		{
			byte[] lBytes = new byte[aBytes.Length];
			for(int lIdx=0; lIdx<aBytes.Length; lIdx++)
			{
				lBytes[lIdx] = aBytes[lIdx];
				lBytes[lIdx]^= 2;			
			}
			return System.Text.Encoding.UTF8.GetString(lBytes);			
		}
	}
}
