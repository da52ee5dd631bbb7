// Stand-in for WMI (System.Management), which Mono does not implement: only the members that
// part 001 calls. It answers WMI's class and property names from this Linux machine: network
// adapters from /sys/class/net, disk drives from /sys/block. Nothing relates a Linux volume to a
// drive letter, so GetRelated finds nothing.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
	public class ManagementBaseObject
	{
		internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public object this[string propertyName]
		{
			get { return Properties.TryGetValue(propertyName, out object value) ? value : null; }
			set { Properties[propertyName] = value; }
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		public ManagementObjectCollection GetRelated(string relatedClass)
		{
			return new ManagementObjectCollection(new ManagementObject[0]);
		}
	}

	public class ManagementClass : ManagementObject
	{
		private readonly string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			IEnumerable<ManagementObject> instances = Enumerable.Empty<ManagementObject>();
			if (string.Equals(path, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
			{
				instances = Entries("/sys/class/net").Select(dir => Instance("MACAddress", Mac(Read(dir, "address"))));
			}
			else if (string.Equals(path, "Win32_DiskDrive", StringComparison.OrdinalIgnoreCase))
			{
				instances = Entries("/sys/block").Select(dir => Instance("SerialNumber", Read(dir, "device/serial") ?? Read(dir, "serial")));
			}
			return new ManagementObjectCollection(instances.ToList());
		}

		private static IEnumerable<string> Entries(string folder)
		{
			return Directory.Exists(folder) ? Directory.GetDirectories(folder).OrderBy(dir => dir, StringComparer.Ordinal) : Enumerable.Empty<string>();
		}

		private static string Read(string dir, string file)
		{
			string path = Path.Combine(dir, file);
			try
			{
				return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path).Trim() : null;
			}
			catch (IOException)
			{
				return null;
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
		}

		// WMI writes a MAC address in upper case and has none for an adapter without one.
		private static string Mac(string address)
		{
			return string.IsNullOrEmpty(address) || address.Trim('0', ':').Length == 0 ? null : address.ToUpperInvariant();
		}

		private static ManagementObject Instance(string property, object value)
		{
			ManagementObject instance = new ManagementObject();
			instance[property] = value;
			return instance;
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly IList<ManagementObject> items;

		internal ManagementObjectCollection(IList<ManagementObject> items)
		{
			this.items = items;
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
