namespace App.Resources
{
    using System.Diagnostics;
    using System;

    internal class ProcessExitEventArgs : EventArgs
    {
        internal Process ProcessRef;
        internal Exception ErrorCause;
        internal bool HandledFlag;
        public Process Process
        {
            get
            {
                return this.ProcessRef;
            }
        }

        public Exception Error
        {
            get
            {
                return this.ErrorCause;
            }
        }

        /// <summary>
        /// The only settable member, so handlers report back through it alone.
        /// </summary>
        public bool Handled
        {
            get
            {
                return this.HandledFlag;
            }

            set
            {
                this.HandledFlag = value;
            }
        }
    }
}
