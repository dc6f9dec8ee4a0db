// Stand-in for the maker's registration program and its licence, which are not part of this
// project: it always answers that the program is not registered.
namespace EMLConverterWizard
{
    internal static class LicenseStandIn
    {
        internal static bool IsRegistered()
        {
            return false;
        }
    }
}
