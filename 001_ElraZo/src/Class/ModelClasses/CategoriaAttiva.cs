/*
 * Plain record pairing a booking category id with its description.
 */
using System;

namespace ElraZo
{
    public class CategoriaAttiva
    {
        public int IDCategoriaPrenotazione { get; set; }
        public String Descrizione { get; set; }
    }
}
