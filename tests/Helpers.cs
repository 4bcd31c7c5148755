using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PrinterConfigurator;
using PrinterConfigurator.SoftwareUpdater;

namespace Tests
{
	/// <summary>
	/// Answers the firmware protocol as the printer does, with its own CRC-8, and keeps what it was sent.
	/// As an IUIControls it stands for the window the updaters talk through.
	/// </summary>
	class FakePrinter : IUIControls, IUIProgress
	{
		public string Bootloader = "1.1.0.3", Firmware = "1.0.0.5";
		public byte BackSide = (byte)'1';
		public string[] FwRanges = { "10000", "103FF" }, Bt1Ranges = { "2000", "21FF" }, Bt2Ranges = { "9000", "91FF" };
		public readonly List<byte[]> Requests = new List<byte[]>();
		public readonly List<byte> Image = new List<byte>();
		public uint ImageCrc;
		public bool Reset, CorruptAnswers;
		public byte[] Record = new byte[182];

		public static byte Crc8(IEnumerable<byte> bytes)
		{
			byte crc = 0;
			foreach (var b in bytes)
			{
				crc ^= b;
				for (int i = 0; i < 8; i++) crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 7 : crc << 1);
			}
			return crc;
		}

		static byte[] WithCrc(string text)
		{
			var bytes = Encoding.ASCII.GetBytes(text).ToList();
			bytes.Add(Crc8(bytes));
			return bytes.ToArray();
		}

		static string VersionText(string version) => string.Join(".", version.Split('.').Select(p => int.Parse(p).ToString("00")));

		/// <summary>The length of the request at the front, when it is a firmware or product info command.</summary>
		public static int Length(IList<byte> request)
		{
			switch ((char)request[0])
			{
				case 'C': case 'U': case 'W': case 'D': return 261;
				case 'S': return 183;
				case 'L': case 'V': case 'F': case 'B': case 'E': case 'R': case 'P': return 1;
				default: return 0;
			}
		}

		public byte[] Answer(byte[] request)
		{
			Requests.Add(request);
			var code = (char)request[0];
			switch (code)
			{
				case 'L': return Encoding.ASCII.GetBytes("LOADR BOOT!");
				case 'V': return Encoding.ASCII.GetBytes("v" + VersionText(Bootloader));
				case 'F': return Encoding.ASCII.GetBytes("f" + VersionText(Firmware));
				case 'B': return WithCrc("b" + (char)BackSide);
				case 'E': return WithCrc("eOK");
				case 'P': return Record;
				case 'S': Record = request.Skip(1).ToArray(); return null;
				case 'R': Reset = true; return null;
				case 'C': case 'W':
					ImageCrc = (uint)(request[4] << 24 | request[5] << 16 | request[6] << 8 | request[7]);
					Image.Clear();
					return WithCrc(char.ToLower(code) + "OK");
				case 'U': case 'D':
					var valid = Crc8(request.Take(260)) == request[260] && !CorruptAnswers;
					Image.AddRange(request.Skip(4).Take(256));
					return WithCrc(char.ToLower(code) + (valid ? "OK" : "NO"));
				default: return null;
			}
		}

		public bool IsShowList() => false;
		public string[] GetFwRanges() => FwRanges;
		public string[] GetBt1Ranges() => Bt1Ranges;
		public string[] GetBt2Ranges() => Bt2Ranges;
		public byte[] WorkWith(byte[] bytes, bool read, int timeout) => Answer(bytes) ?? new byte[0];
		public IUIProgress Progress => this;
		public string Msg { get; set; }
		public int Steps, Max;
		public void Set(int max) { Max = max; Steps = 0; }
		public void Increment() { Steps++; }
		public void Infinite(bool infinite) { }
		public void End() { }
	}

	/// <summary>
	/// A printer at the far end of a stream: keeps every byte it receives and answers through a FakePrinter.
	/// </summary>
	abstract class StreamPrinter : IDisposable
	{
		readonly List<byte> received = new List<byte>();
		public readonly FakePrinter Printer = new FakePrinter();

		public byte[] Received { get { lock (received) return received.ToArray(); } }

		/// <summary>Waits until count bytes have come, for two seconds at most.</summary>
		public byte[] WaitFor(int count)
		{
			for (int i = 0; i < 200 && Received.Length < count; i++) Thread.Sleep(10);
			Thread.Sleep(50);
			return Received;
		}

		protected void Serve(Stream stream)
		{
			var buffer = new byte[65536];
			var pending = new List<byte>();
			try
			{
				for (int n; (n = stream.Read(buffer, 0, buffer.Length)) > 0;)
				{
					lock (received) received.AddRange(buffer.Take(n));
					pending.AddRange(buffer.Take(n));
					var length = FakePrinter.Length(pending);
					if (length == 0) pending.Clear();
					else if (pending.Count >= length)
					{
						var answer = Printer.Answer(pending.Take(length).ToArray());
						pending.RemoveRange(0, length);
						if (answer != null) stream.Write(answer, 0, answer.Length);
					}
				}
			}
			catch (IOException) { }
		}

		public abstract void Dispose();
	}

	/// <summary>
	/// A printer on a loopback TCP port.
	/// </summary>
	class LoopbackPrinter : StreamPrinter
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		public int Connections;

		public LoopbackPrinter()
		{
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

		void Accept()
		{
			try
			{
				while (true)
				{
					var client = listener.AcceptTcpClient();
					Interlocked.Increment(ref Connections);
					new Thread(() => { using (client) Serve(client.GetStream()); }) { IsBackground = true }.Start();
				}
			}
			catch (SocketException) { }
		}

		public override void Dispose() { listener.Stop(); }
	}

	/// <summary>
	/// A printer-class device: the printer holds a pseudo-terminal's master side, in raw mode, and
	/// Path names its slave side, which it keeps open too, so that a program's close loses no bytes.
	/// </summary>
	class PtyPrinter : StreamPrinter
	{
		[DllImport("libc")] static extern int grantpt(int fd);
		[DllImport("libc")] static extern int unlockpt(int fd);
		[DllImport("libc")] static extern IntPtr ptsname(int fd);
		[DllImport("libc")] static extern int open(string path, int flags);
		[DllImport("libc")] static extern int close(int fd);
		[DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
		[DllImport("libc")] static extern void cfmakeraw(byte[] termios);
		[DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
		[DllImport("libc")] public static extern int symlink(string target, string link);

		const int ReadWrite = 2, NoControllingTerminal = 0x100;
		readonly FileStream master;
		readonly int slave;
		public readonly string Path;

		public PtyPrinter()
		{
			// Mono's FileStream takes only handles that it opened: its handle is the file descriptor
			master = new FileStream("/dev/ptmx", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
			var fd = (int)master.SafeFileHandle.DangerousGetHandle();
			grantpt(fd);
			unlockpt(fd);
			Path = Marshal.PtrToStringAnsi(ptsname(fd));
			slave = open(Path, ReadWrite | NoControllingTerminal);
			var termios = new byte[256];
			tcgetattr(slave, termios);
			cfmakeraw(termios);
			tcsetattr(slave, 0, termios);
			new Thread(() => Serve(master)) { IsBackground = true }.Start();
		}

		public override void Dispose()
		{
			close(slave);
			master.Dispose();
		}
	}

	/// <summary>
	/// Answers the modal dialogs that open while a test runs, as a user would: a file dialog gets the
	/// next file name and Open, a message box is read and gets Yes or OK.
	/// </summary>
	class Dialogs : IDisposable
	{
		readonly Thread watcher;
		volatile bool done;
		readonly Queue<string> files = new Queue<string>();
		public readonly List<string> Messages = new List<string>();
		readonly HashSet<Form> seen = new HashSet<Form>(), answered = new HashSet<Form>();

		public Dialogs(params string[] fileNames)
		{
			foreach (var f in fileNames) files.Enqueue(f);
			watcher = new Thread(Watch) { IsBackground = true };
			watcher.Start();
		}

		/// <summary>Looks for dialogs every 100 ms and answers each on the thread that shows it.</summary>
		void Watch()
		{
			while (!done)
			{
				Thread.Sleep(100);
				try
				{
					foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
					{
						// A dialog is answered on the look after it showed, once it is ready.
						if (seen.Add(form)) continue;
						form.BeginInvoke((Action)(() => Answer(form)));
					}
				}
				catch (InvalidOperationException) { }
			}
		}

		void Answer(Form form)
		{
			// Each dialog is answered once: it may still show for a moment after its answer.
			if (!form.Visible || !answered.Add(form)) return;
			var buttons = form.Controls.OfType<Button>().ToList();
			if (form.GetType().Name == "MessageBoxForm")
			{
				Messages.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
					.Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
				(buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.First(b => b.Text == "OK")).PerformClick();
			}
			else if (form.GetType().Name == "DialogForm")
			{
				if (files.Count == 0)
				{
					buttons.First(b => b.Text == "Cancel").PerformClick();
					return;
				}
				form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = files.Dequeue();
				buttons.First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			}
		}

		public void Dispose() { done = true; watcher.Join(); }
	}

	static class Reflect
	{
		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}
	}
}

namespace Tests
{
	/// <summary>
	/// Runs test bodies on one long-lived STA thread, so that every window of the run belongs to
	/// the same thread, as in the programs.
	/// </summary>
	static class Ui
	{
		static readonly System.Collections.Concurrent.BlockingCollection<Action> queue = new System.Collections.Concurrent.BlockingCollection<Action>();

		static Ui()
		{
			var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim())
			{
				queue.Add(() =>
				{
					try { body(); }
					catch (Exception e) { error = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e); }
					finally { done.Set(); }
				});
				done.Wait();
			}
			error?.Throw();
		}
	}
}
