/*
 * Declares an EventArgs subclass that adds no data beyond its base.
 */
using System;

namespace Epi.Windows.Enter.PresentationLogic
{
    public class SaveRecordEventArgs : EventArgs
    {
        public SaveRecordEventArgs()
        {
        }
    }
}
