/*
 * Holds one subscription record whose dates arrive as strings; GetDataInizio and GetDataFine turn
 * them into DateTime through Funzioni.ParseDate, which tries dd/MM/yyyy first, then a general
 * parse, and returns the current time when both fail.
 */
using System;

namespace ElraZo
{
    public class Abbonamento
    {
        public int IDUtente { get; set; }
        public int IDIscrizione { get; set; }
        public string DataInizioAbb { get; set; }
        public string DataFineAbb { get; set; }
        public string Descrizione { get; set; }
        public string DescrizioneLunga { get; set; }
        public string NomeAbbonamento { get; set; }
        public string DataInizioAbbSosp { get; set; }
        public string DataFineAbbSosp { get; set; }

        public string GetDataInizioAbb()
        {
            return DataInizioAbb;
        }

        public DateTime GetDataInizio()
        {
            return Funzioni.ParseDate(GetDataInizioAbb());
        }

        public DateTime GetDataFine()
        {
            return Funzioni.ParseDate(DataFineAbb);
        }

    }
}
