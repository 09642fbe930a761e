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
            if (Session["SessionUserID"] != null)
            {
                ViewBag.x = Session["SessionUserID"];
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



            if (!submit.Equals("signout"))
            {
                //verify and save to session
                String e = Request["email"];
                String p = Request["password"].ToString();

                int s = ud.search(e, p);

                if (s == 1)
                {

                    Session["SessionUserID"] = e;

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


     

        public JsonResult CheckUserName()
        {
            String userName = Request["email"];

            var existingUser = db.users.Where(x => x.email.Equals(userName));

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
            String userName = Request["place"];
            String loc = Request["searchTextField"];
            List<place> list;
            list = new List<place>();
            var existingUser = db.places.Where(x => x.type.Equals(userName) && x.city.Equals(loc));

            if (existingUser.Count() >0)
            {

                return Json(existingUser, JsonRequestBehavior.AllowGet);
            }
            else
            {

                return Json(0, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult CheckUserName2()
        {
            String userName = Request["place"];
            String loc = Request["loc"];
            List<place> list;
            DateTime fromDate;
            fromDate = DateTime.Now;
            list = new List<place>();
            var existingUser = db.Events.Where(x => x.city.Equals(userName) && x.category.Equals(loc) && x.date>= fromDate.Date);

            if (existingUser.Count() > 0)
            {

                return Json(existingUser, JsonRequestBehavior.AllowGet);
            }
            else
            {

                return Json(0, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
