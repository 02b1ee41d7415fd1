/*
 * Declares adding a serial text and reading the current license kind: Tryout, Labs or Full.
 */
namespace melveLia.pApplication
{
    using System;

    public interface IProductActivaten
    {
        bool AddSerial(String serialText);

        LicenseKind LicensedAs
        {
            get;
        }
    }



    public enum LicenseKind
    {
        Tryout = 0,

        Labs = 1,

        Full = 2
    }
}
