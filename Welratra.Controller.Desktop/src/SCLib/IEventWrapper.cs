/*
 * Contract for an event, identified by EventId and raised through OnEvent from an SCIObj-derived
 * sender.
 */
using Welratra.SCLib.Interop;   
 
namespace Welratra.Controller.Desktop.SCLib
{
    public interface IEventWrapper<TSender> where TSender : SCIObj
    {
        bool HasSubscribers { get; }
        string EventId { get; }

        void OnEvent(TSender sender);
    }
}
