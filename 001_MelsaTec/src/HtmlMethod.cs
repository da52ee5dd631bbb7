using System;
using System.IO;

namespace MelsaTec
{
	/// <summary>
	/// Builds licence file locations under shared application data, one per known product.
	/// </summary>
	public class HtmlMethod
	{
		public static string Get(string key)
		{
			// Example: folder\name plus VarBarFlag.Tab, with every FileWebElement.Root removed
			// from the name.
			return Path.Combine(Set(key), Invoke(key).Replace(FileWebElement.Root, BaseEncoderButton.Date) + VarBarFlag.Tab);
		}

		public static string Set(string message)
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ReferenceProperty.Seed), Invoke(message));
		}

		/// <summary>
		/// An unknown product maps to BaseEncoderButton.Date, so Set then resolves to the shared
		/// base folder.
		/// </summary>
		public static string Invoke(string value)
		{
			string result = BaseEncoderButton.Date;
			if (value == EventHost.NameUnresolved)
			{
				result = ChildCategory.Mouse;
			}
			else if (value == ContextBuilderWorker.ChangedTrust)
			{
				result = DataCopyStatement.EventProtocol;
			}
			else if (value == AspConversion.Strip)
			{
				result = OptionDataAssembly.Sid;
			}
			return result;
		}
	}
}
