/*
 * Service catalogue entry with category, id, description, decimal price and an integer type code.
 */
using System;

namespace ElraZo
{
    public class Servizio
    {

        public string Category { get; set; }
        public int ServiceID { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public int Type { get; set; }
    }
}
