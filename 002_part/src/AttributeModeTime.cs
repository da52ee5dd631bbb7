using System;
using System.IO;
using System.Reflection;
using System.Text;

/// <summary>
/// Decrypts strings stored in data appended to the program file, using the standard XTEA decryption
/// rounds.
/// </summary>
public static class AttributeModeTime
{
	private static uint[] Connections;

	private static long Editing;

	static AttributeModeTime()
	{
		// Scans backward from the end of the file for a 32-byte marker. The 16 bytes just before
		// the marker are the key.
		FileStream stream = File.Open(Assembly.GetExecutingAssembly().Location, FileMode.Open, FileAccess.Read, FileShare.Read);
		try
		{
			byte[] array = new byte[4096];
			long offset = -4096L;
			SeekOrigin seekOrigin = SeekOrigin.End;
			int num2;
			while (true)
			{
				stream.Seek(offset, seekOrigin);
				for (int i = 0; i < 4096; i += stream.Read(array, i, 4096 - i))
				{
				}
				bool found = false;
				num2 = 4095;
				while (num2 >= 31)
				{
					if (array[num2--] == 146 && array[num2] == 240 && array[--num2] == 177 && array[--num2] == 228 && array[--num2] == 188 && array[--num2] == 170 && array[--num2] == 227 && array[--num2] == 97 && array[--num2] == 254 && array[--num2] == 193 && array[--num2] == 161 && array[--num2] == 7 && array[--num2] == 94 && array[--num2] == 76 && array[--num2] == 225 && array[--num2] == 238 && array[--num2] == 105 && array[--num2] == 96 && array[--num2] == 208 && array[--num2] == 134 && array[--num2] == 248 && array[--num2] == 53 && array[--num2] == 199 && array[--num2] == 213 && array[--num2] == 228 && array[--num2] == 114 && array[--num2] == 131 && array[--num2] == 226 && array[--num2] == 13 && array[--num2] == 195 && array[--num2] == 118 && array[--num2] == 201)
					{
						found = true;
						break;
					}
				}
				if (found)
				{
					break;
				}
				// After a 4096-byte read the position sits at the window end. Stepping back 8160
				// bytes gives windows that overlap by 32 bytes, so a marker crossing a boundary is
				// still found. With no marker, the seek eventually goes before the start of the
				// file and throws.
				offset = -8160L;
				seekOrigin = SeekOrigin.Current;
			}
			// num2 is the marker's first byte within the window, so Editing is the marker's
			// absolute offset.
			Editing = stream.Position - 4096 + num2;
			stream.Seek(Editing - 16, SeekOrigin.Begin);
			byte[] array2 = new byte[16];
			for (int i = 0; i < 16; i += stream.Read(array2, i, 16 - i))
			{
			}
			Buffer.BlockCopy(array2, 0, Connections = new uint[4], 0, 16);
		}
		finally
		{
			if (stream != null)
			{
				((IDisposable)stream).Dispose();
			}
		}
	}

	public static string Onfocus(int diffIndex)
	{
		FileStream stream = File.Open(Assembly.GetExecutingAssembly().Location, FileMode.Open, FileAccess.Read, FileShare.Read);
		try
		{
			BinaryReader reader = new BinaryReader(stream);
			try
			{
				// Each entry sits 200 bytes before the marker, plus 4 bytes per index unit.
				stream.Seek(Editing + diffIndex * 4 - 200, SeekOrigin.Begin);
				uint[] array2;
				uint[] array = (array2 = null);
				byte[] array3 = null;
				for (int i = 0; array == null || i < array.Length; i += 2)
				{
					uint num = reader.ReadUInt32();
					uint num2 = reader.ReadUInt32();
					uint num3 = 3337565984u;
					for (int num4 = 32; num4 != 0; num4--)
					{
						num2 -= ((num << 4) ^ (num >> 5)) + num ^ (num3 + Connections[(num3 >> 11) & 3u]);
						num3 -= 2654435769u;
						num -= ((num2 << 4) ^ (num2 >> 5)) + num2 ^ (num3 + Connections[num3 & 3u]);
					}
					if (array2 == null)
					{
						// The first word of the first block is the byte length n. Words held =
						// (n+11)/8*2-1; for example, n=5 gives 3 words (12 bytes), with the first
						// 5 bytes kept.
						uint num5 = num;
						array3 = new byte[num5];
						array2 = (array = new uint[(num5 + 11) / 8 * 2 - 1]);
					}
					else
					{
						array[i - 1] = num;
						array2 = array;
					}
					array[i] = num2;
				}
				Buffer.BlockCopy(array2, 0, array3, 0, array3.Length);
				return Encoding.UTF8.GetString(array3);
			}
			finally
			{
				if (reader != null)
				{
					((IDisposable)reader).Dispose();
				}
			}
		}
		finally
		{
			if (stream != null)
			{
				((IDisposable)stream).Dispose();
			}
		}
	}
}
