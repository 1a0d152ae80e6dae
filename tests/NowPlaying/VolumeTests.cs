using System;
using System.Linq;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.NowPlaying
{
    /// <summary>
    /// Group and room volume against the stand-in's household (stubs/sclib-csharp/household.txt:
    /// the Kitchen group holds the Kitchen at 25 and the Office at 30).
    /// VolumeViewModel holds zone player view models (WPF types in their fields) and does not load
    /// under Mono, so the test goes through the group and room volume items it feeds.
    /// </summary>
    [Collection("sclib-csharp")]
    public class VolumeTests : IDisposable
    {
        private readonly SCILibrary library;
        private readonly SCIHousehold household;
        private readonly SCIZoneGroup kitchen;

        public VolumeTests()
        {
            this.library = sclib.SCLibInit(new SCLibParameters());
            this.household = this.library.getHousehold();
            this.kitchen = new Collection<SCIZoneGroup>(this.household.getZoneGroups())
                .First(g => new Collection<SCIDevice>(g.getDevices()).Any(d => d.getTitle() == "Kitchen"));
        }

        public void Dispose()
        {
            sclib.SCLibTerm(this.library);
        }

        [Fact]
        public void GroupVolumeIsSetAndARoomsMuteIsReadBack()
        {
            // The items as the volume view model feeds them (the group's own entry as
            // GroupVolumeEventSink looks it up).
            SCIGroupVolume groupVolume = this.kitchen.QueryInterface<SCIGroupVolume>();
            SCIDeviceVolume main = groupVolume.getDeviceVolume(sclib.SCIGROUPVOLUME_GROUPID);
            GroupVolumeItem group = new GroupVolumeItem();
            group.OnVolumeChanged(new DeviceVolumeInformation { GroupVolume = groupVolume, DeviceVolume = main, Volume = main.getVolume() });
            group.OnOutputModeChanged(new DeviceVolumeInformation { GroupVolume = groupVolume, DeviceVolume = main, OutputMode = main.outputMode(), GroupVolumeMode = groupVolume.getGroupVolumeMode() });
            Assert.Equal(28, group.Volume);   // the Kitchen's 25 and the Office's 30
            Assert.True(group.IsVolumeEnabled);

            // The slider moves every room of the group by the same step, within 0..100.
            group.UIVolume = 40;
            Assert.True(group.IsVolumeChanging);
            group.EndVolumeChangeExecuted();
            Assert.Equal(40, main.getVolume());
            group.UIVolume = 140;
            group.EndVolumeChangeExecuted();
            Assert.Equal(DeviceVolumeItem.MaxVolume, group.Volume);

            SCIDeviceVolume officeVolume = new Collection<SCIDeviceVolume>(groupVolume.getDeviceVolumesEnum())
                .First(v => this.household.lookupDevice(v.getDeviceID()).getTitle() == "Office");
            DeviceVolumeItem office = new DeviceVolumeItem();
            office.OnMuteChanged(new DeviceVolumeInformation { DeviceVolume = officeVolume, Device = this.household.lookupDevice(officeVolume.getDeviceID()), IsMuted = officeVolume.isMuted() });
            Assert.Equal("Office", office.DeviceName);
            Assert.False(office.IsMuted);
            Assert.True(office.SetMuteCanExecute());
            office.SetMuteExecuted();
            Assert.True(officeVolume.isMuted());
            Assert.False(main.isMuted());   // the Kitchen still plays
        }
    }
}
