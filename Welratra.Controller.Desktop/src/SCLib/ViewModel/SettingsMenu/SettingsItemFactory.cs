using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// The header of a group of settings rows: the first row of a group shows its title and
    /// description, the rows after it carry the title only.
    /// </summary>
    public class GroupedSettingsHeader
    {
        public string HeaderText { get; set; }
        public string DescriptionText { get; set; }
        public bool IsFirst { get; set; }
    }

    /// <summary>
    /// Makes the settings row for a browse item from the kind of its settings property; an item
    /// with no property is a link when it leads further, else an action.
    /// </summary>
    public static class SettingsItemFactory
    {
        public static SettingsItem CreateSettingsItemFromBrowseItem(SCIBrowseItem item)
        {
            if (item == null)
            {
                return null;
            }
            if (sclib.SCLibMatchesFixedSCUri(item.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_AdvancedSettings_UsageData, false))
            {
                return new UsageDataItem();
            }
            SCISettingsBrowseItem settingsItem = item.QueryInterface<SCISettingsBrowseItem>();
            SCISettingsProperty sp = settingsItem != null ? settingsItem.getProperty(0) : null;
            if (sp == null)
            {
                if (item.canPush())
                {
                    return new LinkItem();
                }
                return new ActionItem();
            }
            if (sp.QueryInterface<SCIBooleanSettingsProperty>() != null)
            {
                if (sclib.SCLibMatchesFixedSCUri(item.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_DateAndTime_InternetTime, false))
                {
                    return new UseInternetTimeItem();
                }
                return new BooleanItem();
            }
            if (sp.QueryInterface<SCIIntegerSettingsProperty>() != null)
            {
                return new IntegerItem();
            }
            if (sp.QueryInterface<SCIDateTimeSettingsProperty>() != null)
            {
                return new DateItem();
            }
            if (sp.QueryInterface<SCITimeSettingsProperty>() != null)
            {
                return new TimeItem();
            }
            if (sp.QueryInterface<SCIStringFromListSettingsProperty>() != null)
            {
                return new ListItem();
            }
            if (sp.QueryInterface<SCIStringSettingsProperty>() != null)
            {
                return new TextItem();
            }
            return null;
        }
    }
}
