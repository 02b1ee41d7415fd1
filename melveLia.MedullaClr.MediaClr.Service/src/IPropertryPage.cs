/*
 * Declares a property page contract with Setup, Apply and Undo actions, a Modified flag for
 * changes since Setup, and an UndoAble flag.
 */
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public interface IPropertryPage
    {
        void Setup();
        void Apply();
        void Undo();

        /// <summary>
        /// modified since Setup() call.
        /// </summary>
        bool Modified
        {
            get;
        }
        bool UndoAble
        {
            get;
        }
    }
}
