/*
 * Declares the project contract: change counting through Touch, Saved and TouchChanged, lookup of
 * attached objects by type, and a manager exposing the current project.
 */
namespace melveLia.pProject
{
    using System;

    public interface IProject : IDisposable
    {
        event EventHandler TouchChanged;


        Int32 TouchCount
        {
            get;
        }


        Int32 LastSaveTouchCount
        {
            get;
        }


        void Touch();


        void Saved();
        

        Object GetObject(Type objectType);
    }


    public interface IProjectManager
    {
        event EventHandler CurrentProjectChanged;


        IProject CurrentProject
        {
            get;
        }

        Object GetProjectObject(Type objectType);
    }
}
