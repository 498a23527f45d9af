/*
 * Holds a description with two decimal amounts, Importo and ImportoOmaggio, as settable
 * properties.
 */
namespace ElraZo
{
    public class Borsellino
    {
        public string Descrizione { get; set; }
        public decimal Importo { get; set; }
        public decimal ImportoOmaggio { get; set; }
    }
}
