/*
 * Searches a folder on a background thread for file-system entries that match wildcard masks,
 * optional last-write-time bounds and, optionally, a byte sequence inside the file. StartScan
 * stores the options in static fields and starts Run. Run checks the options, encodes the prefix
 * into searchBytes, then walks the tree through ScanDirectory. Each match raises FileFound on the
 * scan thread; at the end scanThread is cleared and StatusChanged reports the outcome. Cancel sets
 * a flag that the directory loops and the file reader poll.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

public class ContentScanner
{
	private static Thread scanThread;
	private static bool cancelRequested;
	private static ScanOptions options;
	private static byte[] searchBytes;

	public static event FileFoundHandler FileFound;

	public static event StatusHandler StatusChanged;

	/// <summary>
	/// Returns false and changes nothing while scanThread is non-null, that is, while a scan is
	/// running.
	/// </summary>
	public static bool StartScan(ScanOptions scanOptions)
	{
		bool started = false;
		if (scanThread == null)
		{
			Reset();
			options = scanOptions;
			scanThread = new Thread(Run);
			scanThread.Start();
			started = true;
		}
		return started;
	}

	public static void Cancel()
	{
		cancelRequested = true;
	}

	private static void Reset()
	{
		scanThread = null;
		cancelRequested = false;
		options = null;
		searchBytes = null;
	}

	private static void Run()
	{
		string message = "";
		DirectoryInfo directoryInfo = null;
		bool success = true;
		// Paths shorter than three characters are rejected before the existence check, so "C:"
		// fails while "C:\" can pass.
		if (options.FolderPath.Length < 3 || !Directory.Exists(options.FolderPath))
		{
			success = false;
			message = "Папка " + options.FolderPath + " не существует";
		}
		else if (options.FileMasks.Count <= 0)
		{
			success = false;
			message = "Не задано ни одной маски поиска";
		}
		else if (options.OverwriteExisting)
		{
			// Content search needs a non-empty prefix; options.Encoding turns it into the bytes
			// that FileContains looks for.
			if (options.Prefix != "")
			{
				try
				{
					searchBytes = options.Encoding.GetBytes(options.Prefix);
				}
				catch (Exception)
				{
					success = false;
					message = "Отдельный поиск: " + options.Prefix + ": ";
				}
			}
			else
			{
				success = false;
				message = "Аргумент режима поиска пустой";
			}
		}
		if (success)
		{
			try
			{
				directoryInfo = new DirectoryInfo(options.FolderPath);
			}
			catch (Exception ex)
			{
				success = false;
				message = ex.Message;
			}
			if (success)
			{
				ScanDirectory(directoryInfo);
			}
		}
		// Cleared before StatusChanged is raised, so a status handler can call StartScan again.
		scanThread = null;
		StatusHandler statusHandler = StatusChanged;
		if (statusHandler != null)
		{
			statusHandler(new ScanStatusArgs(success, message));
		}
	}

	private static void ScanDirectory(DirectoryInfo directory)
	{
		if (!cancelRequested)
		{
			// Any exception, such as denied access, ends this directory's masks and subfolders
			// with no report, while the parent directory goes on.
			try
			{
				foreach (string pattern in options.FileMasks)
				{
					// Each mask lists both files and subdirectories, so an entry that matches two
					// masks is reported twice.
					FileSystemInfo[] fileSystemInfos = directory.GetFileSystemInfos(pattern);
					int i = 0;
					while (i < fileSystemInfos.Length && !cancelRequested)
					{
						FileSystemInfo fileSystemInfo = fileSystemInfos[i];
						if (MatchesFilter(fileSystemInfo))
						{
							FileFoundHandler fileFoundHandler = FileFound;
							if (fileFoundHandler != null)
							{
								fileFoundHandler(new FileSystemWrapper(fileSystemInfo));
							}
						}
						i++;
					}
				}
				if (options.IncludeSubfolders)
				{
					DirectoryInfo[] directories = directory.GetDirectories();
					int j = 0;
					while (j < directories.Length && !cancelRequested)
					{
						ScanDirectory(directories[j]);
						j++;
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}

	private static bool MatchesFilter(FileSystemInfo info)
	{
		bool matches = true;
		// SkipEmpty turns on an inclusive lower bound at StartDate, and IncludeDeleted turns on an
		// inclusive upper bound at EndDate.
		if (matches && options.SkipEmpty)
		{
			matches = info.LastWriteTime >= options.StartDate;
		}
		if (matches && options.IncludeDeleted)
		{
			matches = info.LastWriteTime <= options.EndDate;
		}
		if (matches && options.OverwriteExisting)
		{
			matches = false;
			// In content mode directories never match.
			if (info is FileInfo)
			{
				matches = FileContains(info.FullName, searchBytes);
			}
		}
		return matches;
	}

	private static bool FileContains(string path, byte[] pattern)
	{
		bool found = false;
		int bufferSize = 4096;
		// An empty pattern or one longer than 4096 bytes never matches.
		if (pattern.Length > bufferSize || pattern.Length < 1)
		{
			return found;
		}
		// The extra pattern.Length-1 bytes carry the tail of one chunk into the next, so a match
		// that spans two reads is still found. For a 3-byte pattern the buffer is 4098 bytes:
		// bytes 4096 and 4097 move to 0 and 1, and the next read fills from index 2.
		byte[] buffer = new byte[pattern.Length - 1 + bufferSize];
		FileStream fileStream = null;
		try
		{
			fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
			int bytesRead = fileStream.Read(buffer, 0, buffer.Length);
			while (true)
			{
				// Counts the start positions where the whole pattern fits in the valid bytes.
				int limit = bytesRead - pattern.Length + 1;
				for (int i = 0; i < limit; i++)
				{
					int j = 0;
					while (j < pattern.Length && buffer[i + j] == pattern[j])
					{
						j++;
					}
					if (j == pattern.Length)
					{
						found = true;
						break;
					}
				}
				if (found || fileStream.Position >= fileStream.Length)
				{
					break;
				}
				for (int k = 0; k < pattern.Length - 1; k++)
				{
					buffer[k] = buffer[bufferSize + k];
				}
				bytesRead = pattern.Length - 1 + fileStream.Read(buffer, pattern.Length - 1, bufferSize);
				// Cancellation is checked once per chunk, and a search cut short returns false.
				if (cancelRequested)
				{
					break;
				}
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			if (fileStream != null)
			{
				fileStream.Close();
			}
		}
		return found;
	}

	public delegate void StatusHandler(ScanStatusArgs e);

	public delegate void FileFoundHandler(FileSystemWrapper e);
}

/// <summary>
/// Result passed to StatusChanged; Message stays empty on success.
/// </summary>
public class ScanStatusArgs
{
	private bool success;
	private string message;

	public ScanStatusArgs(bool success, string message)
	{
		this.success = success;
		this.message = message;
	}

	public bool Success
	{
		get
		{
			return success;
		}
	}

	public string Message
	{
		get
		{
			return message;
		}
	}
}
