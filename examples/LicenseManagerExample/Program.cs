using System;
using System.Drawing;
using System.Windows.Forms;
using MelsaTec;

/// <summary>
/// Example: a program that hosts the licence-manager control in its window and loads the licence
/// of one of the licensed products.
/// </summary>
public static class Program
{
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Form window = new Form { Text = "Licence manager example", AutoSize = true };
		LicenseManagerControl control = new LicenseManagerControl();
		window.Controls.Add(control);
		control.LoadLicense(EventHost.NameUnresolved);
		Application.Run(window);
	}
}
