// Stand-in for FFImageLoading (not served here): the image service configuration that the API
// part's shared client exposes.
namespace FFImageLoading.Config
{
    public class Configuration
    {
        public System.Net.Http.HttpClient HttpClient { get; set; }
    }
}
