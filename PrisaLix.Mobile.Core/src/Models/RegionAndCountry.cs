/*
 * Pairs a region with a country name. The parameterless constructor leaves both null, and the
 * other stores the given strings unchecked.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class RegionAndCountry
    {
        string _region;
        string _country;

        public string Region { get => _region; set => _region = value; }
        public string Country { get => _country; set => _country = value; }

        public RegionAndCountry()
        {

        }

        public RegionAndCountry(string region, string country)
        {
            _region = region;
            _country = country;
        }
    }
}
