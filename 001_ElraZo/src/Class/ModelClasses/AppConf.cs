/*
 * Lists the app's section keys and the matching on/off flags. Each constant in the first group
 * spells the name of one bool property below, such as _NEWS and NEWS. A second group holds the
 * category labels that push notifications carry. The flags are plain settable properties with no
 * logic of their own.
 */
using System;

namespace ElraZo
{
    public class AppConf
    {
        /// <summary>
        /// These values are written with underscores and match the flag names exactly, so
        /// INFO_CORSI here differs from the push label with a space.
        /// </summary>
        public const String _NEWS= "NEWS";
        public const String _PROMOZIONI = "PROMOZIONI";
        public const String _ISTRUTTORI = "ISTRUTTORI";
        public const String _INFO_CORSI = "INFO_CORSI";
        public const String _FAQ = "FAQ";
        public const String _CONVENZIONI = "CONVENZIONI";
        public const String _INFO_INTERNE = "INFO_INTERNE";
        public const String _REGOLAMENTI = "REGOLAMENTI";
        public const String _REGALI = "REGALI";

        /// <summary>
        /// Constants for the personal area, home, bar and settings sections follow the same rule:
        /// the value equals the property name.
        /// </summary>
        public const String _AREA_UTENTE = "AREA_UTENTE";
        public const String _PRENOTAZIONI = "PRENOTAZIONI";
        public const String _ABBONAMENTI = "ABBONAMENTI";
        public const String _SOSPENSIONI = "SOSPENSIONI";
        public const String _PROMO_E_CONV = "PROMO_E_CONV";
        public const String _ORARI_E_CORSI = "ORARI_E_CORSI";
        public const String _GALLERIA = "GALLERIA";
        public const String _ALTRO = "ALTRO";
        public const String _BORSELLINI = "BORSELLINI";
        public const String _FEDELTA = "FEDELTA";
        public const String _RATE = "RATE";
        public const String _ORARI_CORSI = "ORARI_CORSI";
        public const String _ACQUAFITNESS = "ACQUAFITNESS";
        public const String _RECEPTION = "RECEPTION";
        public const String _CONTATTI = "CONTATTI";
        public const String _NOTIFICHE = "NOTIFICHE";
        public const String _ISCRITTI = "ISCRITTI";
        public const String _AMMINISTRAZIONE = "AMMINISTRAZIONE";
        public const String _LOGIN = "LOGIN";

       

        /// <summary>
        /// These labels equal the strings that Funzioni.ConvertCatNumberToString returns for
        /// category codes 91 to 98, so a converted push category can be compared with them.
        /// </summary>
        public const string _NEWS_PUSH = "NEWS";
        public const string _PROMOZIONI_PUSH = "PROMOZIONI";
        public const string _ISTRUTTORI_PUSH = "ISTRUTTORI";
        public const string _INFO_CORSI_PUSH = "INFO CORSI";
        public const string _FAQ_PUSH = "FAQ";
        /// <summary>
        /// Differs from _CONVENZIONI, so a push label cannot be used as a flag name for this
        /// section.
        /// </summary>
        public const string _CONVENZIONI_PUSH = "AGEVOLAZIONI E CONVENZIONI";
        public const string _INFO_INTERNE_PUSH = "INFO INTERNE";
        public const string _REGOLAMENTI_PUSH = "REGOLAMENTI";

        //General
        public bool NEWS { get; set; }
        /// <summary>
        /// An unset flag stays false, the bool default, so any section that is never assigned reads
        /// as off.
        /// </summary>
        public bool PROMOZIONI { get; set; }
        public bool ISTRUTTORI { get; set; }
        public bool INFO_CORSI { get; set; }
        public bool FAQ { get; set; }
        public bool CONVENZIONI { get; set; }
        public bool INFO_INTERNE { get; set; }
        public bool REGOLAMENTI { get; set; }
        public bool REGALI { get; set; }
        //My Energy
        public bool AREA_UTENTE { get; set; }
        public bool PRENOTAZIONI { get; set; }
        public bool ABBONAMENTI { get; set; }
        public bool SOSPENSIONI { get; set; }
        public bool PROMO_E_CONV { get; set; }
        public bool ORARI_E_CORSI { get; set; }
        public bool GALLERIA { get; set; }
        public bool ALTRO { get; set; }
        public bool BORSELLINI { get; set; }
        public bool FEDELTA { get; set; }
        public bool RATE { get; set; }
        // Home
        public bool ORARI_CORSI { get; set; }
        public bool ACQUAFITNESS { get; set; }
        public bool RECEPTION { get; set; }
        public bool CONTATTI { get; set; }

        //Barre
        public bool NOTIFICHE { get; set; }
        public bool ISCRITTI { get; set; }

        //Settings
        public bool AMMINISTRAZIONE {get; set;}
        public bool LOGIN { get; set; }
    }
}
