/*
 * Contract for storing a place; placeData implements it and PlaceController uses it.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public interface IPlace
    {
        void add(place p);
    }
}
