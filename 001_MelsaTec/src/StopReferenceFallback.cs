using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace MelsaTec
{
	/// <summary>
	/// Reads the decryption key and encrypted text table appended to this assembly's own file.
	/// </summary>
	public static class StopReferenceFallback
	{
		private static uint[] Box;

		private static long Height;

		static StopReferenceFallback()
		{
			// Scans backward from the file end in 4096-byte blocks for a 32-byte marker, compared
			// last byte first.
			using (FileStream fileStream = System.IO.File.Open(Assembly.GetExecutingAssembly().Location, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				byte[] array = new byte[4096];
				long offset = -4096L;
				SeekOrigin origin = SeekOrigin.End;
				int num;
				while (true)
				{
					fileStream.Seek(offset, origin);
					int num2 = 0;
					while (num2 < 4096)
					{
						num2 += fileStream.Read(array, num2, 4096 - num2);
					}
					num = array.Length - 1;
					bool found = false;
					while (num >= 31)
					{
						if (array[num--] != 146 || array[num] != 240 || array[--num] != 177 || array[--num] != 228 || array[--num] != 188 || array[--num] != 170 || array[--num] != 227 || array[--num] != 97 || array[--num] != 254 || array[--num] != 193 || array[--num] != 161 || array[--num] != 7 || array[--num] != 94 || array[--num] != 76 || array[--num] != 225 || array[--num] != 238 || array[--num] != 105 || array[--num] != 96 || array[--num] != 208 || array[--num] != 134 || array[--num] != 248 || array[--num] != 53 || array[--num] != 199 || array[--num] != 213 || array[--num] != 228 || array[--num] != 114 || array[--num] != 131 || array[--num] != 226 || array[--num] != 13 || array[--num] != 195 || array[--num] != 118 || array[--num] != 201)
						{
							continue;
						}
						found = true;
						break;
					}
					if (found)
					{
						break;
					}
					// Steps back 8160, i.e. 4096 plus 4064, so blocks overlap by 32 bytes and a
					// marker split across two blocks is still found.
					offset = -8160L;
					origin = SeekOrigin.Current;
				}
				// Absolute offset of the marker's first byte; the 16 bytes before it are the key,
				// as four uints.
				Height = fileStream.Position - 4096 + num;
				fileStream.Seek(Height - 16, SeekOrigin.Begin);
				byte[] array2 = new byte[16];
				int num3 = 0;
				while (num3 < 16)
				{
					num3 += fileStream.Read(array2, num3, 16 - num3);
				}
				Box = new uint[4];
				Buffer.BlockCopy(array2, 0, Box, 0, 16);
			}
		}

		/// <summary>
		/// Decrypts entry a, where a is a 4-byte word offset into the table, with 32 rounds of XTEA
		/// per 8-byte block.
		/// </summary>
		public static string Set(int a)
		{
			using (FileStream fileStream = System.IO.File.Open(Assembly.GetExecutingAssembly().Location, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				using (BinaryReader binaryReader = new BinaryReader(fileStream))
				{
					fileStream.Seek(Height + a * 4 - 3904, SeekOrigin.Begin);
					uint[] array2 = null;
					byte[] array = null;
					int num = 0;
					while (array2 == null || num < array2.Length)
					{
						uint num2 = binaryReader.ReadUInt32();
						uint num3 = binaryReader.ReadUInt32();
						uint num4 = 3337565984u;
						for (int num5 = 32; num5 != 0; num5--)
						{
							num3 -= ((num2 << 4) ^ (num2 >> 5)) + num2 ^ (num4 + Box[(num4 >> 11) & 3]);
							num4 -= 2654435769u;
							num2 -= ((num3 << 4) ^ (num3 >> 5)) + num3 ^ (num4 + Box[num4 & 3]);
						}
						if (array2 == null)
						{
							// The first decrypted word is the byte length. Example: length 5 gives
							// (5+11)/8*2-1 = 3 words; one more block fills them.
							array = new byte[(int)num2];
							array2 = new uint[(num2 + 11) / 8 * 2 - 1];
						}
						else
						{
							array2[num - 1] = num2;
						}
						array2[num] = num3;
						num += 2;
					}
					// Only the first length bytes are kept; block padding is discarded.
					Buffer.BlockCopy(array2, 0, array, 0, array.Length);
					return Encoding.UTF8.GetString(array);
				}
			}
		}
	}
}
