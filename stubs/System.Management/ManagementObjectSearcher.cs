// Stand-in for WMI (System.Management), which Mono does not implement: it answers the one query
// that Form1 makes, "SELECT * FROM WIN32_SerialPort", with one object per serial port present.
using System.Collections;
using System.IO;

namespace System.Management
{
	public class ManagementObjectSearcher
	{
		/// <summary>
		/// The query is ignored; WMI would run it.
		/// </summary>
		public ManagementObjectSearcher(string queryString)
		{
		}

		public ManagementObjectCollection Get()
		{
			return new ManagementObjectCollection();
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		public IEnumerator GetEnumerator()
		{
			foreach (string name in System.IO.Ports.SerialPort.GetPortNames())
				yield return new ManagementBaseObject(name);
		}
	}

	public class ManagementBaseObject
	{
		readonly string deviceID, caption;

		internal ManagementBaseObject(string name)
		{
			// the kernel names the product of a USB serial adapter
			string product = "/sys/class/tty/" + Path.GetFileName(name) + "/device/../../product";
			deviceID = name;
			caption = File.Exists(product) ? File.ReadAllText(product).Trim() + " (" + name + ")" : name;
		}

		public object this[string propertyName]
		{
			get { return propertyName == "DeviceID" ? deviceID : propertyName == "Caption" ? caption : null; }
		}
	}
}
