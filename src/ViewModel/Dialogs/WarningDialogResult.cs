namespace MyPod.ViewModel.Dialogs
{
    /// <summary>
    /// The choice made in the unsupported-settings warning dialog. The dialog and
    /// <see cref="Actors.ProfileManagerViewModel"/> name the same two choices differently.
    /// </summary>
    public enum WarningDialogResult
    {
        /// <summary>The dialog closed without a button.</summary>
        Undefined,
        Cancel,
        /// <summary>Activate a copy whose unsupported settings are made inert.</summary>
        Continue,
        CopyMeasurement = Continue,
        /// <summary>Activate the profile unchanged.</summary>
        AllowUnsupported,
        ActivateDevice = AllowUnsupported,
    }
}
