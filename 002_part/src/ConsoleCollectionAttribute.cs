using System;
using System.Windows.Forms;

public static class ConsoleCollectionAttribute
{
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		Form mainForm = new Type();
		// Reading this field forces the string decryption to run before the message loop starts.
		String foldername = InfoStrings.Builtin;
		Application.Run(mainForm);
	}
}
