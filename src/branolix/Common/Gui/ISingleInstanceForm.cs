namespace branolix.Common.Gui
{
    /// <summary>The main window of a program that runs only once.</summary>
    public interface ISingleInstanceForm
    {
        SingleInstance Instance { get; set; }

        /// <summary>Called on the window's thread with the arguments of a later start.</summary>
        void SecondInstanceStarted(string[] args);
    }
}
