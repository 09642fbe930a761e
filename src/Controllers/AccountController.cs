/*
 * Handles sign-up posts: a valid user model goes to the injected IUserData service for storage and
 * the browser is redirected, while an invalid one re-renders Home's create view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MvcApplication1.Models;



namespace MvcApplication1.Controllers
{
    public class AccountController : Controller
    {
        private IUserData ud;
        Database1Entities db = new Database1Entities();
        public AccountController(IUserData u)
        {
            this.ud = u;
        }
        // GET: Account
        public ActionResult Index()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult create(user u)
        {
            // The model binder's checks on the user fields decide this; nothing is saved when they
            // fail.
            if (ModelState.IsValid)
            {
                ud.add(u);
                return RedirectToAction("../Home/Place");
            }
            else
                return View("../Home/create");
        }



    }
}
