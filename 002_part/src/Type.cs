using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelsaTec;

/// <summary>
/// Main window. Its background image, icon and name come from resource keys that are decrypted at
/// runtime, so the constructor triggers those lookups.
/// </summary>
public class Type : DracoGameForm
{
	public IContainer Dtm;

	public Type()
	{
		Type obj = this;
		ComponentResourceManager c = new ComponentResourceManager(typeof(Type));
		obj.SuspendLayout();
		obj.AutoScaleDimensions = new SizeF(6f, 13f);
		obj.BackgroundImage = (Image)c.GetObject(StubBasicGateway.Result);
		obj.ClientSize = new Size(634, 473);
		obj.Icon = (Icon)c.GetObject(DragExceptionEvent.Changed);
		obj.Name = AuthorityBox.Out;
		obj.ResumeLayout(performLayout: false);
		// Runs after ResumeLayout so the engine starts on a fully sized 634x473 client area.
		InitDraco();
	}

	/// <summary>
	/// Supplies the engine binding the base form drives.
	/// </summary>
	protected override GameInterop Member()
	{
		return new EventSingleKey();
	}

	protected override string Min()
	{
		return Logfont.Check;
	}

	/// <summary>
	/// Disposes the container only when called from Dispose(), not from the finalizer.
	/// </summary>
	protected override void Dispose(bool key)
	{
		if (key && Dtm != null)
		{
			Dtm.Dispose();
		}
		base.Dispose(key);
	}
}
