using System;

namespace SQA_Vision_Restore.CustomEventArgs
{
    /// <summary>
    /// Carries the restore step that has just started, so the interface can show it.
    /// </summary>
    public class NextStepArgs : EventArgs
    {
        private RESTORE_STEPS _launchStep;

        public RESTORE_STEPS LaunchedStep
        {
            get { return _launchStep; }
            set { _launchStep = value; }
        }

        /// <summary>
        /// Constructor that accepts the launched step.
        /// </summary>
        /// <param name="launchedStep">The launched step.</param>
        public NextStepArgs(RESTORE_STEPS launchedStep)
        {
            LaunchedStep = launchedStep;
        }
    }
}
