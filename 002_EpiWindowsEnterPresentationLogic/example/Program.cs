using System;
using System.Collections.Generic;
using Epi.Windows.Enter.PresentationLogic;

namespace SaveRecordExample
{
    /// <summary>
    /// Keeps the saved records in memory and tells its listeners of every save.
    /// </summary>
    class RecordStore
    {
        public event EventHandler<SaveRecordEventArgs> RecordSaved;

        public List<string> Records = new List<string>();

        public void Save(string record)
        {
            Records.Add(record);
            // The event carries no data; a listener reads what it needs from the sender.
            if (RecordSaved != null)
                RecordSaved(this, new SaveRecordEventArgs());
        }
    }

    static class Program
    {
        /// <summary>
        /// Saves each record named on the command line and prints one line per save.
        /// </summary>
        static void Main(string[] args)
        {
            RecordStore store = new RecordStore();
            store.RecordSaved += (sender, e) =>
            {
                List<string> records = ((RecordStore)sender).Records;
                Console.WriteLine("Saved record " + records.Count + ": " + records[records.Count - 1]);
            };

            foreach (string record in args)
                store.Save(record);
        }
    }
}
