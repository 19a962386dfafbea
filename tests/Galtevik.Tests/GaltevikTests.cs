/*
 * Galtevik's jobs driven through a real Form1 and NativeApi: handlers are called by reflection,
 * messages pumped in bounded waits, and every modal form (Mono's MessageBox form, the folder dialog,
 * wf_properties, FrmAbout) is answered from a timer that records its text. Cards are temp folders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.WinUI;
using Galtevik;
using obteDor;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>
/// xUnit builds a new instance for each test. The constructor writes the settings file, makes a
/// fresh card folder, starts the dialog answerer and opens Form1; Dispose puts the settings and log
/// file back as they were and deletes the temp folder.
/// </summary>
public sealed unsafe class GaltevikTests : IDisposable
{
	/// <summary>
	/// Lets reflection reach Form1's non-public handlers and fields as well as public ones.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	/// <summary>
	/// Answer treats Terminated specially: it answers OK without taking from the queue, so queued
	/// answers stay for real questions.
	/// </summary>
	const string Terminated = "Operation Terminated", StopQuestion = "Do you want to stop the file transeft?";
	// Form1 reads the settings beside the domain's base: the test output folder.
	static readonly string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Galtevik.ini");
	static readonly string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Galtevik.log");
	/// <summary>
	/// Field initializers run before the constructor body, so this captures the settings file
	/// before it is overwritten; null makes Dispose delete the file instead of restoring it.
	/// </summary>
	readonly string iniText = File.Exists(ini) ? File.ReadAllText(ini) : null;
	readonly bool hadLog = File.Exists(log);
	readonly string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "galtevik-tests-" + Guid.NewGuid().ToString("N"))).FullName;
	readonly string card;
	/// <summary>
	/// Consumed in order by Answer, one per modal form; an empty queue means Cancel.
	/// </summary>
	readonly Queue<DialogResult> answers = new Queue<DialogResult>();
	/// <summary>
	/// The text of each modal form answered, in the order shown, which the tests compare exactly.
	/// </summary>
	readonly List<string> seen = new List<string>();
	/// <summary>
	/// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including inside
	/// a modal form's own loop, so it can answer dialogs that block the handler under test.
	/// </summary>
	readonly Timer answerer = new Timer { Interval = 20 };
	/// <summary>
	/// Tests replace this to read or change a dialog's controls before it is answered.
	/// </summary>
	Action<Form> onDialog = dialog => { };
	readonly Form1 form;

	public GaltevikTests()
	{
		// A refused version address: the check at start ends at once and says nothing.
		File.WriteAllLines(ini, new[] { "[Galtevik]", "; test settings", "skin=1", "url=http://www.galtevik.example",
			"register=http://www.galtevik.example/register", "versionUrl=http://127.0.0.1:1/",
			"width=640", "height=480", "framerate=30", "quality=85", "samplerate=22050" });
		card = Directory.CreateDirectory(Path.Combine(temp, "card")).FullName;
		answerer.Tick += Answer;
		// The answerer runs before Form1 is created and shown, so any modal form shown while it
		// starts is answered too.
		answerer.Start();
		form = new Form1();
		form.Show();
		// The result is not asserted: after five seconds the test proceeds whether or not the
		// start-time check has finished.
		Until(() => !Field<Timer>("t_version").Enabled);
	}

	public void Dispose()
	{
		answers.Clear();
		answers.Enqueue(DialogResult.Yes);   // a transfer still running is stopped, so the window closes
		// The Exit test already disposes the form, so Close is skipped there; Dispose is called
		// either way.
		if (!form.IsDisposed)
		{
			form.Close();
		}
		form.Dispose();
		answerer.Dispose();
		if (iniText == null) File.Delete(ini); else File.WriteAllText(ini, iniText);
		if (!hadLog) File.Delete(log);
		Directory.Delete(temp, true);
	}

	// Answers the newest open modal form with the next queued answer (Cancel when none; OK to the end of a transfer).
	void Answer(object sender, EventArgs e)
	{
		// The filters skip a form that has been given a DialogResult but has not yet closed, so no
		// dialog is answered twice.
		Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
		if (dialog == null)
		{
			return;
		}
		FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
		// Mono's message box keeps its text in the private msgbox_text field; any other form is
		// described by its title, a colon, and the texts of its direct controls joined by spaces.
		string text = message != null ? (string)message.GetValue(dialog) : dialog.Text + ": " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text));
		seen.Add(text);
		onDialog(dialog);
		DialogResult answer = text == Terminated ? DialogResult.OK : answers.Count > 0 ? answers.Dequeue() : DialogResult.Cancel;
		// Buttons are matched by caption against the enum name, such as "OK", "Yes" or "Cancel".
		Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer.ToString());
		if (button != null)
		{
			// OnClick is protected, so it is invoked by reflection; this runs the button's own
			// Click handlers, such as a properties form storing its values.
			typeof(Button).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });
		}
		// If no button matched or its click set no result, the result is set directly, which ends
		// ShowDialog.
		if (dialog.DialogResult != answer)
		{
			dialog.DialogResult = answer;
		}
	}

	/// <summary>
	/// Pumps messages every 10 ms until done is true or the limit passes, then returns one last
	/// check so callers can assert on it.
	/// </summary>
	static bool Until(Func<bool> done, int milliseconds = 5000)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.ElapsedMilliseconds < milliseconds)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		return done();
	}

	T Field<T>(string name) => (T)typeof(Form1).GetField(name, Any).GetValue(form);
	object Call(string name, params object[] args) => typeof(Form1).GetMethod(name, Any).Invoke(form, args);
	/// <summary>
	/// Every handler gets the form as sender and a new ClickEventArgs, which also fits handlers
	/// declared with plain EventArgs.
	/// </summary>
	void On(string handler) => Call(handler, form, new ClickEventArgs());
	/// <summary>
	/// The cast passes the array as the single argument instead of spreading it over params.
	/// </summary>
	void AddFiles(params string[] files) => Call("addFiles", (object)files);
	void AddCard(string folder)
	{
		NativeApi.AddDevice(form.galtevik, folder);
		// Runs the serial timer's handler at once instead of waiting for the timer to pick the
		// card up.
		On("t_serial_Tick");
	}

	WtvDevice* Active => NativeApi.GetActiveDevice(form.galtevik);
	/// <summary>
	/// Native ints at byte 220 of the application block; the tests use index 0 and 1 as the output
	/// frame width and height (160 and 120 give a 160x120 AVI).
	/// </summary>
	int* Properties => (int*)((byte*)form.galtevik + 220);
	/// <summary>
	/// Offset 56 is read as the log file's path, both for reading the log and as the argument
	/// expected from the log-file menu item.
	/// </summary>
	string AppText(int offset) => new string(NativeApi.CStr((NativeBlock*)((byte*)form.galtevik + offset)));
	DirectoryTreeView Tree => Field<DirectoryTreeView>("tv_directory");
	/// <summary>
	/// Sorted so the tests do not depend on enumeration order.
	/// </summary>
	string[] TreeNames => Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n).ToArray();
	string[] CardNames => Directory.GetFileSystemEntries(card).Select(p => Path.GetFileName(p)).OrderBy(n => n).ToArray();
	string[] LogLines => Field<TreeView>("tv_log").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
	static bool SameBytes(string left, string right) => File.ReadAllBytes(left).SequenceEqual(File.ReadAllBytes(right));

	string Make(string name)
	{
		string path = Path.Combine(temp, name);
		// The byte cast wraps, so the 300 bytes run 0 to 255 and then 0 to 43; the content is not
		// a real image, only something to compare.
		File.WriteAllBytes(path, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
		return path;
	}

	string Video(string name, string input)
	{
		string path = Path.Combine(temp, name);
		// -y overwrites an earlier output; ffmpeg must be on PATH.
		Run("ffmpeg", "-v error -y " + input + " \"" + path + "\"");
		return path;
	}

	// 600 frames of 64x48, each encoded at 4096x4096: a conversion of many seconds, to be stopped.
	string LongConversion()
	{
		Properties[0] = Properties[1] = 4096;
		string video = Video("long.mp4", "-f lavfi -i testsrc=duration=600:size=64x48:rate=1");
		AddCard(card);
		On("bb_play_Click");
		AddFiles(video);
		// Returns once long.avi appears, that is, while the conversion is still running.
		Assert.True(Until(() => File.Exists(Path.Combine(card, "long.avi"))));
		return video;
	}

	static string Run(string file, string arguments)
	{
		ProcessStartInfo start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
		using (Process process = Process.Start(start))
		{
			// Standard output is read to the end before waiting, so a full pipe cannot block the
			// child.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output.Trim();
		}
	}

	[Fact]
	public void AddWiiDevice_ShowsTheFolderInTheTree()
	{
		File.WriteAllText(Path.Combine(card, "photo.jpg"), "x");
		Directory.CreateDirectory(Path.Combine(card, "movies"));
		Field<FolderBrowserDialog>("fd_folder").SelectedPath = card;
		// The OK goes to the folder dialog, whose SelectedPath was set just before.
		answers.Enqueue(DialogResult.OK);
		On("mi_addDevice_Click");
		On("t_serial_Tick");
		Assert.Equal(card, Tree.Root);
		Assert.Equal(new[] { "movies", "photo.jpg" }, TreeNames);
		Assert.Equal("Drag&drop your video files here", Tree.BackgroundText);
	}

	[Fact]
	public void Remove_DeletesTheSelectedFilesAndFolders()
	{
		foreach (string name in new[] { "a.jpg", "b.jpg", "keep.jpg" })
		{
			File.WriteAllText(Path.Combine(card, name), name);
		}
		Directory.CreateDirectory(Path.Combine(card, "old", "older"));
		AddCard(card);
		// Selects the folder "old" with its nested folder too, so removal must be recursive.
		Tree.SelectedNodes.AddRange(Tree.Nodes.Cast<TreeNode>().Where(n => n.Text != "keep.jpg"));
		On("mi_remove_Click");
		Assert.Equal(new[] { "keep.jpg" }, CardNames);
	}

	[Fact]
	public void Format_AfterYes_EmptiesTheCard()
	{
		File.WriteAllText(Path.Combine(card, "a.jpg"), "a");
		Directory.CreateDirectory(Path.Combine(card, "sub", "deeper"));
		File.WriteAllText(Path.Combine(card, "sub", "b.jpg"), "b");
		AddCard(card);
		answers.Enqueue(DialogResult.Yes);
		On("mi_format_Click");
		// The confirmation is the only modal form shown during the format.
		Assert.Equal(new[] { "All datas on your memory card will be removed. Are you sure you want to continue?" }, seen);
		Assert.Empty(CardNames);
	}

	[Fact]
	public void AutoConvert_TogglesWithThePlayButton()
	{
		AddCard(card);
		BubbleButton play = Field<BubbleButton>("bb_play");
		List<int> images = new List<int> { play.ImageIndex };
		On("bb_play_Click");
		images.Add(play.ImageIndex);
		bool on = NativeApi.GetAutoConvert(Active);
		On("bb_play_Click");
		images.Add(play.ImageIndex);
		// Image index 3 to 2 and back to 3: two clicks return the button to its start.
		Assert.Equal(new[] { 3, 2, 3 }, images);
		Assert.True(on);
		Assert.False(NativeApi.GetAutoConvert(Active));
	}

	[Fact]
	public void Refresh_WithTheCardFolderGone_AsksForACard()
	{
		// The other folder is added first, so after it is deleted the refresh must fall back to
		// the card.
		string other = Directory.CreateDirectory(Path.Combine(temp, "other")).FullName;
		AddCard(other);
		AddCard(card);
		Directory.Delete(other);
		On("bb_refresh_Click");
		On("t_serial_Tick");
		Assert.Equal(card, Tree.Root);
		Assert.True(Active != null);
		Directory.Delete(card);
		On("bb_refresh_Click");
		On("t_serial_Tick");
		Assert.Equal("Please connect you memory card", Tree.BackgroundText);
		Assert.True(Active == null);
	}

	[Fact]
	public void AddFiles_CopiesThePhotosAndLogsThem()
	{
		// The log's length before the test, so only lines written by this test are compared.
		long before = File.Exists(AppText(56)) ? new FileInfo(AppText(56)).Length : 0;
		string[] photos = { Make("one.jpg"), Make("two.png") };
		AddCard(card);
		AddFiles(photos);
		Assert.True(Until(() => seen.Contains(Terminated)));
		Assert.Equal(new[] { "one.jpg", "two.png" }, CardNames);
		Assert.True(SameBytes(photos[1], Path.Combine(card, "two.png")));
		Assert.Equal(new[] { "Copied one.jpg", "Copied two.png" }, LogLines);
		string[] logged = File.ReadAllText(AppText(56)).Substring((int)before).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
		// Each file line carries a timestamp of the 20-character "yyyy-MM-dd HH:mm:ss " form
		// before the same text as the log tree.
		Assert.Equal(LogLines, logged.Select(l => l.Substring("yyyy-MM-dd HH:mm:ss ".Length)));
	}

	[Fact]
	public void Video_IsConvertedWhenAutoConvertIsOn_ElseCopied()
	{
		// One second of 320x240 video at 10 frames per second with a sine tone; -shortest ends the
		// output with the shorter stream.
		string video = Video("in.mp4", "-f lavfi -i testsrc=duration=1:size=320x240:rate=10 -f lavfi -i sine=duration=1 -shortest"), photo = Make("photo.jpg");
		Properties[0] = 160;
		Properties[1] = 120;
		AddCard(card);
		On("bb_play_Click");
		AddFiles(video, photo);
		Assert.True(Until(() => seen.Contains(Terminated)));
		Assert.Equal(new[] { "in.avi", "photo.jpg" }, CardNames);
		// ffprobe's csv output for the first video stream, here "mjpeg,160,120".
		Assert.Equal("mjpeg,160,120", Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=codec_name,width,height -of csv=p=0 \"" + Path.Combine(card, "in.avi") + "\""));
		Assert.True(SameBytes(photo, Path.Combine(card, "photo.jpg")));
		// The second click turns auto conversion off, so the same mp4 must then arrive byte for
		// byte.
		On("bb_play_Click");
		AddFiles(video);
		Assert.True(Until(() => seen.Count(s => s == Terminated) == 2));
		Assert.True(SameBytes(video, Path.Combine(card, "in.mp4")));
	}

	[Fact]
	public void Format_DuringATransfer_StopsItFirst()
	{
		LongConversion();
		Assert.True(NativeApi.IsTransferring(Active));
		answers.Enqueue(DialogResult.Yes);
		// One Yes for each of the two questions this format shows.
		answers.Enqueue(DialogResult.Yes);
		On("mi_format_Click");
		Assert.Equal(StopQuestion, seen.Last());
		Assert.False(NativeApi.IsTransferring(Active));
		Assert.Empty(CardNames);
	}

	[Fact]
	public void Exit_DuringATransfer_AsksAndStopsOnlyOnYes()
	{
		LongConversion();
		// No leaves the window open and the transfer running.
		answers.Enqueue(DialogResult.No);
		On("mi_exit_Click");
		Assert.True(form.Visible && NativeApi.IsTransferring(Active));
		answers.Enqueue(DialogResult.Yes);
		On("mi_exit_Click");
		Assert.Equal(new[] { StopQuestion, StopQuestion }, seen);
		Assert.True(form.IsDisposed);
		Assert.Empty(CardNames);
	}

	[Fact]
	public void AddFiles_WithoutACard_AsksToConnectIt()
	{
		AddFiles(Make("one.jpg"));
		// Only pumps messages for 200 ms so that any dialog the call raises is shown and answered.
		Until(() => false, 200);
		Assert.Equal(new[] { "Please connect your memory card." }, seen);
		Assert.Empty(LogLines);
	}

	[Fact]
	public void FailedTransfers_AreLoggedAndLeaveNothingOnTheCard()
	{
		AddCard(card);
		On("bb_play_Click");
		// The made-up mp4 holds arbitrary bytes that ffmpeg cannot read, and missing.jpg is never
		// created.
		AddFiles(Make("broken.mp4"), Path.Combine(temp, "missing.jpg"));
		Assert.True(Until(() => seen.Contains(Terminated)));
		Assert.Equal(2, LogLines.Length);
		Assert.StartsWith("Failed broken.mp4: ffmpeg ended with ", LogLines[0]);
		Assert.StartsWith("Failed missing.jpg: ", LogLines[1]);
		Assert.Empty(CardNames);
	}

	[Fact]
	public void Format_AnsweredNo_KeepsTheCard()
	{
		File.WriteAllText(Path.Combine(card, "a.jpg"), "a");
		AddCard(card);
		answers.Enqueue(DialogResult.No);
		On("mi_format_Click");
		// The No ends the format with no further dialog.
		Assert.Single(seen);
		Assert.Equal(new[] { "a.jpg" }, CardNames);
	}

	[Fact]
	public void Properties_ShowsStoresAndSavesTheSettings()
	{
		List<string> shown = new List<string>();
		// The first dialog shows the file's values and is set to 321, which OK keeps; the second
		// shows 321, is set to 322, and Cancel discards it, so width stays 321.
		onDialog = dialog =>
		{
			NumericUpDown[] values = dialog.Controls.OfType<NumericUpDown>().ToArray();
			shown.Add(string.Join(",", values.Select(v => v.Value)));
			values[0].Value = 320 + shown.Count;
		};
		answers.Enqueue(DialogResult.OK);
		On("mi_properties_Click");
		answers.Enqueue(DialogResult.Cancel);
		On("mi_properties_Click");
		Assert.Equal(new[] { "640,480,30,85,22050", "321,480,30,85,22050" }, shown);
		Assert.Equal(321, Properties[0]);
		// Closing the form writes the settings, which must keep the width and leave other keys
		// such as url in place.
		form.Close();
		string[] lines = File.ReadAllLines(ini);
		Assert.Contains("width=321", lines);
		Assert.Contains("url=http://www.galtevik.example", lines);
	}

	[Fact]
	public void About_ShowsTheNameAndVersion()
	{
		On("mi_about_Click");
		// Built by Answer's fallback: title, colon, then the texts of the form's controls.
		Assert.Equal("About Galtevik: Galtevik\nVersion " + typeof(Form1).Assembly.GetName().Version + " OK", seen.Single());
	}

	[Fact]
	public void CheckVersion_NewerSameUnreachable_AndQuietAtStart()
	{
		// Binding port 0 yields a free port, which is released for the HttpListener to take.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		string served = "9.0";
		HttpListener server = new HttpListener();
		server.Prefixes.Add(url);
		server.Start();
		// Serves the current value of served on each request; server.Close makes GetContext throw,
		// which ends the loop.
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext context = server.GetContext();
					byte[] body = Encoding.ASCII.GetBytes(served);
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
			}
			catch (Exception)
			{
			}
		}) { IsBackground = true }.Start();
		// Points the version address at the local server instead of the refused one.
		NativeApi.SetText((NativeBlock*)((byte*)form.galtevik + 152), url + "version.txt");
		// The No declines visiting the site after the newer version 9.0 is reported.
		answers.Enqueue(DialogResult.No);
		Assert.True((bool)Call("checkVersion"));
		served = "1.0.0";
		On("mi_checkVersion_Click");
		server.Close();
		On("mi_checkVersion_Click");
		// The start-time check must show nothing, so three texts in all prove it stayed quiet.
		On("t_version_Tick");
		Assert.Equal(3, seen.Count);
		Assert.Equal("The version 9.0 is available. Do you want to visit the web site?", seen[0]);
		Assert.Equal("Your version is up to date.", seen[1]);
		Assert.StartsWith("The version could not be checked: ", seen[2]);
	}

	[Fact]
	public void RegisterWebAddressAndLogFile_GoToTheDesktopOpener()
	{
		string bin = Directory.CreateDirectory(Path.Combine(temp, "bin")).FullName, opened = Path.Combine(temp, "opened.txt");
		// A fake opener, found first on PATH, appends its arguments to opened.txt.
		File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> '" + opened + "'\n");
		Run("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"");
		string path = Environment.GetEnvironmentVariable("PATH");
		Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
		try
		{
			string[][] cases = { new[] { "mi_register_Click", "http://www.galtevik.example/register" }, new[] { "bt_galtevik_Click", "http://www.galtevik.example" }, new[] { "mi_showLogFile_Click", AppText(56) } };
			foreach (string[] c in cases)
			{
				On(c[0]);
				Assert.True(Until(() => File.Exists(opened) && File.ReadAllLines(opened).Contains(c[1])), c[0] + " did not open " + c[1]);
			}
		}
		finally
		{
			// PATH is restored even when an assertion fails.
			Environment.SetEnvironmentVariable("PATH", path);
		}
	}
}
