/*
 * Implements IPlace by saving place entities: add opens a fresh context, adds the place, saves,
 * and disposes the context. The annotated properties describe place fields, with latitude and
 * longitude as doubles, along with display labels and required-field messages.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace MvcApplication1.Models
{
    public class placeData : IPlace
    {
        public int Id { get; set; }

         [Required(ErrorMessage = "Enter Name")]
         [Display(Name = "Enter Name")]
        public String Name { get; set; }

        [Display(Name = "Enter City")]
        [Required(ErrorMessage = "Enter city")]
        public String city { get; set; }

         [Display(Name = "Enter Country")]
        [Required(ErrorMessage = "Enter country")]
        public String country { get; set; }

         [Display(Name = "Enter latitude")]
         [Required(ErrorMessage = "Enter latitude")]
        public double lat { get; set; }


         [Display(Name = "Enter longitude")]
         [Required(ErrorMessage = "Enter longitude")]
        public double lng { get; set; }

         [Display(Name = "Enter type")]
         [Required(ErrorMessage = "Enter type")]
        public String type { get; set; }

         [Display(Name = "Enter phone")]
         [Required(ErrorMessage = "Enter phone")]
        public String phone { get; set; }

         [Display(Name = "Enter website")]
         [Required(ErrorMessage = "Enter website")]
        public String website { get; set; }


        public void add(place p)
        {
            
            using (Database1Entities db = new Database1Entities())
            {
                // Add only tracks the entity; the row is inserted when SaveChanges runs, and the
                // using block disposes the context even if saving throws.
                db.places.Add(p);
                db.SaveChanges();
            }
           }

    }
}
