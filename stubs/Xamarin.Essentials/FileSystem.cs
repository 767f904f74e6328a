// Stand-in for Xamarin.Essentials (served, but throws outside a phone): FileSystem's app data folder
// (the folder Preferences keeps its file in), its cache folder (cache/ under it) and the file a
// launcher opens.
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory => Directory.CreateDirectory(Preferences.DataFolder).FullName;

        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(Preferences.DataFolder, "cache")).FullName;
    }

    public class FileBase
    {
        public FileBase(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class ReadOnlyFile : FileBase
    {
        public ReadOnlyFile(string fullPath)
            : base(fullPath)
        {
        }
    }

    public class OpenFileRequest
    {
        public OpenFileRequest(string title, ReadOnlyFile file)
        {
            Title = title;
            File = file;
        }

        public string Title { get; set; }

        public ReadOnlyFile File { get; set; }
    }
}
