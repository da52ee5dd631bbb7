/*
 * Shows a fixed dialog with up to three entries returned by a server request, each as a name
 * label, a second label and a button. Top stores the identifier, fetches the entries into Data and
 * fills the three rows through Checked, Compare and Cannot. Each row button asks for confirmation
 * through GetEvent, sends a second request for that entry, and then calls Top again so the rows
 * show the server's current list. The file also holds a static string mapping helper, and a
 * TextBox subclass that rewrites its own text on every change into upper-case letter/digit groups
 * of five.
 */
using System;
using System.Windows.Forms;

namespace MelsaTec
{
	public class AttributeCollection : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public System.ComponentModel.IContainer Connections;

		public System.Windows.Forms.Label Editing;
		public System.Windows.Forms.Label Pickup;
		public System.Windows.Forms.Label Empty;
		public System.Windows.Forms.Label Column;
		public System.Windows.Forms.Button Level;
		public System.Windows.Forms.Button Sync;
		public System.Windows.Forms.Label Bkgd;
		public System.Windows.Forms.Label Builtin;
		public System.Windows.Forms.Button Version;
		public System.Windows.Forms.Label Sent;
		public System.Windows.Forms.Label Table;
		public System.Windows.Forms.Button Buffer;
		/// <summary>
		/// Set by Top and reused by every later request, including the refresh after each row
		/// button.
		/// </summary>
		public NameEast Identifier;
		/// <summary>
		/// Entries from the last response that had both flags set; index 0, 1 and 2 feed rows one,
		/// two and three. It is null until such a response arrives, and it can be set to null by a
		/// response whose Count is null.
		/// </summary>
		public ObjectHelper[] Data;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool flags)
		{
			// Owned components are released only on an explicit dispose (flags true), not during
			// finalization.
			if (flags)
			{
				if (Connections != null)
				{
					Connections.Dispose();
				}
			}
			base.Dispose(flags);
		}

		public AttributeCollection()
		{
			AttributeCollection form=this;
			AttributeCollection owner=form;

			form.Editing=new Label();
			form.Pickup=new Label();

			form.Empty=new Label();
			form.Column=new Label();
			form.Level=new Button();
			form.Sync=new Button();
			form.Bkgd=new Label();
			form.Builtin=new Label();
			form.Version=new Button();
			form.Sent=new Label();
			form.Table=new Label();
			form.Buffer=new Button();

			// Layout is suspended while every child is configured and resumed once at the end, so
			// the form is not laid out again after each property change.
			form.SuspendLayout();
			form.Editing.Location=new System.Drawing.Point(15, 34);
			form.Editing.Name=OperationEdit.Call;
			form.Editing.Size=new System.Drawing.Size(144, 16);
			form.Editing.TabIndex=0;
			form.Editing.Text=TaskResult.Loading;
			form.Pickup.Location=new System.Drawing.Point(159, 34);
			form.Pickup.Name=Entry.Invalid;
			form.Pickup.Size=new System.Drawing.Size(92, 16);
			form.Pickup.TabIndex=1;
			form.Pickup.Text=DescriptorAssembly.TimeMissing;
			form.Pickup.TextAlign=System.Drawing.ContentAlignment.TopCenter;

			form.Empty.Font=new System.Drawing.Font(ReadConfiguration.Menu, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			form.Empty.Location=new System.Drawing.Point(15, 13);
			form.Empty.Name=SignedColorLicense.Cert;
			form.Empty.Size=new System.Drawing.Size(131, 16);
			form.Empty.TabIndex=2;
			form.Empty.Text=Return.Destination;
			form.Column.Font=new System.Drawing.Font(ReadConfiguration.Menu, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			form.Column.Location=new System.Drawing.Point(159, 13);
			form.Column.Name=Pinning.ContextVersion;
			form.Column.Size=new System.Drawing.Size(92, 16);
			form.Column.TabIndex=3;
			form.Column.Text=StoreBoolContext.Mpwcdecl;
			form.Level.Location=new System.Drawing.Point(18, 53);
			form.Level.Name=FallbackStyleData.Origin;
			form.Level.Size=new System.Drawing.Size(233, 23);
			form.Level.TabIndex=4;
			form.Level.Text=BuilderEntry.Items;
			form.Level.UseVisualStyleBackColor=true;
			// The row buttons are wired by position: Level runs Name (entry 0), Sync runs Items
			// (entry 1), Version runs Scroll (entry 2), and Buffer runs Get, which closes the
			// form.
			form.Level.Click+=new System.EventHandler(owner.Name);
			form.Sync.Location=new System.Drawing.Point(18, 101);
			form.Sync.Name=HeadersVerification.Wsz;
			form.Sync.Size=new System.Drawing.Size(233, 23);
			form.Sync.TabIndex=7;
			form.Sync.Text=BuilderEntry.Items;
			form.Sync.UseVisualStyleBackColor=true;
			form.Sync.Click+=new System.EventHandler(owner.Items);
			form.Bkgd.Location=new System.Drawing.Point(159, 82);
			form.Bkgd.Name=ObjectArgs.Length;
			form.Bkgd.Size=new System.Drawing.Size(92, 16);
			form.Bkgd.TabIndex=6;
			form.Bkgd.Text=DescriptorAssembly.TimeMissing;
			form.Bkgd.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			form.Builtin.Location=new System.Drawing.Point(15, 82);
			form.Builtin.Name=TipCancel.Nte;
			form.Builtin.Size=new System.Drawing.Size(144, 16);
			form.Builtin.TabIndex=5;
			form.Builtin.Text=Info.Publisher;
			form.Version.Location=new System.Drawing.Point(18, 150);
			form.Version.Name=ListModificationCollection.Remove;
			form.Version.Size=new System.Drawing.Size(233, 23);
			form.Version.TabIndex=10;
			form.Version.Text=BuilderEntry.Items;
			form.Version.UseVisualStyleBackColor=true;
			form.Version.Click+=new System.EventHandler(owner.Scroll);
			form.Sent.Location=new System.Drawing.Point(159, 131);
			form.Sent.Name=FoundRenderer.Assembly;
			form.Sent.Size=new System.Drawing.Size(92, 16);
			form.Sent.TabIndex=9;
			form.Sent.Text=DescriptorAssembly.TimeMissing;
			form.Sent.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			form.Table.Location=new System.Drawing.Point(15, 131);
			form.Table.Name=CombineCommandsOverlapped.Comma;
			form.Table.Size=new System.Drawing.Size(144, 16);
			form.Table.TabIndex=8;
			form.Table.Text=ProviderImageInstance.Processing;
			form.Buffer.Location=new System.Drawing.Point(18, 201);
			form.Buffer.Name=CngDescriptor.Event;
			form.Buffer.Size=new System.Drawing.Size(233, 23);
			form.Buffer.TabIndex=11;
			form.Buffer.Text=EventRegexFile.Key;
			form.Buffer.UseVisualStyleBackColor=true;
			form.Buffer.Click+=new System.EventHandler(owner.Get);
			form.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			form.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			form.ClientSize=new System.Drawing.Size(271, 249);
			// Controls are added in reverse creation order; placement comes from the explicit
			// Location values and tab order from TabIndex, not from this order.
			form.Controls.Add(owner.Buffer);
			form.Controls.Add(owner.Version);
			form.Controls.Add(owner.Sent);
			form.Controls.Add(owner.Table);
			form.Controls.Add(owner.Sync);
			form.Controls.Add(owner.Bkgd);
			form.Controls.Add(owner.Builtin);
			form.Controls.Add(owner.Level);
			form.Controls.Add(owner.Column);
			form.Controls.Add(owner.Empty);
			form.Controls.Add(owner.Pickup);
			form.Controls.Add(owner.Editing);
			form.FormBorderStyle=System.Windows.Forms.FormBorderStyle.Fixed3D;
			form.MaximizeBox=false;
			form.MinimizeBox=false;
			((System.Windows.Forms.Control)form).Name=ExportBarArgs.System;
			form.ShowIcon=false;
			form.ShowInTaskbar=false;
			form.Text=GridTool.Async;
			form.ResumeLayout(false);
		}

		/// <summary>
		/// Returns false only when the request throws a WebException. Any other outcome returns
		/// true, including a response with Mode or Frerr false, in which case Data and all rows
		/// keep their previous contents. For example, a response with two entries fills rows one
		/// and two and clears row three, disabling its button.
		/// </summary>
		public bool Top(NameEast file)
		{
			bool result;

			this.Identifier=file;
			result=true;

			ServerRequest request=ServerRequest.ServerReq(this.Identifier, ViewToolAudit.Processor, null);

			try
			{
				FieldTool response=(FieldTool)request.GetResponse();

				if (response.Mode&&response.Frerr)
				{
					// Data takes the new array before the null check, so a null Count leaves Data
					// null and resets all three rows.
					this.Data=response.Count;

					if (this.Data!=null)
					{
						// Each row is filled only if the array is long enough for its index;
						// otherwise it gets the null reset, so a shorter list never leaves a stale
						// entry visible.
						if (response.Count.Length>0)
						{
							Checked(response.Count[0]);
						}
						else
						{
							Checked(null);
						}

						if (response.Count.Length>1)
						{
							Compare(response.Count[1]);
						}
						else
						{
							Compare(null);
						}

						if (response.Count.Length>2)
						{
							Cannot(response.Count[2]);
						}
						else
						{
							Cannot(null);
						}
					}
					else
					{
						Checked(null);
						Compare(null);
						Cannot(null);
					}
				}
			}
			catch (System.Net.WebException)
			{
				result=false;
			}

			return result;
		}

		/// <summary>
		/// Handler for the Buffer button; it closes the dialog.
		/// </summary>
		public void Get(object hdc, System.EventArgs source)
		{
			Close();
		}

		/// <summary>
		/// Fills row one from an entry, or resets it when given null. The button's text and
		/// accessible name are both set to Type.Code followed by the entry name. A null entry also
		/// disables the button, so Name cannot be clicked for an empty row. Compare and Cannot do
		/// the same for rows two and three.
		/// </summary>
		public void Checked(ObjectHelper key)
		{
			if (key != null)
			{
				this.Editing.Text=key.NameNothing;
				this.Pickup.Text=key.Grid;
				this.Level.Text=Level.AccessibleName=Type.Code+key.NameNothing;
				this.Level.Enabled=true;
			}
			else
			{
				this.Editing.Text=OverlappedClientExpression.Shared;
				this.Pickup.Text=BaseEncoderButton.Date;
				this.Level.Text=Level.AccessibleName=BuilderEntry.Items;
				this.Level.Enabled=false;
			}
		}

		public void Compare(ObjectHelper bounds)
		{
			if (bounds != null)
			{
				this.Builtin.Text=bounds.NameNothing;
				this.Bkgd.Text=bounds.Grid;
				this.Sync.Text=Sync.AccessibleName=Type.Code+bounds.NameNothing;
				this.Sync.Enabled=true;
			}
			else
			{
				this.Builtin.Text=OverlappedClientExpression.Shared;
				this.Bkgd.Text=BaseEncoderButton.Date;
				this.Sync.Text=Sync.AccessibleName=BuilderEntry.Items;
				this.Sync.Enabled=false;
			}
		}

		public void Cannot(ObjectHelper bits)
		{
			if (bits != null)
			{
				this.Table.Text=bits.NameNothing;
				this.Sent.Text=bits.Grid;
				this.Version.Text=Version.AccessibleName=Type.Code+bits.NameNothing;
				this.Version.Enabled=true;
			}
			else
			{
				this.Table.Text=OverlappedClientExpression.Shared;
				this.Sent.Text=BaseEncoderButton.Date;
				this.Version.Text=Version.AccessibleName=BuilderEntry.Items;
				this.Version.Enabled=false;
			}
		}

		/// <summary>
		/// Calls GetEvent only when Data holds a first entry, then re-runs Top whether or not the
		/// user confirmed or the request succeeded.
		/// </summary>
		public void Name(object binder, System.EventArgs column)
		{
			if (this.Data.Length>0)
			{
				GetEvent(this.Data[0]);
			}
			Top(this.Identifier);
		}

		public void Items(object context, System.EventArgs cls)
		{
			if (this.Data.Length>1)
			{
				GetEvent(this.Data[1]);
			}
			Top(this.Identifier);
		}

		public void Scroll(object cmd, System.EventArgs selected)
		{
			if (this.Data.Length>2)
			{
				GetEvent(this.Data[2]);
			}
			Top(this.Identifier);
		}

		/// <summary>
		/// Returns true only after the user answers Yes and the request returns both Mode and Frerr
		/// true. Answering No returns false and sends nothing. A failed response or a WebException
		/// shows an error box and returns false. When the entry's Label flag is set, the prompt
		/// gets extra text and a successful request also deletes a file.
		/// </summary>
		public bool GetEvent(ObjectHelper context)
		{
			string message;
			bool result=false;

			message=string.Format(DatadirViewFlag.InvalidErase, context.NameNothing);

			if (context.Label)
			{
				message+=TunnelSource.Stub;
			}

			if (MessageBox.Show(this, message, BuilderEntry.Items, 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// The request carries the chosen entry's Object together with the identifier
				// stored by Top.
				ServerRequest request=ServerRequest.ServerReq(this.Identifier, VerticalArgsSite.Adapter, context.Object);

				try
				{
					FieldTool response=(FieldTool)request.GetResponse();

					if (response.Mode)
					{
						if (response.Frerr)
						{
							MessageBox.Show(this, response.Setpenwindows, SizelAttribute.Csidl, 
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							result=true;

							if (context.Label)
							{
								string identifierText=this.Identifier.Text;

								try
								{
									// The file path is derived from the identifier's Text by
									// HtmlMethod.Get. Any exception from the delete is swallowed,
									// so the method still returns true.
									System.IO.File.Delete(HtmlMethod.Get(identifierText));
								}
								catch
								{
								}
							}
							return result;
						}
					}

					// Reached when Mode is false or Frerr is false; the message is formatted with
					// the entry's name.
					MessageBox.Show(this, string.Format(InfoResult.Perm, context.NameNothing), 
						ArgsSize.Time, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				catch (System.Net.WebException)
				{
					MessageBox.Show(this, InterfaceWindows.Getitemheight, HttpIdn.Show, 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}

			return result;
		}
	}

	public static class LibConv
	{
		/// <summary>
		/// Maps exactly two input strings to replacement values. Any other input, including null,
		/// returns the default BaseEncoderButton.Date.
		/// </summary>
		public static string Info(string param)
		{
			string result=BaseEncoderButton.Date;

			if (param==EventHost.NameUnresolved)
			{
				result=PermissionInterface.Message;
			}
			else if (param==ContextBuilderWorker.ChangedTrust)
			{
				result=TreeManager.Num;
			}

			return result;
		}
	}

	public class FontsServicesBar : TextBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public System.ComponentModel.IContainer Date;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool qos)
		{
			if (qos)
			{
				if (Date!=null)
				{
					Date.Dispose();
				}
			}
			base.Dispose(qos);
		}

		public FontsServicesBar()
		{
			SuspendLayout();
			AccessibleDescription=CodecCollection.ValueSep;
			AccessibleName=NameScoped.Sort;
			ResumeLayout(false);

			// The handler is attached after layout resumes. Add assigns Text itself, which raises
			// TextChanged, so Add also runs on the text it just produced.
			TextChanged+=new System.EventHandler(this.Add);	
		}

		/// <summary>
		/// Keeps only the letters and digits, caps them at 25, upper-cases them and inserts
		/// OleFlags.Url after every five characters. For example, "ab-12cd34ef" filters to
		/// "AB12CD34EF" (10 characters), which takes the length&gt;5 branch and becomes "AB12C",
		/// then OleFlags.Url, then "D34EF".
		/// </summary>
		public void Add(object recreate, System.EventArgs context)
		{
			string text=this.Text;
			string filtered=BaseEncoderButton.Date;
			int index=0;

			while (index<text.Length)
			{
				int current=index;
				char character;

				if (char.IsLetterOrDigit(character=text[current]))
				{
					filtered+=character;
				}
				index=current+1;
			}

			// The 25-character cap is applied before splitting, so the longest branch gives four
			// full groups of five plus a final group of up to five.
			if (filtered.Length>25)
			{
				filtered=filtered.Substring(0, 25);
			}

			text=filtered.ToUpper();

			// The branches are checked from the longest length down; each one emits full
			// five-character groups and leaves the remainder, one to five characters, as the last
			// group.
			if (text.Length>20)
			{
				this.Text=text.Substring(0, 5)+OleFlags.Url+text.Substring(5, 5)+OleFlags.Url+text.Substring(10, 5)+OleFlags.Url+text.Substring(15, 5)+OleFlags.Url+text.Substring(20);
			}
			else if (text.Length>15)
			{
				this.Text=text.Substring(0, 5)+OleFlags.Url+text.Substring(5, 5)+OleFlags.Url+text.Substring(10, 5)+OleFlags.Url+text.Substring(15);
			}
			else if (text.Length>10)
			{
				this.Text=text.Substring(0, 5)+OleFlags.Url+text.Substring(5, 5)+OleFlags.Url+text.Substring(10);
			}
			else if (text.Length>5)
			{
				this.Text=text.Substring(0, 5)+OleFlags.Url+text.Substring(5);
			}
			else
			{
				this.Text=text;
			}

			// Assigning Text moves the caret, so it is placed back at the end of the text to let
			// typing continue there.
			this.Select(this.Text.Length, 0);
		}
	}
}
