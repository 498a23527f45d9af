/*
 * Holds one membership suspension record with dates kept as text. Display getters return
 * short-date strings or an empty string, while the DateTime getters and the day count parse
 * through Funzioni.ParseDate. The three text properties never return null and give a default
 * instead.
 */
using System;

namespace ElraZo
{
    public class Sospensioni
    {

        public Int32 IDIscrizione { get; set; }
        public int IDAbbonamentoSospensioni { get; set; }
        /// <summary>
        /// Backing fields start as null; the getters turn null into a default, so a null assigned
        /// by deserialization never reaches callers.
        /// </summary>
        private String _descrizione = null;
        public String Descrizione
        {
            get
            {
                if (_descrizione == null)
                    return "";
                else
                    return _descrizione;
            }
            set
            {
                _descrizione = value;
            }
        }
        private String _descrizioneLunga = null;
        public String DescrizioneLunga
        {
            get
            {
                if (_descrizioneLunga == null)
                    return "";
                else
                    return _descrizioneLunga;
            }
            set
            {
                _descrizioneLunga = value;
            }
        }
        /// <summary>
        /// A missing reason reads as "Nessuna causale", not empty, unlike the two description
        /// properties.
        /// </summary>
        private String _causale = null;
        public String Causale
        {
            get
            {
                if (_causale == null)
                    return "Nessuna causale";
                else
                    return _causale;
            }
            set
            {
                _causale = value;
            }
        }

        public String DataInizio { get; set; }
        public String DataFine { get; set; }
        public int? GGNetti { get; set; }
        public string DataInizioAbb { get; set; }
        public string DataFineAbb { get; set; }
        public string DataFineOrigineAbb { get; set; }

        /// <summary>
        /// The string getters check only for null. An empty or unreadable date still passes to
        /// ParseDate and displays as today's date in the culture's "d" format.
        /// </summary>
        public string GetDataInizio()
        {
            if (DataInizio == null)
                return "";

            DateTime temp = Funzioni.ParseDate(DataInizio);
            return temp.ToString("d");
        }
        public string GetDataFine()
        {
            if (DataFine == null)
                return "";
            DateTime temp = Funzioni.ParseDate(DataFine);
            return temp.ToString("d");
        }

        public string GetDataInizioAbb()
        {
            if (DataInizioAbb == null)
                return "";

            DateTime temp = Funzioni.ParseDate(DataInizioAbb);
            return temp.ToString("d");
        }

        public string GetDataFineAbb()
        {
            if (DataFineAbb == null)
                return "";
            DateTime temp = Funzioni.ParseDate(DataFineAbb);
            return temp.ToString("d");
        }
        public string GetDataFineOrigineAbb()
        {
            if (DataFineOrigineAbb == null)
                return "";
            DateTime temp = Funzioni.ParseDate(DataFineOrigineAbb);
            return temp.ToString("d");
        }

        /// <summary>
        /// Has no null check, so a null DataInizio yields DateTime.Now, not an empty value.
        /// </summary>
        public DateTime GetDataInizioSospensione()
        {
            return Funzioni.ParseDate(DataInizio);
        }

        public DateTime GetDataFineSospensione()
        {
            return Funzioni.ParseDate(DataFine);
        }

        /// <summary>
        /// End minus start, truncated to whole days: a start on the 1st and an end on the 15th of
        /// the same month gives 14, so the end day is not counted. An unreadable date becomes the
        /// current moment, and an end before the start gives a negative count. GGNetti plays no
        /// part in this result.
        /// </summary>
        public int GetGiorniSospesi()
        {
            try
            {
                DateTime dt = Funzioni.ParseDate(DataInizio);
                TimeSpan durata = Funzioni.ParseDate(DataFine) - dt;
                return (int)durata.TotalDays;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

    }
}
