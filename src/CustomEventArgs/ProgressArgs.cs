/*
 * Carries a progress value for an event. The constructor sets only ProgressPercentage; the entry
 * counts and PercentCompleted stay 0 unless they are assigned after construction.
 */
using System;

namespace SQA_Vision_Restore.CustomEventArgs
{
    /// <summary>
    /// This is to indicate the Progress
    /// </summary>
    public class ProgressArgs : EventArgs
    {
        private int _progressPercentage;
        private int _entriesSaved;
        private int _totalEntriesToSave;
        /// <summary>
        /// Kept apart from _progressPercentage; nothing in this class keeps the two values in step.
        /// </summary>
        private int _percentCompleted;

        public int ProgressPercentage
        {
            get { return _progressPercentage; }
            set { _progressPercentage = value; }
        }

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

        public ProgressArgs(int progressPercentage)
        {
            ProgressPercentage = progressPercentage;
        }
    }
}
