/*
 * Contract for storing an Event; EventData implements it and EventController uses it.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public interface IEvent
    {
        void add(Event e);
    }
}
