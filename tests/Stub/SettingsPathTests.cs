namespace Welratra.Tests.Stub
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Welratra.SCLib.Interop;

    using Xunit;

    /// <summary>
    /// The settings pages through the interop as the settings view models read them, against the
    /// stand-in's household (stubs/sclib-csharp/household.txt): a row's value is stored by the
    /// row's no-argument action and read back from its settings property, a room's page offers
    /// its sound pages by category, and a browse stack hears of a household change.
    /// </summary>
    [Collection("sclib-csharp")]
    public class SettingsPathTests
    {
        private const string Kitchen = "WR_000E58000001";
        private const string LivingRoom = "WR_000E58000002";

        private sealed class RecordingSink : SCIEventSinkSwigBase
        {
            public readonly List<string> Events = new List<string>();

            public override void dispatchEvent(SCIObj pSender, string sEventID)
            {
                Events.Add(sEventID);
            }
        }

        private static void WithHousehold(Action<SCIHousehold> test)
        {
            SCILibrary library = sclib.SCLibInit(new SCLibParameters());
            try
            {
                test(library.getHousehold());
            }
            finally
            {
                sclib.SCLibTerm(library);
            }
        }

        private static List<SCIBrowseItem> Items(SCIBrowseDataSource source)
        {
            return Enumerable.Range(0, (int)source.getNumItems()).Select(i => source.getItemAtIndex((uint)i)).ToList();
        }

        private static SCIBrowseItem Row(SCIHousehold household, SCFixedSCUriID page, SCFixedSCUriID row)
        {
            SCIBrowseDataSource source = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(page)).getTopDataSource();
            return Items(source).First(i => sclib.SCLibMatchesFixedSCUri(i.getSCUri(), row, false));
        }

        // As SettingsItem.GetNoArgsAction finds it.
        private static SCIActionContext NoArgsAction(SCIBrowseItem item)
        {
            SCIEnumerator actions = item.getActions();
            while (actions.moveNext())
            {
                SCIObj current = actions.getCurrent(sclib.SCIACTION_NOARG_DESCRIPTOR_INTERFACE);
                if (current != null)
                {
                    return current.QueryInterface<SCIActionNoArgDescriptor>().getAction();
                }
            }
            return null;
        }

        private static SCISystemTime Date(SCIBrowseItem item)
        {
            return item.QueryInterface<SCISettingsBrowseItem>().getProperty(0).QueryInterface<SCIDateTimeSettingsProperty>().getValue();
        }

        private static bool ApplyDate(SCIBrowseItem item, int year, int month, int day)
        {
            SCIActionContext action = NoArgsAction(item);
            SCIPropertyBag bag = action.getPropertyBag();
            bag.setIntProp(sclib.SCACTN_INTPROP_DATE_YEAR, year);
            bag.setIntProp(sclib.SCACTN_INTPROP_DATE_MONTH, month);
            bag.setIntProp(sclib.SCACTN_INTPROP_DATE_DAY, day);
            var sink = new RecordingSink();
            item.subscribe(sink, false);
            Assert.Equal(SCActionCompletionStatus.DONE_WITH_ACTION, action.perform());
            item.unsubscribe(sink);
            return sink.Events.Contains(sclib.SCIBROWSEITEM_ONITEMCHANGED_EVENT);
        }

        [Fact]
        public void ADateAppliedThroughItsRowIsTheHouseholdsDateAndABadOneIsRefused()
        {
            WithHousehold(household =>
            {
                SCIBrowseItem date = Row(household, SCFixedSCUriID.SC_FIXEDSCURI_Settings_DateAndTime, SCFixedSCUriID.SC_FIXEDSCURI_DateAndTime_Date);

                Assert.True(ApplyDate(date, 2027, 2, 28));
                SCISystemTime read = Date(date);
                Assert.Equal(new[] { 2027, 2, 28 }, new[] { read.getYear(), read.getMonth(), read.getDay() });
                Assert.Equal(28, household.getDateTimeManager().getCurrentLocalTime().getDay());

                // 2027 has no 29 February: the date stays and the row tells no change.
                Assert.False(ApplyDate(date, 2027, 2, 29));
                Assert.Equal(28, Date(date).getDay());
            });
        }

        [Fact]
        public void AListRowTakesAnIdOrAName()
        {
            WithHousehold(household =>
            {
                SCIBrowseItem zone = Row(household, SCFixedSCUriID.SC_FIXEDSCURI_Settings_DateAndTime, SCFixedSCUriID.SC_FIXEDSCURI_DateAndTime_TimeZone);
                SCIStringFromListSettingsProperty list = zone.QueryInterface<SCISettingsBrowseItem>().getProperty(0).QueryInterface<SCIStringFromListSettingsProperty>();
                List<SCIResource> zones = new List<SCIResource>();
                SCIEnumerator values = list.getPredefinedValues();
                while (values.moveNext())
                {
                    zones.Add(values.getCurrent(sclib.SCIRESOURCE_INTERFACE).QueryInterface<SCIResource>());
                }

                SCIActionContext byId = NoArgsAction(zone);
                byId.getPropertyBag().setStrProp(sclib.SCACTN_PROP_SETTINGSUSERINPUT, zones[2].getID());
                byId.getPropertyBag().setBoolProp(sclib.SCACTN_BOOL_SETTINGSUSERINPUT_IS_ID, true);
                byId.perform();
                Assert.Equal(zones[2].getID(), list.getResourceID());
                Assert.Equal(2, household.getDateTimeManager().getTimeZoneIndex());

                SCIActionContext byName = NoArgsAction(zone);
                byName.getPropertyBag().setStrProp(sclib.SCACTN_PROP_SETTINGSUSERINPUT, zones[1].getName());
                byName.perform();
                Assert.Equal(zones[1].getName(), list.getValue());
            });
        }

        [Fact]
        public void ARoomsPageOffersItsSoundPagesByCategory()
        {
            WithHousehold(household =>
            {
                var categories = new[]
                {
                    SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_EQ, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_SUBEQ,
                    SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_HTSetup, SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_TVDialogEQ,
                    SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_SurroundEQ
                };
                Func<string, SCFixedSCUriCategory[]> pages = room =>
                {
                    SCIBrowseItem item = Items(household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_ZonePlayers)).getTopDataSource())
                        .First(i => sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(i.getSCUri()) == room);
                    Assert.True(sclib.SCLibMatchesFixedSCUriCategory(item.getSCUri(), SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_Device));
                    List<SCIBrowseItem> rows = Items(item.getChildDataSource());
                    Assert.All(rows, r => Assert.Equal(room, sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(r.getSCUri())));
                    return categories.Where(c => rows.Any(r => sclib.SCLibMatchesFixedSCUriCategory(r.getSCUri(), c))).ToArray();
                };

                Assert.Equal(categories, pages(LivingRoom));
                Assert.Equal(new[] { SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_EQ }, pages(Kitchen));
            });
        }

        [Fact]
        public void AStackIsInvalidatedWhenARoomIsRenamedNotWhenItIsPushedOrPopped()
        {
            WithHousehold(household =>
            {
                SCIBrowseStackManager stack = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_ZonePlayers));
                var sink = new RecordingSink();
                stack.subscribe(sink);

                stack.push("sc:room:" + Kitchen);
                SCIBrowseItem name = Items(stack.getTopDataSource()).First(i => i.QueryInterface<SCISettingsBrowseItem>() != null
                    && i.QueryInterface<SCISettingsBrowseItem>().getProperty(0).QueryInterface<SCIStringSettingsProperty>() != null);
                Assert.True(stack.pop());
                stack.push("sc:room:" + Kitchen);
                Assert.Empty(sink.Events);

                SCIStringInput validator = name.QueryInterface<SCISettingsBrowseItem>().getProperty(0).QueryInterface<SCIStringSettingsProperty>().getValidator();
                Assert.False(validator.isValid(""));
                SCIActionContext rename = NoArgsAction(name);
                rename.getPropertyBag().setStrProp(sclib.SCACTN_PROP_SETTINGSUSERINPUT, "Galley");
                rename.perform();

                Assert.Equal(new[] { sclib.SCIBROWSESTACKMANAGER_ONBROWSEINVALIDATION_EVENT }, sink.Events);
                Assert.Equal(2, stack.getNumberOfStackLevelsInvalidated());
                Assert.True(stack.pop());
                Assert.Contains("Galley", Items(stack.getTopDataSource()).Select(i => i.getPrimaryTitle()));
                stack.unsubscribe(sink);
            });
        }

        [Fact]
        public void SurroundAndTVSettingsCallTheRoomsSinks()
        {
            WithHousehold(household =>
            {
                SCIDeviceMusicEqualization eq = household.lookupDevice(LivingRoom).QueryInterface<SCIDeviceMusicEqualization>();
                var sink = new RecordingSink();
                eq.subscribe(sink);

                eq.setSurroundLevel(eq.getSurroundLevel() + 1);
                eq.setMusicSurroundLevel(eq.getMusicSurroundLevel() + 1);
                eq.setSurroundMode(eq.getSurroundMode() == 0 ? 1 : 0);
                eq.setTVAudioDelay(eq.getTVAudioDelay() + 1);
                eq.setTVDialogEnhancement(!eq.getTVDialogEnhancement());
                eq.setSurroundEnabled(!eq.getSurroundEnabled());

                // Each setter calls the sinks once, with its own event.
                Assert.Equal(6, sink.Events.Count);
                Assert.Equal(6, sink.Events.Distinct().Count());
                eq.unsubscribe(sink);
            });
        }
    }
}
