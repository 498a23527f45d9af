/*
 * Holds a gift-entry record with totals of given, used and future entries, whose start date is
 * parsed from text on request.
 */
using System;

namespace ElraZo
{
    public class Acquisti
    {
        public int IDUtente { get; set; }
        public string DataInizioOmaggio { get; set; }
        public string DataFineOmaggio { get; set; }
        public int OmaggiTotali { get; set; }
        public int OmaggiUsati { get; set; }
        public int OmaggiFuturi { get; set; }
        public string Descrizione { get; set; }
        public int? IDIscrizione { get; set; }


        /// <summary>
        /// Total minus used, ignoring OmaggiFuturi: 10 total and 3 used gives 7, and nothing clamps
        /// a negative result.
        /// </summary>
        public int GetPrenotazioniRimanenti()
        {
            return this.OmaggiTotali - this.OmaggiUsati;
        }

        public DateTime GetDataInizioOmaggio()
        {
            return Funzioni.ParseDate(DataInizioOmaggio);
        }
    }
}
