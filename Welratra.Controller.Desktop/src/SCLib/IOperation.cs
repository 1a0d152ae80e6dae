/*
 * An operation that can be cancelled, polled for running, and numbered.
 */
using System;

namespace Welratra.Controller.Desktop.SCLib
{
    public interface IOperation
    {
        bool Cancel();
        bool IsRunning { get; }
        UInt32 SerialNumber { get; }
    }
}
