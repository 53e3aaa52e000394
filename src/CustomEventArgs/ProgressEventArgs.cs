/*
 * Reports backup or restore progress either as a percentage or as a count of saved entries out of
 * a total. Each constructor fills in only its own form, and the other form's fields stay 0.
 */
using System;

namespace SQA_Vision_Restore.CustomEventArgs
{
    /// <summary>
    /// This is to indicate the Progress of the back up/restore process.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int _entriesSaved;
        private int _totalEntriesToSave;
        private int _percentCompleted;

        public int EntriesSaved
        {
            get { return _entriesSaved; }
            set { _entriesSaved = value; }
        }

        public int TotalEntriesToSave
        {
            get { return _totalEntriesToSave; }
            set { _totalEntriesToSave = value; }
        }

        public int PercentCompleted
        {
            get { return _percentCompleted; }
            set { _percentCompleted = value; }
        }

        public ProgressEventArgs(int percentCompleted)
        {
            PercentCompleted = percentCompleted;
        }

        /// <summary>
        /// PercentCompleted is not derived from the counts: for 30 saved out of 120 it stays 0
        /// rather than becoming 25.
        /// </summary>
        public ProgressEventArgs(int totalEntriesToSave, int totalEntriesSaved)
        {
            TotalEntriesToSave = totalEntriesToSave;
            EntriesSaved = totalEntriesSaved;
        }
    }
}
