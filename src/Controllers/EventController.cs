/*
 * Lets signed-in visitors post events. Both actions treat a non-null Session["SessionUserID"],
 * which HomeController.login sets, as signed in and send everyone else to Home/Index. Valid posts
 * go to the injected IEvent service.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;



namespace MvcApplication1.Controllers
{
    public class EventController : Controller
    {
        private IEvent ev;
        public EventController(IEvent e)
        {
            this.ev = e;
        }
        // GET: Event
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult postEvent()
        {
            if (Session["SessionUserID"] != null)
                return View("PostEvent");
            else
                return RedirectToAction("Index", "Home");

        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult postEvent(Event e)
        { 
            // The post checks the session again because the form can be submitted without first
            // loading the GET action.
            if (Session["SessionUserID"] == null)
                return RedirectToAction("Index", "Home");
            if (ModelState.IsValid)
            {
                ev.add(e);
                return RedirectToAction("Index","Home");
            }
            else
                return View("PostEvent");
        }



    }
}
