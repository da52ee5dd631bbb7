using System.IO;
using MelsaTec;
using Xunit;

public class StringTableTests
{
	[Fact]
	public void EachLicensedProductHasALicenceFileOfItsOwn()
	{
		string first = HtmlMethod.Get(EventHost.NameUnresolved);
		string second = HtmlMethod.Get(ContextBuilderWorker.ChangedTrust);
		Assert.NotEqual(first, second);
		Assert.Equal(HtmlMethod.Set(EventHost.NameUnresolved), Path.GetDirectoryName(first));
		Assert.NotEqual(HtmlMethod.Set(ContextBuilderWorker.ChangedTrust), HtmlMethod.Set(EventHost.NameUnresolved));
	}

	[Fact]
	public void ProgramChecksOneOfTheLicensedProducts()
	{
		Assert.Contains(Logfont.Check, new[] { EventHost.NameUnresolved, ContextBuilderWorker.ChangedTrust });
	}

	[Fact]
	public void PermitIsTheMd5HexOfItsInput()
	{
		Assert.Equal("5d41402abc4b2a76b9719d911017c592", CacheEntryDisplay.Permit("hello"));
	}

	[Fact]
	public void ReplyIsParsedWithItsModulesAndRefusedWithoutARequiredField()
	{
		FieldTool reply = new FieldTool();
		Assert.True(reply.Changed(Replies.WithModules("Maps", "Sound") + "\0\0"));
		Assert.Equal(7, reply.Lib);
		Assert.Equal("true", reply.Lpfn);
		Assert.Equal(new[] { "Maps", "Sound" }, new[] { reply.Count[0].Name, reply.Count[1].Name });
		Assert.True(reply.Count[0].Label);
		Assert.False(reply.Count[1].Label);

		string withoutId = Replies.WithModules().Replace(SurrogateResultPing.DescrTop, "Other");
		Assert.False(new FieldTool().Changed(withoutId));
	}
}
