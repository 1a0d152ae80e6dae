/*
 * Checks how sclibPINVOKE turns an interface name into a wrapper type: known interface names map
 * to their classes, while unknown names, null and library classes that wrap no interface fall back
 * to SCIObj.
 */
namespace Welratra.Tests.Interop
{
    using System;

    using Welratra.SCLib.Interop;

    using Xunit;

    public class WrapperFactoryTests
    {
        [Fact]
        public void AnInterfaceNameMapsToItsWrapperClassAndAnyOtherNameToSCIObj()
        {
            Assert.Equal(typeof(SCIHousehold), sclibPINVOKE.wrapperTypeForIfcName("SCIHousehold"));
            Assert.Equal(typeof(SCIStereoPairWizard), sclibPINVOKE.wrapperTypeForIfcName("SCIStereoPairWizard"));
            Assert.Equal(typeof(SCIObj), sclibPINVOKE.wrapperTypeForIfcName("SCINoSuchInterface"));
            // a class of the library that wraps no interface
            Assert.Equal(typeof(SCIObj), sclibPINVOKE.wrapperTypeForIfcName("SCLibParameters"));
            Assert.Equal(typeof(SCIObj), sclibPINVOKE.wrapperTypeForIfcName(null));
        }

        [Fact]
        public void ANullPointerGivesNoWrapper()
        {
            // A zero pointer yields null rather than a wrapper, whatever the type name.
            Assert.Null(sclibPINVOKE.instantiateWrapperObjForCPtrOfType(IntPtr.Zero, "SCIHousehold"));
        }

        [Fact]
        public void AnEventIdNamesItsSendersInterfaceBeforeTheColon()
        {
            // The text before the colon is returned, and an id without a colon comes back whole.
            Assert.Equal("SCIHousehold", sclibPINVOKE.parseIfcNameFromEventID("SCIHousehold:onZoneGroupsChanged"));
            Assert.Equal("onZoneGroupsChanged", sclibPINVOKE.parseIfcNameFromEventID("onZoneGroupsChanged"));
        }

        [Fact]
        public void QueryInterfaceForAClassTheWrapperAlreadyIsAsksNothingOfTheNativeSide()
        {
            var obj = new SCIObj(new IntPtr(0x5010), false, h => { });
            // The same instance is returned; the wrapper does not own its pointer and its
            // destructor does nothing, so nothing is freed.
            Assert.Same(obj, obj.QueryInterface<SCIObj>());
        }
    }
}
