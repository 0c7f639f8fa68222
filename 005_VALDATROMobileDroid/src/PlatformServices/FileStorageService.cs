using System.IO;
using Torvevik.Core.Mobile.Common.PlatformServices;
using Torvevik.Core.Mobile.Droid.Configuration;

namespace VALDATRO.Mobile.Droid.PlatformServices
{
	/// <summary>
	/// Files under the app's files folder; a container is a folder in it, and Save returns the
	/// file's path relative to it.
	/// </summary>
	public class FileStorageService : IFileStorageService
	{
		public string Save(Stream content, string container, string fileName)
		{
			var relativePath = Path.Combine(container, fileName);
			var fullPath = GetFullPath(relativePath);
			Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
			using (var file = File.Create(fullPath))
			{
				content.CopyTo(file);
			}
			return relativePath;
		}

		public string GetFullPath(string relativePath)
		{
			return Path.Combine(AppState.Application.FilesDir.AbsolutePath, relativePath);
		}

		public string GetFullPath(string container, string fileName)
		{
			return GetFullPath(Path.Combine(container, fileName));
		}

		public bool FileExists(string container, string fileName)
		{
			return File.Exists(GetFullPath(container, fileName));
		}

		public void Delete(string relativePath)
		{
			File.Delete(GetFullPath(relativePath));
		}

		public void Delete(string container, string fileName)
		{
			Delete(Path.Combine(container, fileName));
		}

		public void DeleteFromDirectory(string container)
		{
			var folder = GetFullPath(container);
			if (!Directory.Exists(folder))
				return;

			foreach (var file in Directory.GetFiles(folder))
			{
				File.Delete(file);
			}
		}

		public Stream Retrieve(string relativePath)
		{
			return File.OpenRead(GetFullPath(relativePath));
		}

		public Stream Retrieve(string container, string fileName)
		{
			return Retrieve(Path.Combine(container, fileName));
		}
	}
}
