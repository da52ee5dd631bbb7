using System;
using System.Net;
using System.Windows.Forms;

namespace MelsaTec
{
	public class d0002jfknalw
	{
		/// <summary>
		/// Days between online rechecks.
		/// </summary>
		internal static int Name = 15;

		/// <summary>
		/// Grace days during which an offline recheck failure is tolerated.
		/// </summary>
		internal static int Item = 30;

		public static bool z320000fjs(Form owner, string product)
		{
			// This product skips all licence checks.
			if (product == AspConversion.Strip)
			{
				return true;
			}
			string text = HtmlMethod.Get(product);
			NameEast license = null;
			try
			{
				license = new NameEast(text, product);
				LicenseManagerService server = new LicenseManagerService(product);
				DateTime now = DateTime.Now;
				// The licence must match both the server identity and this machine, or it is
				// rejected.
				if (!(license.Text == server.ProductId && license.Ydm == AssemblyProxyStyle.Try()))
				{
					throw new InvalidLicenseException();
				}
				// A clock set earlier than the last check also forces a recheck.
				if ((now - license.Lambda.Value).TotalDays >= (double)Name || now < license.Lambda.Value)
				{
					// Stamped before contacting the server, so Create sees the attempt time.
					license.Name = DateTime.Now;
					try
					{
						if (!server.VerifyLicense(license))
						{
							throw new InvalidLicenseException();
						}
						license.Lambda = DateTime.Now;
					}
					catch (InvalidLicenseException)
					{
						throw;
					}
					catch (Exception ex)
					{
						// Only past the grace period, e.g. 31 days since Lambda, does a failure
						// count; within it, the old licence is saved and accepted.
						if ((now - license.Lambda.Value).TotalDays >= (double)Item || now < license.Lambda.Value)
						{
							// A network failure shows a message and returns false without
							// prompting; other failures fall through to the prompt.
							if (ex is WebException)
							{
								MessageBox.Show(owner, SurrogateRestrictionMapping.Color, MaskedDesigner.Focus, MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return false;
							}
							throw new InvalidLicenseException();
						}
					}
				}
				license.Global(text);
				return true;
			}
			catch (Exception)
			{
				// Any failure ends in a prompt; the result is true only if a licence was obtained.
				if ((license = NameEast.Down(product, owner)) == null)
				{
					return license != null;
				}
				try
				{
					license.Global(text);
					return license != null;
				}
				catch (Exception ex2)
				{
					MessageBox.Show(ex2.ToString());
					return license != null;
				}
			}
		}
	}
}
