/*
 * Holds a user id, a password and a session value as plain string properties with no behaviour.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public class SessionAspDotNetMvcModel
    {


        public String sUserID { get; set; }
        public String sPassword { get; set; }
        public String sSessionValue { get; set; }
    }
}
