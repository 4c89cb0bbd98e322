using System;

namespace branolix.Common.Gui
{
    /// <summary>
    /// The buttons of a TaskDialog. Single buttons are flags, so callers may combine them
    /// (Retry | Cancel); the named sets are such combinations.
    /// </summary>
    [Flags]
    public enum eTaskDialogButtons
    {
        Ok = 1,
        OK = Ok,
        Yes = 2,
        Cancel = 4,
        No = 8,
        Retry = 16,
        Abort = 32,
        Ignore = 64,
        Close = 128,
        TryAgain = 256,
        OkCancel = Ok | Cancel,
        OKCancel = OkCancel,
        YesNo = Yes | No,
        YesNoCancel = Yes | No | Cancel,
        RetryCancel = Retry | Cancel,
        AbortRetryIgnore = Abort | Retry | Ignore,
        CancelTryAgain = Cancel | TryAgain
    }
}
