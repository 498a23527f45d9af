/*
 * User record in the ElraZo.Model namespace; BirthDate stays a string, unlike the DateTime fields
 * in Gettone.
 */
using System;

namespace ElraZo
{
    namespace Model
    {
        public class UtenteTS
        {
            public Int32 UserID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string BirthDate { get; set; }
            public string Gender { get; set; }
            public string Email { get; set; }
        }
    }
}
