using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using MelsaTec;
using Xunit;

public class LicenceTests : IDisposable
{
	private readonly Form owner = new Form();

	public LicenceTests()
	{
		Licences.Remove();
		Server.Online();
	}

	public void Dispose()
	{
		owner.Dispose();
		Licences.Remove();
	}

	private static string RegistrationTitle(string product)
	{
		return HtmlMethod.Invoke(product) + SafeDataDelegate.Will;
	}

	[Fact]
	public void LicenceFileRoundTripsAndIsRefusedForAnotherProductOrChangedBytes()
	{
		NameEast written = Licences.Write(20);
		string path = HtmlMethod.Get(Licences.Product);

		NameEast read = new NameEast(path, Licences.Product);
		Assert.Equal(written.UserName, read.UserName);
		Assert.Equal(written.LicenseKey, read.LicenseKey);
		Assert.Equal(written.HardDriveSerialNumber, read.HardDriveSerialNumber);
		Assert.Equal(written.LastVerified.Value.ToString(), read.LastVerified.Value.ToString());

		Assert.Throws<InvalidLicenseException>(() => new NameEast(path, ContextBuilderWorker.ChangedTrust));
		byte[] bytes = System.IO.File.ReadAllBytes(path);
		bytes[bytes.Length / 2] ^= 0x55;
		System.IO.File.WriteAllBytes(path, bytes);
		Assert.Throws<InvalidLicenseException>(() => new NameEast(path, Licences.Product));
		System.IO.File.Delete(path);
		Assert.Throws<LicenseNotFoundException>(() => new NameEast(path, Licences.Product));
	}

	[Fact]
	public void ServerRefusalLeavesLastVerifiedAndSetsLastChecked()
	{
		NameEast licence = Licences.Write(20);
		DateTime? verified = licence.LastVerified;

		Assert.False(new LicenseManagerService(Licences.Product).VerifyLicense(licence));
		Assert.Equal(verified, licence.LastVerified);
		Assert.True((DateTime.Now - licence.LastChecked.Value).TotalMinutes < 1);
		Assert.Equal("CreateLicense", Server.Refusing.Methods[Server.Refusing.Methods.Count - 1]);

		// The reply answers this very request, and reads not-valid.
		FieldTool reply = ServerRequest.ServerReq(licence, "CreateLicense", null).GetResponse();
		Assert.True(reply.Mode);
		Assert.False(reply.Frerr);
		Assert.Equal(licence.UserName, reply.UserName);

		Server.Offline();
		Assert.Throws<WebException>(() => ServerRequest.ServerReq(licence, "CreateLicense", null).GetResponse());
	}

	[Fact]
	public void RegistrationIsDeclinedByTheServerOrWithoutConnectionAndCancelEndsIt()
	{
		Action<Form> fillAndSave = dialog =>
		{
			((RegLicForm)dialog).uiPropertyGrid.txtUserName.Text = "Jane Doe";
			((RegLicForm)dialog).uiPropertyGrid.txtLicenseKey.Text = "abcde12345";
			Dialogs.Click("Save")(dialog);
		};
		using (Dialogs dialogs = new Dialogs(
			fillAndSave, Dialogs.Click("OK"),
			dialog => { Server.Offline(); Dialogs.Click("Save")(dialog); }, Dialogs.Click("OK"),
			Dialogs.Click("Cancel"), Dialogs.Click("Yes")))
		{
			Assert.False(d0002jfknalw.z320000fjs(owner, Licences.Product));
			string title = RegistrationTitle(Licences.Product);
			Assert.Equal(new[] { title, "License Declined", title, "No Internet Connection", title, "Cancel" }, dialogs.Captions);
		}
		Assert.False(System.IO.File.Exists(HtmlMethod.Get(Licences.Product)));
	}

	[Fact]
	public void KeyBoxKeepsLettersAndDigitsInUpperCaseGroupsOfFive()
	{
		FontsServicesBar box = new FontsServicesBar { Text = "ab-c d1efgh2ijkl3mnop4qrstu5vwxyz" };
		Assert.Equal(string.Join(OleFlags.Url, "ABCD1", "EFGH2", "IJKL3", "MNOP4", "QRSTU"), box.Text);
		box.Text = "abc12";
		Assert.Equal("ABC12", box.Text);
	}

	[Fact]
	public void StartCheckRefusesAChangedFileAndARefusedRecheck()
	{
		Licences.Write(20);
		string path = HtmlMethod.Get(Licences.Product);
		System.IO.File.AppendAllText(path, "changed");
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("Cancel"), Dialogs.Click("Yes")))
		{
			Assert.False(d0002jfknalw.z320000fjs(owner, Licences.Product));
			Assert.Equal(RegistrationTitle(Licences.Product), dialogs.Captions[0]);
		}

		Licences.Write(20);
		int requests = Server.Refusing.Methods.Count;
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("Cancel"), Dialogs.Click("Yes")))
		{
			Assert.False(d0002jfknalw.z320000fjs(owner, Licences.Product));
			Assert.Equal(RegistrationTitle(Licences.Product), dialogs.Captions[0]);
		}
		Assert.Equal(requests + 1, Server.Refusing.Methods.Count);
	}

	[Fact]
	public void StartCheckOfflinePastTheGraceDaysShowsItsMessageAndRefuses()
	{
		Licences.Write(31);
		Server.Offline();
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("OK")))
		{
			Assert.False(d0002jfknalw.z320000fjs(owner, Licences.Product));
			Assert.Equal(new[] { MaskedDesigner.Focus }, dialogs.Captions);
		}
	}

	[Fact]
	public void ProgramWithoutLicenceShowsRegistrationAndEndsOnCancelWithoutEngineCall()
	{
		using (Dialogs dialogs = new Dialogs(Dialogs.Click("Cancel"), Dialogs.Click("Yes")))
		{
			ProbedWindow window = new ProbedWindow();
			Application.Run(window);
			Assert.True(window.IsDisposed);
			Assert.False(ProbedWindow.EngineAsked);
			Assert.Equal(RegistrationTitle(Logfont.Check), dialogs.Captions[0]);
		}
	}

	/// <summary>The program's window, telling whether the engine binding was asked for.</summary>
	private class ProbedWindow : Type
	{
		public static bool EngineAsked;

		protected override GameInterop Member()
		{
			EngineAsked = true;
			return base.Member();
		}
	}
}
