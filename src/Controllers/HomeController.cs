/*
 * Serves the home pages, sign-in, sign-out and JSON lookups. login stores the signed-in email in
 * Session["SessionUserID"], the key that Index and EventController read. The lookups query
 * Database1Entities directly, while credential checks go through the injected IUserData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;



namespace MvcApplication1.Controllers
{
    public class HomeController : Controller
    {
        private IUserData ud;
        Database1Entities db = new Database1Entities();
        public HomeController(IUserData u)
        {
            this.ud = u;
        }

        public ActionResult Index()

        {
            // When signed in, the stored email reaches the view through ViewBag.email; both
            // branches render the same view.
            if (Session["SessionUserID"] != null)
            {
                ViewBag.email = Session["SessionUserID"];
                return View();
            }

            else
                return View();

        }
        public ActionResult Event()
        {
            return View("Event");
        }
        public ActionResult create()
        {
            return View();

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult login()
        {
            String submit = Request["submit"];



            // Any submit value other than "signout" is treated as a sign-in attempt.
            if (!submit.Equals("signout"))
            {
                //verify and save to session
                String email = Request["email"];
                String password = Request["password"].ToString();

                // search returns 1 for a matching email and password and 0 otherwise; only 1 signs
                // the user in, and every outcome redirects to Index.
                int found = ud.search(email, password);

                if (found == 1)
                {

                    Session["SessionUserID"] = email;

                    return RedirectToAction("Index");



                }
                else
                    return RedirectToAction("Index");

            }
            else
            {

                Session["SessionUserID"] = null;//session is cleared on sign out
            }

            return RedirectToAction("Index");


        }


        public ActionResult Place()
        {
            return View("Place");
        }

        public ActionResult Signout()
        {
            return View("Index");
        }
         public ActionResult Signout1()
        {
            Session["SessionUserID"] = null;//session is cleared on sign out
            return View("Index");
        
        }

        public ActionResult PostEvent()
        {
            return View("PostEvent");

        }


        public ActionResult LoginPlace()
        {
            return View("LoginPlace");

        }


     

        /// <summary>
        /// Answers true when any stored user already has the email given in the request, and false
        /// otherwise.
        /// </summary>
        public JsonResult CheckUserName()
        {
            String email = Request["email"];

            var existingUser = db.users.Where(x => x.email.Equals(email));

            if (existingUser.Any())
            {

                return Json(true, JsonRequestBehavior.AllowGet);
            }
            else
            {

                return Json(false, JsonRequestBehavior.AllowGet);
            
            }
        }

        public JsonResult CheckUserName1()
        {
            String type = Request["place"];
            String city = Request["searchTextField"];
            // The place type comes from the "place" field and the city from "searchTextField";
            // both must match exactly.
            var places = db.places.Where(x => x.type.Equals(type) && x.city.Equals(city));

            // Returns the matching rows as JSON, or the number 0 when none match, so callers
            // receive one of two shapes.
            if (places.Count() >0)
            {

                return Json(places, JsonRequestBehavior.AllowGet);
            }
            else
            {

                return Json(0, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult CheckUserName2()
        {
            String city = Request["place"];
            String category = Request["loc"];
            DateTime fromDate = DateTime.Now;
            // fromDate.Date is midnight today, so a request at 15:30 still returns an event dated
            // earlier that day; here "place" holds the city and "loc" holds the category.
            var events = db.Events.Where(x => x.city.Equals(city) && x.category.Equals(category) && x.date>= fromDate.Date);

            if (events.Count() > 0)
            {

                return Json(events, JsonRequestBehavior.AllowGet);
            }
            else
            {

                return Json(0, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
