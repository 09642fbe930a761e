/*
 * Contract for storing users and checking an email and password; UserData implements it.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public interface IUserData
    {
        void add(user u);

        int search(String email, String password);
    }
}
