using System;
using System.Xml;

namespace MelsaTec
{
	/// <summary>
	/// Licence details parsed from XML by Changed; all text fields start as BaseEncoderButton.Date
	/// until parsed.
	/// </summary>
	public class FieldTool
	{
		public string Cmsg = BaseEncoderButton.Date;
		public string Checked = BaseEncoderButton.Date;
		public string Lpfn = BaseEncoderButton.Date;
		public string Metadata = BaseEncoderButton.Date;
		public string Color = BaseEncoderButton.Date;
		public string Key = BaseEncoderButton.Date;
		public string Net = BaseEncoderButton.Date;
		public string Setpenwindows = BaseEncoderButton.Date;

		public ObjectHelper[] Count;

		public string Version
		{
			get
			{
				return Cmsg;
			}
			set
			{
				Cmsg = value;
			}
		}

		public string UserName
		{
			get
			{
				return Metadata;
			}
		}

		public string LicenseKey
		{
			get
			{
				return Color;
			}
		}

		public bool Mode;

		public bool Frerr;

		public int Lib;

		/// <summary>
		/// Returns false if the XML or any required field is missing or malformed; fields read
		/// before the failure keep their new values.
		/// </summary>
		public bool Changed(string value)
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, external entities and DTDs are not fetched while parsing.
				xmlDocument.XmlResolver = null;
				// Leading and trailing NUL and newline padding would otherwise make LoadXml reject
				// the text.
				xmlDocument.LoadXml(value.Trim(new char[2]
				{
					'\0',
					'\n'
				}));
				Cmsg = xmlDocument.DocumentElement.Attributes[ExceptionAttribute.Visible].Value;
				Lpfn = xmlDocument.DocumentElement.Attributes[Partition.Clr].Value;
				Metadata = xmlDocument.DocumentElement[CaptionPropertyPermission.ValueException].InnerText;
				Color = xmlDocument.DocumentElement[StringCategorySearch.Path].InnerText;
				Net = xmlDocument.DocumentElement[ValuePointerSecurity.Calg].InnerText;
				Setpenwindows = xmlDocument.DocumentElement[RemotingModal.Node].InnerText;
				// A non-numeric value throws FormatException, so the whole parse returns false.
				Lib = Convert.ToInt32(xmlDocument.DocumentElement[SurrogateResultPing.DescrTop].InnerText);
				// The module list is optional: if it is absent or an entry is malformed, the
				// licence still parses, and Count stays null or partly filled.
				try
				{
					XmlNodeList childNodes = xmlDocument.DocumentElement[ViewToolAudit.Processor].ChildNodes;
					Count = new ObjectHelper[childNodes.Count];
					for (int i = 0; i < childNodes.Count; i++)
					{
						Count[i] = new ObjectHelper(childNodes[i]);
					}
				}
				catch
				{
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
