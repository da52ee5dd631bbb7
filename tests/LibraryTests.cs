using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelsaTec;
using Xunit;

public class LibraryTests : IDisposable
{
	private readonly Form host = new Form();
	private readonly LicenseManagerControl control = new LicenseManagerControl();

	public LibraryTests()
	{
		Licences.Remove();
		Server.Online();
		host.Controls.Add(control);
	}

	public void Dispose()
	{
		host.Dispose();
		Licences.Remove();
	}

	private bool Enabled(string button)
	{
		return control.Controls.Find(button, false)[0].Enabled;
	}

	private void AssertNotLicensed()
	{
		Assert.True(Enabled("InstallButton"));
		Assert.False(Enabled("AboutButton") || Enabled("PurchaseButton") || Enabled("ActivateButton"));
	}

	private void Invoke(string handler)
	{
		typeof(LicenseManagerControl).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { null, EventArgs.Empty });
	}

	[Fact]
	public void ControlIsNotLicensedWithoutAReadableLicenceOrWhenTheServerRefusesIt()
	{
		control.LoadLicense(Licences.Product);
		AssertNotLicensed();

		Licences.Write(20);
		control.LoadLicense(Licences.Product);
		AssertNotLicensed();
		Assert.False(System.IO.File.Exists(HtmlMethod.Get(Licences.Product)));
	}

	[Fact]
	public void InstallOpensTheRegistrationWhoseCancelLeavesTheControlAsItWas()
	{
		control.LoadLicense(Licences.Product);
		host.Show();
		string title = HtmlMethod.Invoke(Licences.Product) + SafeDataDelegate.Will;
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("Save"), Dialogs.Click("OK"), Dialogs.Click("Cancel"), Dialogs.Click("Yes")))
		{
			((Button)control.Controls.Find("InstallButton", false)[0]).PerformClick();
			Assert.Equal(new[] { title, "License Declined", title, "Cancel" }, dialogs.Captions);
		}
		AssertNotLicensed();
	}

	[Fact]
	public void AboutPurchaseAndActivateBehindTheLicenceAreDeclinedByTheServer()
	{
		typeof(LicenseManagerControl).GetField("fLicense", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, Licences.Write(20));
		typeof(LicenseManagerControl).GetField("fProductId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, Licences.Product);
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("Yes"), Dialogs.Click("OK"), Dialogs.Click("Yes"), Dialogs.Click("OK"), Dialogs.Click(EventRegexFile.Key)))
		{
			Invoke("OnAboutClick");
			Invoke("OnPurchaseClick");
			Invoke("OnLicenseClick");
			Assert.Equal(new[] { "About", "Request Declined", "About", "Request Declined", GridTool.Async }, dialogs.Captions);
		}
		Assert.Equal(new[] { "RemoveLicense", "PurchaseLicense", ViewToolAudit.Processor, "CreateLicense" }, Server.Refusing.Methods.Skip(Server.Refusing.Methods.Count - 4));
		AssertNotLicensed();
	}

	[Fact]
	public void ModuleManagerShowsUpToThreeModulesAndDisablesTheRest()
	{
		string[] names = { "Maps", "Sound", "Music" };
		for (int count = 1; count <= 3; count++)
		{
			FieldTool reply = new FieldTool();
			Assert.True(reply.Changed(Replies.WithModules(names.Take(count).ToArray())));
			using (AttributeCollection manager = new AttributeCollection())
			{
				ObjectHelper[] modules = reply.Count;
				manager.Checked(modules.ElementAtOrDefault(0));
				manager.Compare(modules.ElementAtOrDefault(1));
				manager.Cannot(modules.ElementAtOrDefault(2));
				Button[] buttons = { manager.Level, manager.Sync, manager.Version };
				Label[] labels = { manager.Editing, manager.Builtin, manager.Table };
				for (int row = 0; row < 3; row++)
				{
					Assert.Equal(row < count, buttons[row].Enabled);
					Assert.Equal(row < count ? names[row] : OverlappedClientExpression.Shared, labels[row].Text);
					Assert.Equal(row < count ? MelsaTec.Type.Code + names[row] : BuilderEntry.Items, buttons[row].Text);
				}
			}
		}
	}

	[Fact]
	public void ModuleManagerLeavesItsRowsWhenRefusedAndFailsOffline()
	{
		using (AttributeCollection manager = new AttributeCollection())
		{
			NameEast licence = Licences.Write(20);
			Assert.True(manager.Top(licence));
			Assert.Equal(TaskResult.Loading, manager.Editing.Text);
			Assert.Null(manager.Data);
			Server.Offline();
			Assert.False(manager.Top(licence));
		}
	}

	[Fact]
	public void ReleasingAModuleAsksFirstAndIsDeclinedByTheServerOrWithoutConnection()
	{
		FieldTool reply = new FieldTool();
		reply.Changed(Replies.WithModules("Maps"));
		using (AttributeCollection manager = new AttributeCollection { Identifier = Licences.Write(20) })
		{
			int requests = Server.Refusing.Methods.Count;
			using (Dialogs dialogs = new Dialogs(Dialogs.Click("No"), Dialogs.Click("Yes"), Dialogs.Click("OK"), Dialogs.Click("Yes"), Dialogs.Click("OK")))
			{
				Assert.False(manager.GetEvent(reply.Count[0]));
				Assert.Equal(requests, Server.Refusing.Methods.Count);
				Assert.False(manager.GetEvent(reply.Count[0]));
				Assert.Equal(VerticalArgsSite.Adapter, Server.Refusing.Methods.Last());
				Server.Offline();
				Assert.False(manager.GetEvent(reply.Count[0]));
				Assert.Equal(new[] { BuilderEntry.Items, BuilderEntry.Items, ArgsSize.Time, BuilderEntry.Items, HttpIdn.Show }, dialogs.Captions);
			}
		}
	}

	[Fact]
	public void LogGetsOneEntryACallInOrder()
	{
		string log = Path.Combine(HtmlMethod.Set(ContextBuilderWorker.ChangedTrust), MethodContext.Recursion);
		System.IO.File.Delete(log);
		SelnotorWinHelper.WriteToLog("first entry", ContextBuilderWorker.ChangedTrust);
		SelnotorWinHelper.WriteToLog("second entry", ContextBuilderWorker.ChangedTrust);
		string text = System.IO.File.ReadAllText(log);
		System.IO.File.Delete(log);
		Assert.Equal(2, Regex.Matches(text, Regex.Escape(Client.Oneclickactivate)).Count);
		Assert.True(text.IndexOf("first entry") < text.IndexOf("second entry"));
		Assert.EndsWith("second entry" + TypeSized.Self + TypeSized.Self, text);
	}

	[Fact]
	public void AskUserYesNoIsTrueOnlyForYes()
	{
		using (new Dialogs(Dialogs.Click("Yes"), Dialogs.Click("No")))
		{
			Assert.True(SelnotorWinHelper.AskUserYesNo(host, "Go on?", "Question"));
			Assert.False(SelnotorWinHelper.AskUserYesNo(host, "Go on?", "Question"));
		}
	}
}
