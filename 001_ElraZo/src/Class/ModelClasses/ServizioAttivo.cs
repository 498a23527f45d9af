/*
 * Pairs a booking id with its description as plain data.
 */
using System;

namespace ElraZo
{
    public class ServizioAttivo
    {
        public int IDPrenotazione { get; set; }
        public String Descrizione { get; set; }
    }
}
