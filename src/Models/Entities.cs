/*
 * Entity classes for users, places and events. Each has an integer Id that scaffolding hides, and
 * a MetadataType attribute that takes validation and display metadata from a separate class.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MvcApplication1.Models
{
    [MetadataType(typeof(UserData))]
    public class user
    {
        [ScaffoldColumn(false)]
        public int Id { get; set; }
        public String name { get; set; }
        public String city { get; set; }
        public String country { get; set; }
        public String email { get; set; }
        /// <summary>
        /// The password is posted from the registration form.
        /// </summary>
        public String password { get; set; }
    }

    [MetadataType(typeof(placeData))]
    public class place
    {
        [ScaffoldColumn(false)]
        public int Id { get; set; }
        public String Name { get; set; }
        public String city { get; set; }
        public String country { get; set; }
        /// <summary>
        /// Latitude and longitude are doubles, posted as decimal text such as 59.9 and 10.7.
        /// </summary>
        public double lat { get; set; }
        public double lng { get; set; }
        public String type { get; set; }
        public String phone { get; set; }
        public String website { get; set; }
    }

    [MetadataType(typeof(EventData))]
    public class Event
    {
        [ScaffoldColumn(false)]
        public int Id { get; set; }
        public String name { get; set; }
        public String category { get; set; }
        public DateTime date { get; set; }
        public String city { get; set; }
        public String country { get; set; }
        public String phone { get; set; }
    }
}
