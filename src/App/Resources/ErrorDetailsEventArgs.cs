namespace App.Resources
{
    using System.Collections.Generic;
    using System;

    internal class ErrorDetailsEventArgs : EventArgs
    {
        /// <summary>
        /// Internal fields let only this assembly fill them; handlers use getters.
        /// </summary>
        internal Exception ErrorCause;
        internal Dictionary<string, string> HeaderMap;
        public Dictionary<string, string> Headers
        {
            get
            {
                return this.HeaderMap;
            }
        }

        public Exception Error
        {
            get
            {
                return this.ErrorCause;
            }
        }
    }
}
