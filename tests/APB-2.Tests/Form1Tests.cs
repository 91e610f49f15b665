/*
 * Runs Form1 through its named controls against a board process linked to /dev/ttyUSB0 and checks
 * the replies that appear in richTextBox1. Each board test starts a fresh Board, opens the port
 * with OpenBoard, clicks buttons, then polls the text box with WaitFor while pumping window
 * messages. Open dialogs are answered by a timer that looks for any open form other than Form1.
 * Parallelization is off because the tests share one port path, one temp file and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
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
			// Only direct children of the form are searched by Name, so a control nested in a
			// container would not be found.
			return (T)form.Controls[name];
		}

		/// <summary>
		/// A fresh board stand-in at /dev/ttyUSB0, started and stopped through stubs/apb2-board
		/// </summary>
		sealed class Board : IDisposable
		{
			/// <summary>
			/// The path climbs five directories from the test output folder to the repository's
			/// stubs folder. Stdin and stdout are redirected so the constructor can handshake and
			/// Dispose can end the input.
			/// </summary>
			readonly Process process = Process.Start(new ProcessStartInfo(
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/apb2-board"), "cat") {
				UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });

			public Board()
			{
				// cat answers once the stand-in is linked
				process.StandardInput.WriteLine("linked");
				// This blocks until the echoed line comes back, so the port exists before the form
				// scans for it.
				Assert.Equal("linked", process.StandardOutput.ReadLine());
			}

			public void Dispose()
			{
				process.StandardInput.Close();
				// Waiting for exit keeps the boards of consecutive tests from overlapping on the
				// same port.
				process.WaitForExit();
			}
		}

		static void WaitFor(RichTextBox box, string text)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// Polls for up to 10 s. DoEvents lets the form handle serial replies and timer ticks
			// on this thread; if the text never appears, the Assert below fails and shows the
			// box's text.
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
			// IndexOf gives -1 when the port is not listed, which leaves no port selected.
			ports.SelectedIndex = ports.Items.IndexOf("/dev/ttyUSB0");
			Find<Button>(form, "button_OpenCOM").PerformClick();
			// This is checked right after the click without WaitFor, so the form must print the
			// Open line synchronously.
			Assert.Contains("Open /dev/ttyUSB0", Find<RichTextBox>(form, "richTextBox1").Text);
			return form;
		}

		static IEnumerable<Control> AllControls(Control parent)
		{
			// Depth-first: each control is yielded before its descendants.
			foreach (Control control in parent.Controls)
				foreach (Control child in new[] { control }.Concat(AllControls(control)))
					yield return child;
		}

		/// <summary>
		/// Answers the next Open dialog as a user would: the file's full path, or Cancel where file is null.
		/// The timer stays enabled while no dialog has opened.
		/// </summary>
		static System.Windows.Forms.Timer AnswerOpenDialog(string file)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
				if (dialog == null)
					return;
				// Stopping before the click keeps the same dialog from being answered twice.
				// Enabled is then false, which the tests use as proof that a dialog opened.
				timer.Stop();
				List<Control> controls = AllControls(dialog).ToList();
				if (file != null)
					controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
				controls.OfType<Button>().First(b => b.Text == (file != null ? "Open" : "Cancel")).PerformClick();
			};
			timer.Start();
			return timer;
		}

		static string WriteFile(string bytes)
		{
			// The same path is overwritten by each test.
			string file = Path.Combine(Path.GetTempPath(), "APB-2.Tests.bit");
			File.WriteAllText(file, bytes);
			return file;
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
				// Waiting for OK makes the write finish before the read is sent.
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "OK");
				Find<TextBox>(form, "textBox_radrs").Text = "12";
				Find<Button>(form, "button_FPGARead").PerformClick();
				// 12 and abcd go in as hex, and the board pads its answer to 4 and 8 digits,
				// giving 0012 and 0000ABCD.
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "r 0012 0000ABCD");
			}
		}

		[Fact]
		public void DataFlashProgramWritesTheFileThatFpgaConfigLoadsWithoutDialog()
		{
			using (new Board())
			using (Form1 form = OpenBoard()) {
				RichTextBox text = Find<RichTextBox>(form, "richTextBox1");
				System.Windows.Forms.Timer dialog = AnswerOpenDialog(WriteFile("0123456789"));
				Find<Button>(form, "button_DataFLashProgram").PerformClick();
				WaitFor(text, "DataFlash Program: 10 bytes");
				Assert.False(dialog.Enabled);
				// the board answers > within the 200 ms: configured from the DataFlash, no dialog
				dialog = AnswerOpenDialog(null);
				Find<Button>(form, "button_FPGAConfig").PerformClick();
				WaitFor(text, ">");
				// Enabled still true means no dialog opened. Stopping the timer keeps it from
				// answering a later dialog.
				Assert.True(dialog.Enabled);
				dialog.Stop();
				Find<Button>(form, "button_DataFLashReadPage").PerformClick();
				// "0123456789" is ASCII 30 to 39, followed by bytes still erased to FF.
				WaitFor(text, "000: 30 31 32 33 34 35 36 37 38 39 FF FF");
			}
		}

		[Fact]
		public void DataFlashProgramCancelledSendsCR()
		{
			using (new Board())
			using (Form1 form = OpenBoard()) {
				System.Windows.Forms.Timer dialog = AnswerOpenDialog(null);
				Find<Button>(form, "button_DataFLashProgram").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "dp: cancelled");
				Assert.False(dialog.Enabled);
			}
		}

		[Fact]
		public void FpgaConfigWithErasedDataFlashSendsTheChosenFile()
		{
			using (new Board())
			using (Form1 form = OpenBoard()) {
				System.Windows.Forms.Timer dialog = AnswerOpenDialog(WriteFile("bitstream"));
				Find<Button>(form, "button_FPGAConfig").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "FPGA Config: 9 bytes");
				Assert.False(dialog.Enabled);
			}
		}

		[Fact]
		public void FpgaConfigOnAnotherBoardAfterThePromptSendsTheChosenFile()
		{
			Form1 form;
			using (new Board()) {
				form = OpenBoard();
				// The timer is not kept because it stops itself once it has answered.
				AnswerOpenDialog(WriteFile("0123456789"));
				Find<Button>(form, "button_DataFLashProgram").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "DataFlash Program: 10 bytes");
				Find<Button>(form, "button_FPGAConfig").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), ">");
			}
			// the next board's DataFlash is erased: it answers c with no >
			using (new Board())
			using (form)
			using (System.Windows.Forms.Timer dialog = AnswerOpenDialog(WriteFile("bitstream"))) {
				// Clicking again opens the port on the new board.
				Find<Button>(form, "button_OpenCOM").PerformClick();
				Find<Button>(form, "button_FPGAConfig").PerformClick();
				WaitFor(Find<RichTextBox>(form, "richTextBox1"), "FPGA Config: 9 bytes");
				Assert.False(dialog.Enabled);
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
					// After every scan the last port listed is selected.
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
				// The message, including its double space, must match exactly.
				Assert.Contains("ERROR:  Can't open Com port", Find<RichTextBox>(form, "richTextBox1").Text);
			}
		}
	}
}
