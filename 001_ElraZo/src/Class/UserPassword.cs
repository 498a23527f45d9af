/*
 * Pairs a username with a password as two settable strings.
 */
namespace ElraZo
{
    public class UserPassword
    {
        public string user { get; set; }
        public string password { get; set; }

    }
}
