/*
 * Declares a disposable application that resolves objects by their Type.
 */
namespace melveLia.pApplication
{
    using System;

    public interface IApplication : IDisposable
    {
        Object GetObject(Type objectType);
    }
}
