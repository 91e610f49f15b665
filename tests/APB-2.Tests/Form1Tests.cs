using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace APB_2.Tests
{
	public class Form1Tests
	{
		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls[name];
		}

		[Fact]
		public void StartAndScanComPortListEachSerialPortOnce()
		{
			using (Form1 form = new Form1()) {
				form.Show();
				ComboBox ports = Find<ComboBox>(form, "comboBox_port");
				for (int scan = 0; scan < 2; scan++) {
					string[] names = SerialPort.GetPortNames();
					Assert.Equal(names.Length, ports.Items.Count);
					for (int i = 0; i < names.Length; i++)
						Assert.Contains(names[i], (string)ports.Items[i]);
					Assert.Equal(names.Length - 1, ports.SelectedIndex);
					Find<Button>(form, "button_ScanCom").PerformClick();
				}
			}
		}

		[Fact]
		public void OpenComWithNoPortChosenPrintsError()
		{
			using (Form1 form = new Form1()) {
				form.Show();
				Find<ComboBox>(form, "comboBox_port").SelectedIndex = -1;
				Find<Button>(form, "button_OpenCOM").PerformClick();
				Assert.Contains("ERROR:  Can't open Com port", Find<RichTextBox>(form, "richTextBox1").Text);
			}
		}
	}
}
