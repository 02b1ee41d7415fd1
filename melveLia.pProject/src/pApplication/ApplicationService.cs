/*
 * Declares access to the current application, a change notification, and type-based object lookup.
 */
namespace melveLia.pApplication
{
    using System;


    public interface IApplicationService
    {
        event EventHandler ApplicationChanged;


        IApplication Application
        {
            get;
        }

        Object GetApplicationObject(Type objectType);
    }
}
