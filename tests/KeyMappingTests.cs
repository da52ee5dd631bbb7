using System.Windows.Forms;
using MelsaTec;
using Xunit;

public class KeyMappingTests
{
	[Fact]
	public void KeysMapToEngineCodesAndOthersToNoKey()
	{
		Assert.Equal(53, ArgsAddress.Parse(Keys.Escape, Keys.None, true));
		Assert.Equal(123, ArgsAddress.Parse(Keys.Left, Keys.None, false));
		Assert.Equal(23, ArgsAddress.Parse(Keys.D5, Keys.None, true));
		Assert.Equal(22, ArgsAddress.Parse(Keys.D6, Keys.None, true));
		Assert.Equal(99999999, ArgsAddress.Parse(Keys.F1, Keys.None, true));
	}

	[Fact]
	public void ShiftAndAltTakeTheirSideFromTheKeyState()
	{
		// This machine's GetKeyState reports no key down, so a Shift is taken as the right one.
		ArgsAddress.Value = false;
		Assert.Equal(60, ArgsAddress.Parse(Keys.ShiftKey, Keys.Shift, true));
		Assert.True(ArgsAddress.Context);
		Assert.Equal(60, ArgsAddress.Parse(Keys.ShiftKey, Keys.None, false));
		Assert.False(ArgsAddress.Context);
		// A left Shift recorded down is released as the left one once its key is up.
		ArgsAddress.Value = true;
		Assert.Equal(56, ArgsAddress.Parse(Keys.ShiftKey, Keys.None, false));
		Assert.False(ArgsAddress.Value);
		Assert.Equal(61, ArgsAddress.Parse(Keys.Menu, Keys.Alt, true));
		Assert.Equal(58, ArgsAddress.Parse(Keys.Alt, Keys.Alt, true));
	}
}
