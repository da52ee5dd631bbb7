using System;
using System.Xml;

namespace MelsaTec
{
	/// <summary>
	/// One licence module read from an XML node.
	/// </summary>
	public class ObjectHelper
	{
		public string Object = BaseEncoderButton.Date;

		public string NameNothing = BaseEncoderButton.Date;

		public string Grid = BaseEncoderButton.Date;

		public bool Label;

		public string Name
		{
			get
			{
				return NameNothing;
			}
			set
			{
				NameNothing = value;
			}
		}

		/// <summary>
		/// A missing attribute or child element throws here, and FieldTool drops the module list.
		/// </summary>
		public ObjectHelper(XmlNode bytes)
		{
			Object = bytes.Attributes[DialogGrid.Dfcs].Value;
			NameNothing = bytes[EventCellGlobal.EventSet].InnerText;
			Grid = bytes[PublicOneRegex.Cor].InnerText;
			// Label is optional; a missing or non-boolean value leaves it false.
			try
			{
				Label = Convert.ToBoolean(bytes.Attributes[ItemRow.Enc].Value);
			}
			catch
			{
			}
		}
	}
}
