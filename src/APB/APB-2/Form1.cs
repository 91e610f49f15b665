/*
 * A serial-port console for a board: each button sends a short text command over the chosen COM
 * port, and whatever the board sends back is appended to the read-only text box. Ports are listed
 * by joining the system port names with WMI serial port entries, so PortList and the combo box
 * items line up by index. Replies arrive through DataReceived, or through a polling thread, and
 * are passed to the UI thread with Invoke. For the program and config commands, OpenFile loads a
 * file into buf and filesize, and a separate thread then writes those bytes to the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;       //WMI（Windows Management Instrumentation）を参照するための名前空間

namespace APB_2
{
	public partial class Form1 : Form
	{
		// フィールド
		System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort();
		/// <summary>
		/// Written by the receive handler off the UI thread and read by the FPGA Config click to
		/// check the board's reply.
		/// </summary>
		volatile string msg = "";
		/// <summary>
		/// Set by OpenFile and read by tsenddata; 0 means no file was chosen.
		/// </summary>
		int filesize = 0;
		byte[] buf = new byte[1];
		/// <summary>
		/// After ListComport, holds only names that also have a WMI entry, in the same order as the
		/// combo box items.
		/// </summary>
		string[] PortList;


		public Form1()
		{
			InitializeComponent();
			port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(port_DataReceived);
			// Mono は DataReceived を発生させないので、受信を見張るスレッドから呼ぶ
			if (Type.GetType("Mono.Runtime") != null)
				new System.Threading.Thread(WatchDataReceived) { IsBackground = true }.Start();
			ListComport();
			richTextBox1.Font =
				new System.Drawing.Font("ＭＳ ゴシック", richTextBox1.SelectionFont.Size);
		}
		~Form1()
		{
			if (port.IsOpen) port.Close();
		}

		//////////////
		// COM ポートの列挙
		//////////////
		void ListComport()
		{
			PortList = System.IO.Ports.SerialPort.GetPortNames();
			// SELECT文にてシリアルポートを検索するクエリを作成し、
			ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
			// そのクエリをManagementObjectSearcherクラスに渡す
			List<ManagementBaseObject> MOC =
				MOS.Get().Cast<ManagementBaseObject>().ToList();
			// PortList（ポートの配列)
			// MOC（ManagementBaseObjectの配列）
			// p["DeviceID"].ToString()（ポート名）
			// p["Caption"]（表題：名前）
			List<object> CaptionList =
				PortList.Join(MOC, n => n, p => p["DeviceID"].ToString(), (n, p) => p["Caption"]).ToList();
			// Join keeps the order of PortList and drops names without a matching DeviceID from
			// both lists, e.g. COM1 and COM3 with only COM3 in WMI gives one entry.
			PortList =
				PortList.Join(MOC, n => n, p => p["DeviceID"].ToString(), (n, p) => n).ToArray();
			comboBox_port.Items.Clear();
			foreach (string s in CaptionList)
				comboBox_port.Items.Add(s);

			// With no ports nothing is selected, so Open COM indexes PortList with -1, which
			// throws and is reported as an error.
			if (comboBox_port.Items.Count > 0)
				comboBox_port.SelectedIndex = comboBox_port.Items.Count - 1;
		}

		void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			if (port.IsOpen) {
				// msg is set before Invoke so that FPGA Config can read the reply even while the
				// UI thread is busy.
				msg = port.ReadExisting();
				richTextBox1.Invoke(
				  new EventHandler(delegate {
					  richTextBox1.SelectionStart = richTextBox1.Text.Length;
					  richTextBox1.SelectedText = msg;
					  richTextBox1.ScrollToCaret();
				  }));
			}
		}

		void WatchDataReceived()
		{
			// Polls every 10 ms; the handler ignores its arguments, so null is passed.
			while (true) {
				try {
					if (port.IsOpen && port.BytesToRead > 0)
						port_DataReceived(port, null);
				} catch (Exception) {
					// ポートが無くなっても（ボードを外した時など）落ちないように
				}
				System.Threading.Thread.Sleep(10);
			}
		}

		//////////////
		// UI イベント
		//////////////
		void button_ScanCOM_Click(object sender, EventArgs e)
		{
			ListComport();
		}

		void button_OpenCOM_Click(object sender, EventArgs e)
		{
			try {
				if (port.IsOpen) port.Close();
				port.PortName = PortList[comboBox_port.SelectedIndex];
				port.Open();
			} catch (Exception) {
				Print("\rERROR:  Can't open Com port\r");
			}
			if (port.IsOpen) {
				Print("\rOpen " + port.PortName + "\r");
			}
		}

		void button_Version_Click(object sender, EventArgs e)
		{
			PortWrite("\r");
		}

		void button_DataFlashID_Click(object sender, EventArgs e)
		{
			PortWrite("d\r");
		}

		void button_DataFLashReadPage_Click(object sender, EventArgs e)
		{
			PortWrite("dr" + textBox_page.Text + "\r");
		}

		/// <summary>
		/// DataFlash Program
		/// </summary>
		void button_DataFLashProgram_Click(object sender, EventArgs e)
		{
			// まず dp と打って OpenFile する
			if (port.IsOpen) {
				// No carriage return yet: the file bytes follow, or a lone carriage return ends
				// the command if the dialog was cancelled.
				PortWrite("dp");
				OpenFile();
				if (filesize != 0) {
					// The write runs on its own thread so the UI thread stays free to show
					// incoming text through Invoke.
					System.Threading.Thread thread =
					  new System.Threading.Thread(
					  new System.Threading.ThreadStart(tsenddata));
					thread.Start();
				} else {
					PortWrite("\r");
				}
			}
		}

		/// <summary>
		/// FPGA Config
		/// 通常は自動で FPGA 書き込みをしているが、手動で NAND から FPGA の自動書き込みを行う
		/// </summary>
		void button_FPGAConfig_Click(object sender, EventArgs e)
		{
			// まず c と打って OpenFile する    
			if (port.IsOpen) {
				// Cleared so that only the reply to "c" is checked after the 200 ms wait; a reply
				// ending in ">" means no file is needed.
				msg = "";
				PortWrite("c");
				// reply=無し -> NAND起動失敗
				// reply=">" -> NAND起動成功
				System.Threading.Thread.Sleep(200);
				if (msg.EndsWith(">"))
					return;

				OpenFile();
				if (filesize != 0) {
					System.Threading.Thread thread =
					  new System.Threading.Thread(
					  new System.Threading.ThreadStart(tsenddata));
					thread.Start();
				} else {
					PortWrite("\r");
				}
			}
		}

		void tsenddata()
		{
			port.Write(buf, 0, filesize);
		}

		void button_FPGAWrite_Click(object sender, EventArgs e)
		{
			// Text boxes are sent as typed; the defaults give "w0000 1" plus a carriage return.
			PortWrite("w" + textBox_wadrs.Text + " " + textBox_wdata.Text + "\r");
		}

		void button_FPGARead_Click(object sender, EventArgs e)
		{
			PortWrite("r" + textBox_radrs.Text + "\r");
		}

		////////////////////
		// OpenFileDialog
		////////////////////
		void OpenFile()
		{
			// ファイルを OpenFileDialog で取得する
			System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();

			// 最初に表示するフォルダを指定する
			// 例：「C:\」
			fileDialog.InitialDirectory = @"";
			// ファイルの種類を設定する
			fileDialog.Filter = "bitファイル(*.bit)|*.bit|すべてのファイル(*.*)|*.*";
			// 初期のフィルタを「bitファイル」にする
			fileDialog.FilterIndex = 1;
			// タイトルを設定する
			fileDialog.Title = "書き込むファイルを選択してください";
			// ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
			fileDialog.RestoreDirectory = true;

			// Reset so that a cancelled dialog leaves 0, which both callers treat as no file.
			filesize = 0;
			// ダイアログを表示する
			if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// ファイルをstreamで開く
				System.IO.FileStream fs = new System.IO.FileStream(fileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				filesize = (int)fs.Length;
				buf = new byte[filesize]; //配列を用意する。
				fs.Read(buf, 0, filesize); //fileから読み込む。
				fs.Close();
				Print(fileDialog.FileName + "\n");
			}
		}

		////////////
		// Print 系
		////////////
		void Print(string msg)
		{
			// Moving the caret to the end and replacing the empty selection appends the text.
			richTextBox1.SelectionStart = richTextBox1.Text.Length;
			richTextBox1.SelectedText = msg;
			richTextBox1.ScrollToCaret();
		}

		/// <summary>
		/// SerialPort Write with Try catch
		/// </summary>
		/// <param name="msg"></param>
		void PortWrite(string msg)
		{
			try {
				if (port.IsOpen)
					port.Write(msg);
			} catch (Exception e) {
				// Write errors are shown in the text box instead of being thrown to the caller.
				Print(e.ToString());
			}
		}

	}
}
