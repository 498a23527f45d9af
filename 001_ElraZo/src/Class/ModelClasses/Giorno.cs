/*
 * Holds a numeric id with morning and afternoon time text.
 */
namespace ElraZo
{
    public class Giorno
    {

        public int id { get; set; }
        public string orarioMattina { get; set; }
        public string orarioPomeriggio { get; set; }

    }
}
