using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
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

		/// <summary>
		/// A fresh board stand-in at /dev/ttyUSB0, started and stopped through stubs/apb2-board
		/// </summary>
		sealed class Board : IDisposable
		{
			readonly Process process = Process.Start(new ProcessStartInfo(
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/apb2-board"), "cat") {
				UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });

			public Board()
			{
				// cat answers once the stand-in is linked
				process.StandardInput.WriteLine("linked");
				Assert.Equal("linked", process.StandardOutput.ReadLine());
			}

			public void Dispose()
			{
				process.StandardInput.Close();
				process.WaitForExit();
			}
		}

		static void WaitFor(RichTextBox box, string text)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!box.Text.Contains(text) && watch.ElapsedMilliseconds < 10000) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.Contains(text, box.Text);
		}

		static Form1 OpenBoard()
		{
			Form1 form = new Form1();
			form.Show();
			ComboBox ports = Find<ComboBox>(form, "comboBox_port");
			ports.SelectedIndex = ports.Items.IndexOf("/dev/ttyUSB0");
			Find<Button>(form, "button_OpenCOM").PerformClick();
			Assert.Contains("Open /dev/ttyUSB0", Find<RichTextBox>(form, "richTextBox1").Text);
			return form;
		}

		[Theory]
		[InlineData("button_Version", null, null, "FPGA write (hex)")]
		[InlineData("button_DataFlashID", null, null, "DataFlash ID: 1F 26 00")]
		[InlineData("button_DataFLashReadPage", "textBox_page", "7", "DataFlash page 7:")]
		public void CommandShowsTheBoardsAnswer(string button, string textBox, string text, string answer)
		{
			using (new Board())
			using (Form1 form = OpenBoard()) {
				if (textBox != null)
					Find<TextBox>(form, textBox).Text = text;
				Find<Button>(form, button).PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), answer);
			}
		}

		[Fact]
		public void FpgaReadShowsWhatFpgaWriteStored()
		{
			using (new Board())
			using (Form1 form = OpenBoard()) {
				Find<TextBox>(form, "textBox_wadrs").Text = "12";
				Find<TextBox>(form, "textBox_wdata").Text = "abcd";
				Find<Button>(form, "button_FPGAWrite").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "OK");
				Find<TextBox>(form, "textBox_radrs").Text = "12";
				Find<Button>(form, "button_FPGARead").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "r 0012 0000ABCD");
			}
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
