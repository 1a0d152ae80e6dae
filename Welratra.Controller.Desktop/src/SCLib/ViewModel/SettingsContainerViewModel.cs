/*
 * Abstract base for settings pages bound to an SCIHousehold that defers loading until the tab is
 * first selected. Update stores a new household and calls OnUpdated, which reloads through
 * Initialize only when the page is already initialized or is showing. Selecting the tab later
 * triggers the first Initialize, and after that ForceRefreshIfNeeded. Initialize calls the
 * subclass hook OnInitialized with IsModelValid held false, and does nothing while no household is
 * set.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
  using System;
  using System.Windows;

  using Welratra.SCLib.Interop;

  public abstract class SettingsContainerViewModel : AbstractViewModel<SCIHousehold>
  {
    public abstract string BaseBrowseSCUri { get; }

    private SettingsViewModel settingsVM;

    public SettingsContainerViewModel(SettingsViewModel settingsVM)
    {
      this.settingsVM = settingsVM;
    }

    protected void OnUpdated()
    {
      // For example, an update that arrives before the tab has ever been shown leaves initialized
      // false, so loading waits until TabSelected becomes true.
      if (initialized || tabSelected)
      {
        Initialize();
      }
    }

    /// <summary>
    /// Subclasses must override this. Initialize calls it, so the base version throws on the first
    /// load.
    /// </summary>
    protected virtual void OnInitialized()
    {
      throw new NotImplementedException();
    }

    protected void Initialize()
    {
      if (household != null)
      {
        // The flag is restored to its prior value rather than set to true. When Initialize is
        // called from Update, IsModelValid therefore stays false until Update itself sets it to
        // true.
        var currentValidFlag = IsModelValid;
        IsModelValid = false;

        OnInitialized();

        IsModelValid = currentValidFlag;
        initialized = true;
      }
    }

    public bool TabSelected
    {
      get { return tabSelected; }
      set
      {
        if (tabSelected != value)
        {
          tabSelected = value;
          OnPropertyChanged("TabSelected");
          if (tabSelected)
          {
            if (!initialized)
            {
              Initialize();
            }
            else
            {
              ForceRefreshIfNeeded();
            }
          }
        }

        // This runs on every assignment, even when the value is unchanged.
        if (settingsVM != null)
        {
          settingsVM.StashReopenParameter();
        }
      }
    }

    /// <summary>
    /// Fetches data grabbed in background, regardles last view time.
    /// Override with empty method to prevent destroying unsaved state between reopens. Override and set initialized = false; to explicitely request clearing view on next view event.
    /// </summary>
    protected virtual void ForceRefreshIfNeeded()
    {
    }

    private SCIHousehold household = null;
    protected SCIHousehold Household { get { return household; } }

    /// <summary>
    /// Passing the household that is already set does nothing, while a null model clears it through
    /// Invalidate.
    /// </summary>
    public override void Update(SCIHousehold model)
    {
      if (model == null)
      {
        Invalidate();
      }
      else
      {
        if (household != model)
        {
          IsModelValid = false;

          household = model;
          OnUpdated();

          IsModelValid = true;
        }
      }
    }

    public override void Invalidate()
    {
      IsModelValid = false;
      household = null;
    }

    private Visibility visibility = Visibility.Collapsed;
    public Visibility Visibility
    {
      get { return visibility; }
      set
      {
        if (visibility != value)
        {
          visibility = value;
          OnPropertyChanged("Visibility");
        }
      }
    }

    // Whether or not the settings container has been initialized (first time navigating to it)
    private bool initialized = false;
    private bool tabSelected = false;
  }
}
