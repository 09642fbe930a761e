/*
 * Implements IEvent by saving Event entities: each add call opens its own context, adds the event,
 * saves, and disposes the context. The annotated properties carry display labels and
 * required-field messages for form binding.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace MvcApplication1.Models
{
    public class EventData:IEvent
    {

        public int Id { get; set; }
         [Display(Name = "Enter Event Name")]
        [Required(ErrorMessage = "Enter Event Name")]
        public String name { get; set; }

        [Display(Name="Enter Event Category")]
         [Required(ErrorMessage ="Enter category")]
        public String category { get; set; }

         [Required(ErrorMessage = "Enter date")]
         [Display(Name="Enter date")]
         public String date { get; set; }
   
        [Display(Name = "Enter City")]
        [Required(ErrorMessage = "Enter city")]
        public String city { get; set; }

        [Display(Name = "Enter Country")]
        [Required(ErrorMessage = "Enter country")]
        public String country { get; set; }

        [Required(ErrorMessage = "Enter phone")]
        [Display(Name = "Enter phone")]
        public String phone { get; set; }

        public void add(Event e)
        {

            using (Database1Entities db = new Database1Entities())
            {
                db.Events.Add(e);
                // Nothing is written until SaveChanges; if it throws, the using block still
                // disposes the context and the event is not stored.
                db.SaveChanges();

            }
        }

    }
}
