using System.Collections.Generic;
using System.Linq;

namespace Quarevio.ContentShared.Definitions
{
	/// <summary>
	/// Keeps pending cross-endpoint sx requests, mapping a file hash to the file path and back.
	/// The mapping follows files and folders that are moved or deleted.
	/// </summary>
	public class CrossEndpointSxRequestCache
	{
		/// <summary>
		/// Both maps are kept in step under the lock: each hash maps to one path and that path maps
		/// back to it.
		/// </summary>
		private readonly Dictionary<string, string> _hashToFile = new Dictionary<string, string>();
		private readonly Dictionary<string, string> _fileToHash = new Dictionary<string, string>();
		private readonly object _lock = new object();

		public void RegisterRequest(string filePath, string hash)
		{
			lock (_lock)
			{
				// Re-registering a hash or path first drops its old pair, so no stale reverse entry
				// stays behind.
				HandleDeletedFile(filePath);
				if (_hashToFile.TryGetValue(hash, out var registeredPath))
				{
					HandleDeletedFile(registeredPath);
				}
				_hashToFile[hash] = filePath;
				_fileToHash[filePath] = hash;
			}
		}

		public bool TryPopRequest(string fileHash, out string filePath)
		{
			lock (_lock)
			{
				if (!_hashToFile.TryGetValue(fileHash, out filePath))
				{
					return false;
				}
				// Both sides are removed so a popped request is never matched again.
				_hashToFile.Remove(fileHash);
				_fileToHash.Remove(filePath);
				return true;
			}
		}

		public void HandleMoved(string oldPath, string newPath, bool pathIsFolder)
		{
			lock (_lock)
			{
				if (pathIsFolder)
				{
					HandleMovedFolder(oldPath, newPath);
				}
				else
				{
					HandleMovedFile(oldPath, newPath);
				}
			}
		}

		public void HandleDeleted(string path, bool pathIsFolder)
		{
			lock (_lock)
			{
				if (pathIsFolder)
				{
					HandleDeletedFolder(path);
				}
				else
				{
					HandleDeletedFile(path);
				}
			}
		}

		private void HandleMovedFile(string oldPath, string newPath)
		{
			if (!_fileToHash.ContainsKey(oldPath))
			{
				return;
			}

			var hash = _fileToHash[oldPath];
			_fileToHash.Remove(oldPath);
			// A registered file at the new path is replaced, so its request goes.
			HandleDeletedFile(newPath);
			_fileToHash.Add(newPath, hash);
			_hashToFile[hash] = newPath;
		}

		private void HandleMovedFolder(string oldPath, string newPath)
		{
			// ToList snapshots the matches so the loop can edit the dictionary.
			foreach (var (key, hash) in _fileToHash.Where(kv => IsInFolder(kv.Key, oldPath)).ToList())
			{
				// Only the leading folder path is replaced.
				var updatedFileKey = newPath + key.Substring(oldPath.Length);
				_fileToHash.Remove(key);
				HandleDeletedFile(updatedFileKey);
				_fileToHash.Add(updatedFileKey, hash);
				_hashToFile[hash] = updatedFileKey;
			}
		}

		private void HandleDeletedFile(string filePath)
		{
			if (!_fileToHash.ContainsKey(filePath))
			{
				return;
			}
			var hash = _fileToHash[filePath];
			_fileToHash.Remove(filePath);
			_hashToFile.Remove(hash);
		}

		private void HandleDeletedFolder(string folderPath)
		{
			foreach (var (key, hash) in _fileToHash.Where(kv => IsInFolder(kv.Key, folderPath)).ToList())
			{
				_fileToHash.Remove(key);
				_hashToFile.Remove(hash);
			}
		}

		/// <summary>
		/// The folder must match whole path segments, so "C:\a" takes in "C:\a\x" but not "C:\ab\x".
		/// </summary>
		private static bool IsInFolder(string path, string folderPath)
		{
			return path.StartsWith(folderPath)
				&& (path.Length == folderPath.Length || folderPath.EndsWith('/') || folderPath.EndsWith('\\') || path[folderPath.Length] is '/' or '\\');
		}
	}
}
