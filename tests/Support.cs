using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using LicenseServer;
using MelsaTec;
using Xunit;
using Control = System.Windows.Forms.Control;

/// <summary>
/// Answers, in order, the modal dialogs that the code under test opens on this thread, and keeps
/// the caption of each.
/// </summary>
sealed class Dialogs : IDisposable
{
	private readonly Queue<Action<Form>> answers;
	private Form lastAnswered;
	private readonly Timer timer = new Timer { Interval = 50 };

	public readonly List<string> Captions = new List<string>();

	public Dialogs(params Action<Form>[] answers)
	{
		this.answers = new Queue<Action<Form>>(answers);
		timer.Tick += (sender, e) => Answer();
		timer.Start();
	}

	public static Action<Form> Click(string button)
	{
		return dialog => Controls(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
	}

	public static IEnumerable<Control> Controls(Control parent)
	{
		return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child)));
	}

	private void Answer()
	{
		Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
		// The dialog answered last may still be open for a tick; a dialog is answered again
		// only once another one was answered in between.
		if (dialog != null && dialog != lastAnswered && answers.Count > 0)
		{
			lastAnswered = dialog;
			Captions.Add(dialog.Text);
			// Answered from the dialog's own loop once this tick is over: a timer does not tick
			// again while its handler runs, and an answer may open the next dialog.
			Action<Form> answer = answers.Dequeue();
			dialog.BeginInvoke(new Action(() => answer(dialog)));
		}
	}

	public void Dispose()
	{
		timer.Dispose();
		Assert.Empty(answers);
	}
}

/// <summary>The licence-server stand-in, reached as the program reaches it: through a proxy.</summary>
static class Server
{
	public static readonly RefusingLicenseServer Refusing = new RefusingLicenseServer(0);

	public static void Online()
	{
		WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Refusing.Port);
	}

	/// <summary>Points the requests at a loopback port where nothing listens.</summary>
	public static void Offline()
	{
		TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		int port = ((IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop();
		WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
	}
}

/// <summary>Licence files of this machine's products, written as the program writes them.</summary>
static class Licences
{
	public static readonly string Product = EventHost.NameUnresolved;

	/// <summary>
	/// A licence for this machine, last verified long enough ago that the start check asks the
	/// server again.
	/// </summary>
	public static NameEast Write(int daysSinceVerified)
	{
		NameEast licence = new NameEast
		{
			ProductId = Product,
			UserName = "Jane Doe",
			LicenseKey = "ABCDE-FGHIJ",
			ComputerName = Environment.MachineName,
			MacAddress = AssemblyProxyStyle.Get(),
			HardDriveSerialNumber = AssemblyProxyStyle.Try(),
			LastVerified = DateTime.Now.AddDays(-daysSinceVerified),
			LastChecked = DateTime.Now.AddDays(-daysSinceVerified),
		};
		licence.Global(HtmlMethod.Get(Product));
		return licence;
	}

	public static void Remove()
	{
		foreach (string product in new[] { EventHost.NameUnresolved, ContextBuilderWorker.ChangedTrust })
		{
			System.IO.File.Delete(HtmlMethod.Get(product));
		}
	}
}

/// <summary>Server replies, written with the same holders that FieldTool reads.</summary>
static class Replies
{
	/// <summary>A valid reply to request 7 that lists the given modules; the first removes the licence.</summary>
	public static string WithModules(params string[] modules)
	{
		XmlDocument doc = new XmlDocument();
		XmlElement root = doc.CreateElement("Reply");
		doc.AppendChild(root);
		root.SetAttribute(ExceptionAttribute.Visible, "2");
		root.SetAttribute(Partition.Clr, "true");
		foreach (string name in new[] { CaptionPropertyPermission.ValueException, StringCategorySearch.Path, ValuePointerSecurity.Calg, RemotingModal.Node })
		{
			root.AppendChild(doc.CreateElement(name)).InnerText = "value";
		}
		root.AppendChild(doc.CreateElement(SurrogateResultPing.DescrTop)).InnerText = "7";
		XmlElement list = (XmlElement)root.AppendChild(doc.CreateElement(ViewToolAudit.Processor));
		for (int i = 0; i < modules.Length; i++)
		{
			XmlElement module = (XmlElement)list.AppendChild(doc.CreateElement("Module"));
			module.SetAttribute(DialogGrid.Dfcs, "id" + i);
			module.SetAttribute(ItemRow.Enc, (i == 0).ToString());
			module.AppendChild(doc.CreateElement(EventCellGlobal.EventSet)).InnerText = modules[i];
			module.AppendChild(doc.CreateElement(PublicOneRegex.Cor)).InnerText = "active";
		}
		return doc.OuterXml;
	}
}
