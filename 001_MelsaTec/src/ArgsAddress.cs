using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelsaTec
{
	public static class ArgsAddress
	{
		/// <summary>
		/// Returned for keys with no mapping; callers must treat it as no key.
		/// </summary>
		private const int Unmapped = 99999999;

		public static bool Value;

		public static bool Context;

		[DllImport("user32.dll")]
		public static extern short GetKeyState(Keys vKey);

		public static int Parse(Keys contrast, Keys obj, bool home)
		{
			switch (contrast)
			{
			case Keys.Tab:
				return 48;
			case Keys.Return:
				return 36;
			case Keys.Escape:
				return 53;
			case Keys.ShiftKey:
				// On key down, records which Shift was pressed so key up can report the same side.
				if (home)
				{
					if (Convert.ToBoolean((int)GetKeyState(Keys.LShiftKey) & 0x8000))
					{
						Value = true;
						return 56;
					}
					Context = true;
					return 60;
				}
				// The left side is reported as released only if it was recorded down and is now
				// up.
				if (Value && !Convert.ToBoolean((int)GetKeyState(Keys.LShiftKey) & 0x8000))
				{
					Value = false;
					return 56;
				}
				Context = false;
				return 60;
			case Keys.Menu:
				// On key down, left Alt being down selects 58, otherwise 61; on key up, any nonzero state of
				// left Alt selects 58.
				if (Convert.ToBoolean(home ? (int)GetKeyState(Keys.LMenu) & 0x8000 : GetKeyState(Keys.LMenu)))
				{
					return 58;
				}
				return 61;
			case Keys.Alt:
				return 58;
			case Keys.Space:
				return 49;
			case Keys.Left:
				return 123;
			case Keys.Up:
				return 126;
			case Keys.Right:
				return 124;
			case Keys.Down:
				return 125;
			case Keys.D1:
				return 18;
			case Keys.D2:
				return 19;
			case Keys.D3:
				return 20;
			case Keys.D4:
				return 21;
			// Codes follow the target layout and are not sequential; keep each pair as written.
			case Keys.D5:
				return 23;
			case Keys.D6:
				return 22;
			case Keys.D7:
				return 26;
			case Keys.D8:
				return 28;
			case Keys.D9:
				return 25;
			case Keys.C:
				return 8;
			case Keys.D:
				return 2;
			case Keys.H:
				return 4;
			case Keys.M:
				return 46;
			case Keys.O:
				return 31;
			case Keys.P:
				return 35;
			case Keys.S:
				return 1;
			case Keys.T:
				return 17;
			case Keys.W:
				return 13;
			default:
				return Unmapped;
			}
		}
	}
}
