/*
 * Precomputes, for each item index of a browse data source, the group header that item should
 * show, and later hands those headers to settings items. The constructor reads all group start
 * indices once, and AttachHeader only looks up the array it filled.
 */
using Welratra.SCLib.Interop;


namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class BrowseGroupsInfoWrapper
    {
        private GroupedSettingsHeader[] headers = null;

        public BrowseGroupsInfoWrapper (SCIBrowseDataSource dataSource, uint numItems)
        {
            headers = new GroupedSettingsHeader[numItems];

            SCIBrowseGroupsInfo groupsDataSrc = dataSource.QueryInterface<SCIBrowseGroupsInfo>();
            // When the source exposes no group info, every entry stays null, so no item gets a
            // header.
            if (groupsDataSrc != null)
            {
                GroupedSettingsHeader nextHeader = null;
                uint headersIndex = 0;

                uint numGroups = groupsDataSrc.getNumGroups();
                for (uint iGroup = 0; iGroup < numGroups; ++iGroup)
                {
                    uint startIndexForGroup = groupsDataSrc.getStartIndexForGroup (iGroup);

                    if (startIndexForGroup >=  numItems)
                        continue;

                    // A group is used only if it is the last one or starts before the next group's
                    // start, so when two groups share a start index, only the later one's header
                    // is used there.
                    if (iGroup == numGroups - 1 || startIndexForGroup < groupsDataSrc.getStartIndexForGroup (iGroup + 1))
                    {
                        // Items between group starts get the previous group's continuation header,
                        // and items before the first group get null.
                        while (headersIndex < startIndexForGroup)
                        {
                            headers[headersIndex++] = nextHeader;
                        }

                        GroupedSettingsHeader startGroupHeader = new GroupedSettingsHeader()
                        {
                            HeaderText = groupsDataSrc.getTitleForGroup (iGroup),
                            DescriptionText = groupsDataSrc.getDescriptionForGroup (iGroup),
                            IsFirst = true
                        };
                        headers[headersIndex++] = startGroupHeader;

                        // Example: with 5 items and groups starting at 0 and 2, the array becomes
                        // G0 first, G0, G1 first, G1, G1.
                        nextHeader = new GroupedSettingsHeader()
                        {
                            HeaderText = startGroupHeader.HeaderText,
                            DescriptionText = null,
                            IsFirst = false
                        };
                    }
                }

                while (headersIndex < numItems)
                {
                    headers[headersIndex++] = nextHeader;
                }
            }
        }

        public void AttachHeader (SettingsItem item, uint dataSourceIndex)
        {
            // An out-of-range index leaves the item's existing header untouched.
            if (dataSourceIndex < (uint) headers.Length)
            {
                item.Header = headers[dataSourceIndex];
            }
        }
    }

}
