// Stand-in for Xamarin.Essentials (served, but throws outside a phone): Launcher and Browser. A URL
// opened, or a file opened (as its file:// URL), is printed as one line, "[open] <url>", on
// standard output.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine($"[open] {uri}");
            return Task.CompletedTask;
        }

        public static Task OpenAsync(OpenFileRequest request) => OpenAsync(new Uri(request.File.FullPath).AbsoluteUri);
    }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine($"[open] {uri}");
            return Task.FromResult(true);
        }
    }
}
