/*
 * User profile record. Its date fields are text parsed on demand, and its role checks compare the
 * nullable category id with constants held in Config.
 */
using System;

namespace ElraZo
{
    public class Utente
    {
        public string PWUltimaModifica { get; set; }
        public int IDUtente { get; set; }
        public int? IDCapoFamiglia { get; set; }
        public string RelazioneFamiglia { get; set; }
        public string Sesso { get; set; }
        public string ScadenzaIscrizione { get; set; }
        public string Cognome { get; set; }
        public string Nome { get; set; }
        public string DataCertificato { get; set; }
        public int? IDCategoriaUtente { get; set; }
        public int? IDSocio { get; set; }
        public string WebLogin { get; set; }
        public string WebPassword { get; set; }
        public string NumTessera { get; set; }
        public int? IDOperatoreCategoria { get; set; }
        public int? IDOperatore { get; set; }

        /// <summary>
        /// An empty or unreadable DataCertificato yields DateTime.Now, so a missing certificate
        /// date reads as expiring now.
        /// </summary>
        public DateTime GetDataScadenzaCertificato()
        {
            return Funzioni.ParseDate(DataCertificato);
        }

        /// <summary>
        /// Returns whether IDCategoriaUtente equals Config.RECEPTIONIST; the if and both returns
        /// amount to returning that comparison.
        /// </summary>
        public bool IsReceptionist()
        {
            if (IDCategoriaUtente == Config.RECEPTIONIST)
                return true;

            return false;
        }

        /// <summary>
        /// Same test as IsReceptionist, against Config.PERSONALE_ENERGY.
        /// </summary>
        public bool IsPersonaleEnergy()
        {
            if (IDCategoriaUtente == Config.PERSONALE_ENERGY)
                return true;
            return false;
        }
    }
}
