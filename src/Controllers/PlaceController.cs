/*
 * Shows the place pages and accepts new places: the posted place goes to the injected IPlace
 * service for storage, then the browser is redirected toward Home's index.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;



namespace MvcApplication1.Controllers
{
    public class PlaceController : Controller
    {
        private IPlace place;
        Database1Entities db = new Database1Entities();
        public PlaceController(IPlace p)
        {
            this.place = p;
        }
        // GET: Place
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult AddPlace()
        {

            return View("AddPlace");

        }

        public ActionResult LoginPlace()
        {
            return View("LoginPlace");

        }

        /// <summary>
        /// Requires the anti-forgery token that is rendered with the form.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult AddPlace(place p)
        {
           

            place.add(p);
            return RedirectToAction("../Home/Index");


        }

       

    }
}
