/*
 * Brands the app can run as; FormIds distinguishes only CF.
 */
namespace PrisaLix.Mobile.Models.Enums.Brands
{
    public enum AppBrand
    {
        CF,
        GALROTEC,
        Risen
    }
}
