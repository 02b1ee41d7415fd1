// Stand-in for the maker's licence (activation) server, which product activation v2 (PAV2ServiceComponentClr, FastForwardApplication)
// asks to confirm a serial number. The server is not reachable here, so this stand-in answers as a server that
// does not know the serial: it ALWAYS refuses. No key, serial or setting unlocks the program; it stays a tryout.
// Compiled into FastForwardApplication by its project file.
namespace melveLia.MedullaClr
{
    internal static class LicenceServer
    {
        /// <summary>Asks the server to activate a serial number for a product; the answer is always a refusal.</summary>
        internal static bool Activate(int productID, string productName, int productVersion1000, string serial, out string reason)
        {
            reason = string.IsNullOrEmpty(serial)
                ? "No serial number was given."
                : "The licence server refused the serial number for " + productName + ".";
            return false;
        }
    }
}
