/*
 * Collects the Italian user-facing text for buttons, dialog titles and the password-reset flow in
 * one static class.
 */
using System;

namespace ElraZo
{
    public static class Strings
    {
        /// <summary>
        /// The fields are public static but neither const nor readonly, so any code can reassign
        /// them at runtime, and every later reader sees the new text.
        /// </summary>
        public static String buttonOk = "OK";
        public static String buttonChiudi = "CHIUDI";
        public static String buttonReimposta = "REIMPOSTA";
        public static String MessageRecuperoPasswordInCorso = "Recupero password in corso";
        /// <summary>
        /// Contains an embedded \n, so it shows as two paragraphs wherever the view keeps line
        /// breaks.
        /// </summary>
        public static String MessageReimpostaPassword = "Gentile utente a seguito della nuova normativa sul GDPR abbiamo adeguato il nostro sistema alle nuove direttive sulla sicurezza dei dati.\nPer effettuare l'accesso sarà necessario reimpostare la password e successivamente ripetere la procedura di login.";
        public static String MessageErrorServer = "Errore del server";
        public static String MessageReimpostaPasswordCorretta = "Richiesta avviata correttamente, verrai ricontattato da un operatore.";
        public static String MessageReimpostaPasswordErrata = "La richiesta non è andata a buon fine.";
        /// <summary>
        /// These validation messages cover each reset field: username, email, an invalid email, all
        /// fields blank, and the SMS number.
        /// </summary>
        public static String MessageErrorInserisciUsername = "Inserisci username";
        public static String MessageErrorInserisciEmail="Inserisci email";
        public static String MessageErrorEmailNonValida="Email non valida";
        public static String MessageErrorVuoto="Nessun campo inserito";
        public static String MessageErrorInserisciCellulare="Inserisci cellulare(sms)";
        /// <summary>
        /// These texts report the possible outcomes of a reset request: forwarded to the centre,
        /// several users sharing the email or SMS, or no match found.
        /// </summary>
        public static String MessageReimpostaPasswordContatto="La tua richiesta è stata inviata al centro che provvederà a contattarti a breve.";
        public static String MessageReimpostaPasswordDuplicato="Sono stai rilevati due o più utenti con uguale email o sms. Utilizza solo il nome utente.";
        public static String MessageReimpostaPasswordSmsNonTrovato="Sms non trovato.";
        public static String MessageReimpostaPasswordUtenteOSmsNonTrovato="Nome utente o Sms non trovato.";

        /// <summary>
        /// Short words used as dialog titles or status labels.
        /// </summary>
        public static String Perfetto = "Perfetto";
        public static String Errore = "Errore";
        public static String Attendere = "Attendere";
        public static String Attenzione = "Attenzione";

        /// <summary>
        /// Tells the user that filling any one or more fields is enough to start the reset.
        /// </summary>
        public static String ReimpostaPassword = "Compila il form sottostante (uno o più campi) per avviare la procedura di rinnovo della password.";
        
    }

}
