/*
 * Implements IUserData. add replaces the plain password with a salted PBKDF2 string before saving,
 * and search rebuilds that string from a candidate password to check credentials. Both depend on
 * the stored format that hash produces.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace MvcApplication1.Models
{
    public class UserData:IUserData
    {

        public int Id { get; set; }
        [Required(ErrorMessage = "Enter Name")]
        public String name { get; set; }

        [Display(Name="Enter City")]
        [Required(ErrorMessage ="Enter city")]
        public String city { get; set; }

        [Display(Name="Enter Country")]
        [Required(ErrorMessage="Enter country")]
        public String country { get; set; }

        [Required (ErrorMessage = "Enter email address")]
        [DataType(DataType.EmailAddress)]
        public String email { get; set; }

        [Required(ErrorMessage = "Enter Password")]
        [DataType(DataType.Password)]
        public String password { get; set; }
        public void add(user u) {

            using (Database1Entities db = new Database1Entities())
            {
                // A Guid supplies a 16-byte random salt; the stored value is the salt followed by
                // the derived key, both in Base64.
                u.password = hash(u.password, Guid.NewGuid().ToByteArray());
                db.users.Add(u);
                db.SaveChanges();

            }
        }

        public int search (String email, String password) {

            Database1Entities db = new Database1Entities();
            try
            {
                // The email filter runs in the database. After AsEnumerable, the hash comparison
                // runs in memory, taking the first 24 characters as the salt because 16 bytes
                // encode to 24 Base64 characters.
                var existingUser = db.users.Where(x => x.email.Equals(email)).AsEnumerable().Where(x => x.password.Equals(hash(password, Convert.FromBase64String(x.password.Substring(0, 24)))));

                if (existingUser.Count() > 0)
                {

                    return 1;
                }
                else
                    return 0;
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();

                }

            }
        }


       
        static String hash(String password, byte[] salt)
        {
            // PBKDF2 with SHA-256 and 100000 iterations yields 32 bytes, which is 44 Base64
            // characters, so a stored value is 68 characters long.
            return Convert.ToBase64String(salt) + Convert.ToBase64String(new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256).GetBytes(32));
        }
    }
}
