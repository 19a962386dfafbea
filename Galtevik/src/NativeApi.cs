/*
 * The program's core behind Form1: the GaltevikApp with its settings and memory card devices, the
 * transfers that put files on a card, and the queue that hands their news to the window's thread
 * (Form1.t_serial_Tick). All of it lives on memory allocated here and is reached by byte offset.
 *
 * GaltevikApp: +0 settings path, +32 devices, +48 queue, +56 log path, +96 web address,
 * +124 registration page, +152 version address, +220 properties, +240 skin on,
 * +241 version check asked by the user, +276 current device (1-based, 0 none), +280 auto convert.
 * WtvDevices: +0 WtvDevice** items, +8 count, +12 capacity.
 * WtvDevice: +4 path, +32 auto convert, +33 stop asked, +40 GaltevikApp*, +48 transfer.
 * NativeBlock: +0 char* zero-ended UTF-16 text.
 * GaltevikAppProperties: +0 width, +4 height, +8 frame rate, +12 quality, +16 audio sample rate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// Keeps the application's state in zero-filled unmanaged memory read at fixed byte offsets, and
/// links managed objects to it through GCHandles stored in that memory: one event queue per
/// application and one transfer record per device. CreateApp reads a key=value settings file, fills
/// the state and calls Refresh, which drops devices whose folder has vanished and adds ready
/// removable drives. AddFiles queues files for a device and starts at most one background worker
/// per device, which copies each file or converts video through ffmpeg, posting progress and log
/// events. The window's thread drains those events with NextEvent, and ReleaseApp stops every
/// worker before freeing anything.
/// </summary>
internal static unsafe class NativeApi
{
	/// <summary>
	/// Kinds of event put on the queue; NextEvent reports kind 0 only when the queue is empty.
	/// Device events carry a folder path, percent events a fraction from 0 to 1, and terminated
	/// events the device folder with value 1.
	/// </summary>
	internal const int EventDevice = 1;
	internal const int EventLog = 2;
	internal const int EventPercent = 3;
	internal const int EventTerminated = 4;

	/// <summary>
	/// Matched against the lowercased extension, so ".MP4" counts as well.
	/// </summary>
	private static readonly string[] videoExtensions = { ".avi", ".mpg", ".mpeg", ".mp4", ".mov", ".wmv", ".mkv", ".flv", ".3gp", ".m4v", ".webm" };
	/// <summary>
	/// Parallel arrays in the order of the five ints at offset 220: index 3 is the quality that
	/// Convert maps to ffmpeg's scale, and a missing key takes the default at the same index.
	/// </summary>
	private static readonly string[] propertyKeys = { "width", "height", "framerate", "quality", "samplerate" };
	private static readonly string[] propertyDefaults = { "640", "480", "30", "85", "22050" };
	/// <summary>
	/// Serializes appends to the log file, since several device workers can post log lines at once.
	/// </summary>
	private static readonly object logLock = new object();

	internal static NativeWindowHandle* MainWindowHandle;

	/// <summary>
	/// One queued item; text points to a NativeBlock made by Post, whose ownership passes to the
	/// caller of NextEvent.
	/// </summary>
	private class Event
	{
		internal int kind;
		internal IntPtr text;
		internal double value;
	}

	/// <summary>
	/// Per-device worker state, guarded by locking the instance itself: thread is null when no
	/// worker runs, and process is set only while ffmpeg runs, so StopTransfer can kill it.
	/// </summary>
	private class Transfer
	{
		internal Queue<string> files = new Queue<string>();
		internal Thread thread;
		internal Process process;
	}

	/// <summary>
	/// Zero-filling means pointer fields start null, counts start at zero and text buffers end with
	/// a zero char.
	/// </summary>
	private static byte* Alloc(int size)
	{
		byte* block = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++)
		{
			block[i] = 0;
		}
		return block;
	}

	// The text object

	internal static void SetText(NativeBlock* block, string text)
	{
		// The block's first field is the buffer pointer; the old buffer is released before a new
		// one of Length + 1 chars replaces it, and the extra char stays zero from Alloc as the
		// terminator. A zero char inside text ends the string early when read back.
		char** buffer = (char**)block;
		Marshal.FreeHGlobal((IntPtr)(*buffer));
		*buffer = (char*)Alloc((text.Length + 1) * sizeof(char));
		for (int i = 0; i < text.Length; i++)
		{
			(*buffer)[i] = text[i];
		}
	}

	internal static NativeBlock* NewBlock(string text)
	{
		NativeBlock* block = (NativeBlock*)Alloc(sizeof(NativeBlock));
		SetText(block, text);
		return block;
	}

	private static void FreeText(NativeBlock* block)
	{
		// Nulls the pointer after freeing so a second call on the same block does nothing.
		if (*(char**)block != null)
		{
			Marshal.FreeHGlobal((IntPtr)(*(char**)block));
			*(char**)block = null;
		}
	}

	internal static void FreeBlock(NativeBlock* block)
	{
		FreeText(block);
		Marshal.FreeHGlobal((IntPtr)block);
	}

	internal static char* CStr(NativeBlock* block)
	{
		return *(char**)block;
	}

	private static string Text(NativeBlock* block)
	{
		// Reads UTF-16 chars up to the first zero char.
		return new string(CStr(block));
	}

	internal static bool PathEquals(NativeBlock* left, NativeBlock* right)
	{
		// Ordinal and case-sensitive, so "E:\" and "e:\" count as different paths.
		return string.Equals(Text(left), Text(right), StringComparison.Ordinal);
	}

	internal static bool PathDiffers(NativeBlock* left, NativeBlock* right)
	{
		return !PathEquals(left, right);
	}

	// The application and its settings

	internal static GaltevikApp* CreateApp(string settingsPath)
	{
		GaltevikApp* app = (GaltevikApp*)Alloc(sizeof(GaltevikApp));
		// The settings path goes at offset 0, so SaveSettings and ReleaseApp find it by treating
		// the app as a NativeBlock.
		SetText((NativeBlock*)app, settingsPath);
		*(IntPtr*)((byte*)app + 48) = GCHandle.ToIntPtr(GCHandle.Alloc(new Queue<Event>()));
		// The log file sits beside the settings file.
		SetText((NativeBlock*)((byte*)app + 56), Path.Combine(Path.GetDirectoryName(settingsPath), "Galtevik.log"));
		// A missing file yields an empty map, so every value below falls back to its default.
		Dictionary<string, string> settings = ReadSettings(settingsPath);
		SetText((NativeBlock*)((byte*)app + 96), Setting(settings, "url", ""));
		SetText((NativeBlock*)((byte*)app + 124), Setting(settings, "register", ""));
		SetText((NativeBlock*)((byte*)app + 152), Setting(settings, "versionUrl", ""));
		int* properties = (int*)((byte*)app + 220);
		for (int i = 0; i < 5; i++)
		{
			// A value that is not an integer makes int.Parse throw and CreateApp fails; with no
			// key, quality for example becomes 85.
			properties[i] = int.Parse(Setting(settings, propertyKeys[i], propertyDefaults[i]));
		}
		*((byte*)app + 240) = (byte)(Setting(settings, "skin", "1") == "1" ? 1 : 0);
		Refresh(app);
		return app;
	}

	private static string Setting(Dictionary<string, string> settings, string key, string value)
	{
		string found;
		return settings.TryGetValue(key, out found) ? found : value;
	}

	// The key of a "key=value" line, or null for a comment or another line.
	private static string Key(string line)
	{
		int equal = line.IndexOf('=');
		// Lines starting with ';' and lines whose first '=' is at position 0 or absent give null,
		// so a section header such as "[Galtevik]" is skipped.
		return equal > 0 && !line.StartsWith(";") ? line.Substring(0, equal).Trim() : null;
	}

	private static Dictionary<string, string> ReadSettings(string path)
	{
		Dictionary<string, string> settings = new Dictionary<string, string>();
		if (File.Exists(path))
		{
			foreach (string line in File.ReadAllLines(path))
			{
				string key = Key(line);
				if (key != null)
				{
					// The value is everything after the first '=', trimmed; a key seen twice keeps
					// its last value.
					settings[key] = line.Substring(line.IndexOf('=') + 1).Trim();
				}
			}
		}
		return settings;
	}

	// Writes the properties back to the settings file, keeping its other lines.
	internal static void SaveSettings(GaltevikApp* app)
	{
		string path = Text((NativeBlock*)app);
		int* properties = (int*)((byte*)app + 220);
		// A new file starts with the "[Galtevik]" header line, and every line other than the five
		// property keys is written back unchanged.
		List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[] { "[Galtevik]" });
		for (int k = 0; k < 5; k++)
		{
			string line = propertyKeys[k] + "=" + properties[k];
			// Only the first line with this key is replaced; a key not found is appended at the
			// end.
			int i = lines.FindIndex(l => Key(l) == propertyKeys[k]);
			if (i < 0)
			{
				lines.Add(line);
			}
			else
			{
				lines[i] = line;
			}
		}
		File.WriteAllLines(path, lines.ToArray());
	}

	internal static void CopyProperties(GaltevikAppProperties* destination, GaltevikAppProperties* source)
	{
		// Copies the five ints, which make up the whole 20 bytes of the type.
		for (int i = 0; i < 5; i++)
		{
			((int*)destination)[i] = ((int*)source)[i];
		}
	}

	internal static void ReleaseApp(GaltevikApp* app)
	{
		WtvDevices* devices = (WtvDevices*)((byte*)app + 32);
		// Always removes index 0; RemoveDevice shifts the rest down and stops each device's
		// worker, joining it before the device's memory is freed.
		while (GetDeviceCount(devices) > 0)
		{
			RemoveDevice(devices, 0);
		}
		// The pointer array itself is freed only after every device is gone.
		Marshal.FreeHGlobal(*(IntPtr*)devices);
		// Runs before the settings path at offset 0 is freed, since SaveSettings reads it.
		SaveSettings(app);
		// The queue handle is freed only after the workers have stopped, because a running worker
		// posts into it.
		GCHandle.FromIntPtr(*(IntPtr*)((byte*)app + 48)).Free();
		FreeText((NativeBlock*)app);
		FreeText((NativeBlock*)((byte*)app + 56));
		FreeText((NativeBlock*)((byte*)app + 96));
		FreeText((NativeBlock*)((byte*)app + 124));
		FreeText((NativeBlock*)((byte*)app + 152));
		Marshal.FreeHGlobal((IntPtr)app);
	}

	// The queue to the window

	private static Queue<Event> Events(GaltevikApp* app)
	{
		// The queue is a managed object kept alive by the GCHandle whose IntPtr is stored at
		// offset 48; Target recovers it.
		return (Queue<Event>)GCHandle.FromIntPtr(*(IntPtr*)((byte*)app + 48)).Target;
	}

	private static void Post(GaltevikApp* app, int kind, string text, double value)
	{
		Event e = new Event();
		e.kind = kind;
		// The text is copied into a new native block, so the event owns its own copy.
		e.text = (IntPtr)NewBlock(text);
		e.value = value;
		Queue<Event> events = Events(app);
		// Locked because device workers post while the window's thread drains with NextEvent.
		lock (events)
		{
			events.Enqueue(e);
		}
		if (kind == EventLog)
		{
			// Only log events reach the file; the lock keeps lines from different workers from
			// interleaving.
			lock (logLock)
			{
				File.AppendAllText(Text((NativeBlock*)((byte*)app + 56)), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
			}
		}
	}

	// Hands on the next queued event; the caller frees text with FreeBlock.
	internal static bool NextEvent(GaltevikApp* app, out int kind, out NativeBlock* text, out double value)
	{
		Queue<Event> events = Events(app);
		lock (events)
		{
			// An empty queue sets the outs to zero and null and returns false, so the caller can
			// loop until false.
			if (events.Count == 0)
			{
				kind = 0;
				text = null;
				value = 0;
				return false;
			}
			Event e = events.Dequeue();
			kind = e.kind;
			text = (NativeBlock*)e.text;
			value = e.value;
			return true;
		}
	}

	// The devices

	internal static uint GetDeviceCount(WtvDevices* devices)
	{
		// Reads the signed count at offset 8 and reinterprets it as unsigned.
		return (uint)*(int*)((byte*)devices + 8);
	}

	internal static WtvDevice* GetDevice(WtvDevices* devices, int index)
	{
		// The index is 0-based and must be below the count.
		return (*(WtvDevice***)devices)[index];
	}

	internal static WtvDevice* GetDevice(WtvDevices* devices, NativeBlock* path)
	{
		int place = Module1.findDevice(devices, path);
		// A place of 0 yields null; any other place is taken as 1-based, so place 2 gives index 1.
		return place == 0 ? null : GetDevice(devices, place - 1);
	}

	internal static WtvDevice* GetActiveDevice(GaltevikApp* app)
	{
		// The current device is stored 1-based so that 0 can mean none.
		int place = *(int*)((byte*)app + 276);
		return place == 0 ? null : GetDevice((WtvDevices*)((byte*)app + 32), place - 1);
	}

	internal static bool SetActiveDevice(GaltevikApp* app, WtvDevice* device)
	{
		return Module1.setActiveDevice(app, device);
	}

	// Makes the folder a device, unless it is one, and tells the window.
	internal static void AddDevice(GaltevikApp* app, string path)
	{
		WtvDevices* devices = (WtvDevices*)((byte*)app + 32);
		// A temporary block just for the lookup, freed at the end whether or not a device is
		// added.
		NativeBlock* block = NewBlock(path);
		if (Module1.findDevice(devices, block) == 0)
		{
			int count = *(int*)((byte*)devices + 8);
			// Capacity grows to count * 2 + 4: from 0 to 4, then 12, then 28; the first growth
			// allocates since there is no array yet, later ones reallocate and keep the stored
			// pointers.
			if (count == *(int*)((byte*)devices + 12))
			{
				*(int*)((byte*)devices + 12) = count * 2 + 4;
				IntPtr size = (IntPtr)((count * 2 + 4) * sizeof(WtvDevice*));
				*(IntPtr*)devices = count == 0 ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal(*(IntPtr*)devices, size);
			}
			// Zero-filled, so the stop flag at offset 33 starts clear.
			WtvDevice* device = (WtvDevice*)Alloc(sizeof(WtvDevice));
			SetText((NativeBlock*)((byte*)device + 4), path);
			*(bool*)((byte*)device + 32) = Module1.getAutoConvert(app);
			*(GaltevikApp**)((byte*)device + 40) = app;
			*(IntPtr*)((byte*)device + 48) = GCHandle.ToIntPtr(GCHandle.Alloc(new Transfer()));
			(*(WtvDevice***)devices)[count] = device;
			*(int*)((byte*)devices + 8) = count + 1;
			// Only a newly added device is announced; a path already listed posts nothing.
			Post(app, EventDevice, path, 0);
		}
		FreeBlock(block);
	}

	private static void RemoveDevice(WtvDevices* devices, int index)
	{
		// Recovers the app from the list's address, which holds only because the list is embedded
		// at offset 32 of the app.
		GaltevikApp* app = (GaltevikApp*)((byte*)devices - 32);
		WtvDevice* device = GetDevice(devices, index);
		int* current = (int*)((byte*)app + 276);
		// Stopped first so the worker, which reads this device, has ended before its memory is
		// freed.
		StopTransfer(device);
		int count = *(int*)((byte*)devices + 8) - 1;
		for (int i = index; i < count; i++)
		{
			(*(WtvDevice***)devices)[i] = (*(WtvDevice***)devices)[i + 1];
		}
		*(int*)((byte*)devices + 8) = count;
		// Keeps the 1-based current place pointing at the same device: removing it clears the
		// place to 0, removing an earlier one shifts it down, so current 3 with index 1 gives 2.
		if (*current == index + 1)
		{
			*current = 0;
		}
		else if (*current > index + 1)
		{
			*current = *current - 1;
		}
		GCHandle.FromIntPtr(*(IntPtr*)((byte*)device + 48)).Free();
		FreeText((NativeBlock*)((byte*)device + 4));
		Marshal.FreeHGlobal((IntPtr)device);
	}

	// Drops the devices whose folder is gone (telling the window when it was the active one) and adds the removable drives that are ready.
	internal static void Refresh(GaltevikApp* app)
	{
		WtvDevices* devices = (WtvDevices*)((byte*)app + 32);
		// Walks backwards so removals, which shift later entries down, never skip one.
		int i = (int)GetDeviceCount(devices) - 1;
		while (i >= 0)
		{
			string path = Text((NativeBlock*)((byte*)GetDevice(devices, i) + 4));
			if (!Directory.Exists(path))
			{
				// Read before RemoveDevice, which resets the current place to 0 when this device
				// goes.
				bool active = *(int*)((byte*)app + 276) == i + 1;
				RemoveDevice(devices, i);
				if (active)
				{
					Post(app, EventDevice, path, 0);
				}
			}
			i--;
		}
		foreach (DriveInfo drive in DriveInfo.GetDrives())
		{
			if (drive.DriveType == DriveType.Removable && drive.IsReady)
			{
				// AddDevice ignores drives already listed, so repeated refreshes add each drive
				// once.
				AddDevice(app, drive.RootDirectory.FullName);
			}
		}
	}

	// Empties the folder of the device with this path.
	internal static void FormatDevice(WtvDevices* devices, NativeBlock* path)
	{
		// Deletes subfolders recursively, then files; the root folder itself stays.
		WtvDevice* device = GetDevice(devices, path);
		DirectoryInfo folder = new DirectoryInfo(Text((NativeBlock*)((byte*)device + 4)));
		foreach (DirectoryInfo directory in folder.GetDirectories())
		{
			directory.Delete(true);
		}
		foreach (FileInfo file in folder.GetFiles())
		{
			file.Delete();
		}
	}

	internal static bool GetAutoConvert(WtvDevice* device)
	{
		return *(bool*)((byte*)device + 32);
	}

	internal static void SetAutoConvert(WtvDevice* device, bool autoConvert)
	{
		*(bool*)((byte*)device + 32) = autoConvert;
	}

	// The transfers

	private static Transfer TransferOf(WtvDevice* device)
	{
		// Recovers the managed Transfer from the GCHandle stored at offset 48.
		return (Transfer)GCHandle.FromIntPtr(*(IntPtr*)((byte*)device + 48)).Target;
	}

	// Queues the files for the device and starts its worker unless it runs.
	internal static void AddFiles(WtvDevice* device, string[] files)
	{
		Transfer transfer = TransferOf(device);
		lock (transfer)
		{
			foreach (string file in files)
			{
				transfer.files.Enqueue(file);
			}
			// Starts a worker only when none runs; a running worker picks up the new files from
			// the shared queue.
			if (transfer.thread == null)
			{
				// The device pointer travels to the thread as an IntPtr and is cast back inside
				// Run.
				IntPtr pointer = (IntPtr)device;
				transfer.thread = new Thread(() => Run((WtvDevice*)pointer));
				// Background, so a running transfer does not keep the process alive at exit.
				transfer.thread.IsBackground = true;
				transfer.thread.Start();
			}
		}
	}

	internal static bool IsTransferring(WtvDevice* device)
	{
		Transfer transfer = TransferOf(device);
		lock (transfer)
		{
			// True from the worker's start until it clears the field on exit.
			return transfer.thread != null;
		}
	}

	// Ends the running copy or conversion, drops the queue and waits for the worker.
	internal static void StopTransfer(WtvDevice* device)
	{
		Transfer transfer = TransferOf(device);
		Thread thread;
		lock (transfer)
		{
			// The thread is taken, the queue cleared, the flag set and any ffmpeg process killed
			// under one lock, so Convert either sees the flag before starting ffmpeg or has its
			// process registered here.
			thread = transfer.thread;
			transfer.files.Clear();
			*((byte*)device + 33) = 1;
			if (transfer.process != null)
			{
				try
				{
					// InvalidOperationException is ignored, for instance when the process has
					// already ended.
					transfer.process.Kill();
				}
				catch (InvalidOperationException)
				{
				}
			}
		}
		// Joined outside the lock, because Run must take the same lock to see the flag and exit;
		// the flag is cleared only afterwards so later transfers can run.
		if (thread != null)
		{
			thread.Join();
		}
		*((byte*)device + 33) = 0;
	}

	private static void Run(WtvDevice* device)
	{
		GaltevikApp* app = *(GaltevikApp**)((byte*)device + 40);
		Transfer transfer = TransferOf(device);
		// Files land in the root of this folder under their own names.
		string folder = Text((NativeBlock*)((byte*)device + 4));
		while (true)
		{
			string file;
			lock (transfer)
			{
				// Checking the queue, posting Terminated and clearing thread happen under one
				// lock, so a file that AddFiles enqueues is either dequeued here or finds thread
				// null and starts a new worker.
				if (transfer.files.Count == 0 || *((byte*)device + 33) != 0)
				{
					Post(app, EventTerminated, folder, 1);
					transfer.thread = null;
					break;
				}
				file = transfer.files.Dequeue();
			}
			string name = Path.GetFileName(file);
			// Progress resets to 0 before each file and is set to 1 after it, whatever the
			// outcome.
			Post(app, EventPercent, "", 0);
			try
			{
				// Only video extensions with auto convert on are converted, into an .avi of the
				// same base name, so clip.MP4 becomes clip.avi; everything else is copied as is.
				if (GetAutoConvert(device) && Array.IndexOf(videoExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
				{
					string target = Path.Combine(folder, Path.ChangeExtension(name, ".avi"));
					Convert(device, transfer, file, target);
					Post(app, EventLog, "Converted " + name + " to " + Path.GetFileName(target), 0);
				}
				else
				{
					Copy(device, file, Path.Combine(folder, name));
					Post(app, EventLog, "Copied " + name, 0);
				}
			}
			catch (Exception e)
			{
				// A failure, including a stop, is logged and the loop goes on; the check at the
				// top then ends the worker when stopped.
				Post(app, EventLog, "Failed " + name + ": " + e.Message, 0);
			}
			Post(app, EventPercent, "", 1);
		}
	}

	// Copies the file; a copy that does not finish deletes what it wrote.
	private static void Copy(WtvDevice* device, string source, string target)
	{
		GaltevikApp* app = *(GaltevikApp**)((byte*)device + 40);
		// Copies in 64 KiB chunks, checking the stop flag before each write.
		byte[] buffer = new byte[1 << 16];
		using (FileStream input = File.OpenRead(source))
		{
			try
			{
				// File.Create overwrites an existing target.
				using (FileStream output = File.Create(target))
				{
					long done = 0;
					int read;
					while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
					{
						if (*((byte*)device + 33) != 0)
						{
							// Thrown so the catch below deletes the partial target.
							throw new OperationCanceledException("stopped");
						}
						output.Write(buffer, 0, read);
						done += read;
						// Fraction of bytes written; an empty source never enters the loop, so
						// there is no division by zero.
						Post(app, EventPercent, "", (double)done / input.Length);
					}
				}
			}
			catch (Exception)
			{
				File.Delete(target);
				throw;
			}
		}
	}

	// Converts with ffmpeg into a Motion-JPEG AVI of the application's properties.
	private static void Convert(WtvDevice* device, Transfer transfer, string source, string target)
	{
		GaltevikApp* app = *(GaltevikApp**)((byte*)device + 40);
		int* properties = (int*)((byte*)app + 220);
		// Maps quality 0..100 onto ffmpeg's mjpeg scale 31..2, lower being better: 85 gives 2 + 15
		// * 29 / 100 = 2 + 4 = 6, 100 gives 2 and 0 gives 31; out-of-range values are clamped
		// first.
		int quality = 2 + (100 - Math.Max(0, Math.Min(100, properties[3]))) * 29 / 100;
		Process process = new Process();
		process.StartInfo.FileName = "ffmpeg";
		// Scales to width:height, sets the frame rate and writes 16-bit PCM audio at the sample
		// rate; -y overwrites the target and -nostdin keeps ffmpeg from reading input.
		process.StartInfo.Arguments = string.Format("-nostdin -y -i \"{0}\" -vf scale={2}:{3} -r {4} -c:v mjpeg -q:v {5} -c:a pcm_s16le -ar {6} \"{1}\"",
			source, target, properties[0], properties[1], properties[2], quality, properties[4]);
		process.StartInfo.UseShellExecute = false;
		// Only standard error is redirected, where ffmpeg prints its duration and time= progress.
		process.StartInfo.RedirectStandardError = true;
		lock (transfer)
		{
			// Under the lock StopTransfer uses, so a stop either prevents the start or finds the
			// process to kill.
			if (*((byte*)device + 33) != 0)
			{
				throw new OperationCanceledException("stopped");
			}
			process.Start();
			transfer.process = process;
		}
		double duration = 0;
		string line;
		// Standard error is read to the end before WaitForExit, so the redirected pipe is drained
		// while ffmpeg runs.
		while ((line = ReadLine(process.StandardError)) != null)
		{
			Match match = Regex.Match(line, @"(Duration: |time=)(\d+):(\d+):(\d+\.?\d*)");
			if (match.Success)
			{
				// Hours, minutes and fractional seconds become seconds: "00:01:30.50" gives 90.5,
				// and with a duration of 181 that time posts 0.5.
				double seconds = int.Parse(match.Groups[2].Value) * 3600 + int.Parse(match.Groups[3].Value) * 60 + double.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture);
				// The first match of either kind sets the duration while it is zero; later
				// Duration lines are ignored and time= lines post only once a duration is known.
				if (match.Groups[1].Value == "time=" && duration > 0)
				{
					Post(app, EventPercent, "", seconds / duration);
				}
				else if (duration == 0)
				{
					duration = seconds;
				}
			}
		}
		process.WaitForExit();
		lock (transfer)
		{
			transfer.process = null;
		}
		// A nonzero exit code, as after a kill, deletes the target and throws, which Run logs as a
		// failure.
		if (process.ExitCode != 0)
		{
			File.Delete(target);
			throw new IOException("ffmpeg ended with " + process.ExitCode);
		}
	}

	// ffmpeg ends its progress lines with a carriage return alone.
	private static string ReadLine(StreamReader reader)
	{
		System.Text.StringBuilder line = new System.Text.StringBuilder();
		int c;
		// Ends a line at either '\r' or '\n', so "\r\n" yields an extra empty line, which matches
		// no pattern.
		while ((c = reader.Read()) >= 0 && c != '\r' && c != '\n')
		{
			line.Append((char)c);
		}
		// Returns null only at end of stream with nothing read, so a last line without an ending
		// is still returned.
		return c < 0 && line.Length == 0 ? null : line.ToString();
	}
}
