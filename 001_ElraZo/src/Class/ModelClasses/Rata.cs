/*
 * Installment record whose date text is reformatted for display.
 */
using System;

namespace ElraZo
{
    public class Rata
    {
        public int IDRata { get; set; }
        public string DescrizioneAbbonamento { get; set; }
        public string DataRata { get; set; }
        public string DataPagato { get; set; }
        public decimal Importo { get; set; }
        public int Stato { get; set; }
        public bool Pagabile { get; set; }

        /// <summary>
        /// Formats with the current culture's short date pattern "d". An unreadable DataRata shows
        /// today's date, not an empty string, because ParseDate falls back to DateTime.Now.
        /// </summary>
        public string GetDataRata()
        {
            try
            {
                DateTime dt = Funzioni.ParseDate(DataRata);
                return dt.ToString("d");
            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
