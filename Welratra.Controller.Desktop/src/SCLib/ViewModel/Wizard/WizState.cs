namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The music library setup sub-wizard's own states. A custom sub-wizard's states start at 4096,
    /// above the engine's.
    /// </summary>
    public enum WizState
    {
        WizStateTopLevelStart = 4096,
        WizStateAddLocalFolderPrompt,
        WizStateAddLocalFolderSelect,
        WizStateAddLocalFolderPath,
        WizStateAddNetworkFolderSelect,
        WizStateAddNasShareUserInput,
        WizStateAddSharePromptName,
        WizStateAddShareAdmin,
        WizStatePerformAddShareStart,
        WizStatePerformAddShareSetup,
        WizStateCompleteAddShare,
        WizStateSettingsMusicSharesList
    }
}
