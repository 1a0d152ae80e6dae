/*
 * Checks native object lifetimes through SCIObj wrappers and the static NativeObjectManager, using
 * Dtor as the destructor so each freed handle lands in the freed list in order. Every test uses
 * its own made-up pointer values, and xUnit builds a fresh instance per test, so freed starts
 * empty each time.
 */
namespace Welratra.Tests.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using Welratra.SCLib.Interop;
    using Welratra.SCLib.Interop.Utils;

    using Xunit;

    // NativeObjectManager is static: its tests share one class so they never run side by side.
    public class NativeObjectManagerTests
    {
        /// <summary>
        /// The asserts compare whole sequences, so both the order and the repeats of freed handles
        /// matter.
        /// </summary>
        private readonly List<IntPtr> freed = new List<IntPtr>();

        private void Dtor(HandleRef nativeObj)
        {
            freed.Add(nativeObj.Handle);
        }

        [Fact]
        public void DisposingAnOwningWrapperFreesTheNativeObjectOnceAndABorrowedOneNever()
        {
            IntPtr owned = new IntPtr(0x1010), borrowed = new IntPtr(0x1020);
            // With true the wrapper owns the pointer and frees it on Dispose; the view built with
            // false never does.
            var wrapper = new SCIObj(owned, true, Dtor);
            var view = new SCIObj(borrowed, false, Dtor);

            wrapper.Dispose();
            // A second Dispose frees nothing more, so freed keeps one entry.
            wrapper.Dispose();
            view.Dispose();

            Assert.Equal(new[] { owned }, freed);
            // Once disposed, the wrapper reports a zero pointer.
            Assert.Equal(IntPtr.Zero, wrapper.getNativeCPtr());
        }

        [Fact]
        public void MarkedObjectsAreFreedOnlyWhenTheHostPumpsCleanup()
        {
            IntPtr p = new IntPtr(0x2010);
            NativeObjectManager.RegisterObject(p, Dtor);

            // Marking only queues the object; nothing is freed until CleanupObjects runs.
            NativeObjectManager.MarkObjectToBeFreed(p);
            Assert.Empty(freed);

            Assert.False(NativeObjectManager.CleanupObjects(0));
            Assert.Equal(new[] { p }, freed);
        }

        [Fact]
        public void EachReferenceToOnePointerIsGivenBackOnce()
        {
            // Two wrappers of one native object each hold a reference the native side handed out.
            IntPtr p = new IntPtr(0x3010);
            var first = new SCIObj(p, true, Dtor);
            // Each owning wrapper gives its reference back, so one pointer appears twice in freed.
            var second = new SCIObj(p, true, Dtor);

            first.Dispose();
            second.Dispose();

            Assert.Equal(new[] { p, p }, freed);
        }

        [Fact]
        public void ShutdownSweepFreesAllButTheKeptObjects()
        {
            IntPtr kept = new IntPtr(0x4010), dropped = new IntPtr(0x4020);
            var keep = new SCIObj(kept, true, Dtor);
            NativeObjectManager.RegisterObject(dropped, Dtor);

            // The sweep frees the registered object but spares the listed wrapper, which is freed
            // later by its own Dispose.
            NativeObjectManager.CleanupAllRemainingObjectsExceptFor(new NativeObjectWrapper[] { keep });
            Assert.Equal(new[] { dropped }, freed);

            keep.Dispose();
            Assert.Equal(new[] { dropped, kept }, freed);
        }

        [Fact]
        public void RegisteringAZeroPointerIsRefused()
        {
            Assert.Throws<ArgumentException>(() => NativeObjectManager.RegisterObject(IntPtr.Zero, Dtor));
        }
    }
}
