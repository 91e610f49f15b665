// Stand-in for the APB-2 board (a device, not rebuilt): its monitor's commands, read from stdin and
// answered on stdout, so that socat can link it to a pseudo-terminal (see stubs/apb2-board).
// Its DataFlash (erased to FF at start) and its FPGA register map are kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace APB_2.Board
{
	static class Program
	{
		const int PageSize = 528, Pages = 4096;   // AT45DB161D
		const string Help = "APB-2 monitor 1.0 (board stand-in)\r\n"
			+ "  <CR>            version & help\r\n"
			+ "  d               DataFlash ID\r\n"
			+ "  dr<page>        DataFlash read page (decimal)\r\n"
			+ "  dp<file>        DataFlash program from page 0\r\n"
			+ "  c[<file>]       FPGA config from DataFlash, else from the file\r\n"
			+ "  r<adrs>         FPGA read (hex)\r\n"
			+ "  w<adrs> <data>  FPGA write (hex)";
		static readonly byte[] dataFlash = Enumerable.Repeat((byte)0xFF, PageSize * Pages).ToArray();
		static readonly Dictionary<uint, uint> registers = new Dictionary<uint, uint>();
		static readonly BlockingCollection<byte> input = new BlockingCollection<byte>();
		static readonly Stream output = Console.OpenStandardOutput();
		static int image;   // bytes of the FPGA image programmed into the DataFlash

		static void Main()
		{
			new Thread(ReadInput) { IsBackground = true }.Start();
			StringBuilder line = new StringBuilder();
			foreach (byte b in input.GetConsumingEnumerable()) {
				if (b != '\r') {
					line.Append((char)b);
					if (line.ToString() != "dp" && line.ToString() != "c")
						continue;
					Receive(line.ToString());
				} else {
					try {
						Reply(Execute(line.ToString()));
					} catch (Exception) {
						Reply("ERROR: " + line);
					}
				}
				line.Clear();
			}
		}

		static void ReadInput()
		{
			Stream stdin = Console.OpenStandardInput();
			byte[] chunk = new byte[4096];
			for (int n; (n = stdin.Read(chunk, 0, chunk.Length)) > 0; )
				for (int i = 0; i < n; i++)
					input.Add(chunk[i]);
			input.CompleteAdding();
		}

		static string Execute(string command)
		{
			if (command == "")
				return Help;
			if (command == "d")
				return "DataFlash ID: 1F 26 00";
			if (command.StartsWith("dr")) {
				int page = int.Parse(command.Substring(2));
				StringBuilder dump = new StringBuilder("DataFlash page " + page + ":");
				for (int i = 0; i < PageSize; i++)
					dump.Append((i % 16 == 0 ? "\r\n" + i.ToString("X3") + ":" : "") + " " + dataFlash[page * PageSize + i].ToString("X2"));
				return dump.ToString();
			}
			string[] args = command.Substring(1).Split(' ');
			uint adrs = Convert.ToUInt32(args[0], 16);
			if (command[0] == 'w' && args.Length == 2) {
				registers[adrs] = Convert.ToUInt32(args[1], 16);
				return "w " + adrs.ToString("X4") + " " + registers[adrs].ToString("X8") + " OK";
			}
			if (command[0] == 'r' && args.Length == 1) {
				uint data;
				registers.TryGetValue(adrs, out data);
				return "r " + adrs.ToString("X4") + " " + data.ToString("X8");
			}
			throw new FormatException();
		}

		/// <summary>
		/// dp and c: the file follows until the line is quiet; a lone CR cancels
		/// </summary>
		static void Receive(string command)
		{
			if (command == "c" && image > 0) {
				Write(">");   // the FPGA is configured from the DataFlash
				return;
			}
			List<byte> file = new List<byte>();
			byte b;
			// the user may take long to choose the file: the quiet is counted from its first byte
			for (int wait = Timeout.Infinite; input.TryTake(out b, wait); wait = 500)
				file.Add(b);
			if (file.Count == 1 && file[0] == '\r') {
				Reply(command + ": cancelled");
			} else if (command == "c") {
				Reply("FPGA Config: " + file.Count + " bytes");
			} else {
				file.CopyTo(dataFlash);
				image = file.Count;
				Reply("DataFlash Program: " + file.Count + " bytes");
			}
		}

		static void Reply(string text)
		{
			Write(text + "\r\n");
		}

		static void Write(string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			output.Write(bytes, 0, bytes.Length);
			output.Flush();
		}
	}
}
