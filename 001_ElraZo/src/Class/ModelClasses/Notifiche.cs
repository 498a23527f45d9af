/*
 * Notification record linking a message and its timestamp to an article id, a category and an
 * article name.
 */
using System;

namespace ElraZo
{
    public class Notifiche
    {

        public int IDNotifica { get; set; }
        public string IDArticoloWP { get; set; }//link
        public string NomeCategoriaWP { get; set; }
        public string NomeArticoloWP { get; set; }
        public string Messaggio { get; set; }
        public DateTime DataNotifica { get; set; }
    }

}
