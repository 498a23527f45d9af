using ElraZo.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PCLCrypto;

namespace ElraZo
{
    /// <summary>
    /// Classe contenente svariate funzioni
    /// </summary>
    public class Funzioni
    {


        /// <summary>
        /// Fetches the auth token first and stops there on failure. The user info is read only
        /// after the token call succeeds. The result returned is the first one that is not Success.
        /// </summary>
        public static async Task<ServiceResults> login(string username, string password)
        {
            ServiceResults temp = await Service.PrendiAUTHTOKEN(username, password);
            if (temp != ServiceResults.Success)
                return temp;

            //Chiamata seconda api prendi informazioni
            temp = await Service.PrendiInformazioniUtente(username, true);

            // Config.Login follows only the user-info call. An earlier failure returns above and
            // leaves the flag as it was.
            Config.Login = temp == ServiceResults.Success;


            return temp;
        }

        public static async Task<bool> checkPWUltimaModifica(string username)
            => await Service.CheckPWUltimaModifica(username);

        /// <summary>
        /// Data la lista dei corsi, restituisce la lista dei corsi ai quali l'utente è iscritto, basandosi su una variabile del corso stesso
        /// </summary>
        /// <param name="l">La lista dei corsi</param>
        /// <returns>La lista di corsi in cui l'utente è iscritto</returns>
        public static List<Corso> GetListaIscritti(List<Corso> l)
        {
            List<Corso> corsi = new List<Corso>();
            // Null or empty input gives an empty list, never null.
            if (l != null && l.Count > 0)
            {
                // If an exception is thrown while iterating, the loop stops, but courses already
                // added are kept and returned.
                try
                {
                    foreach (Corso c in l)
                    {
                        // A course counts as enrolled only when its booking number is above zero.
                        // Zero or negative values are skipped.
                        if (c.getBookNumber() > 0)
                        {
                            corsi.Add(c);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            return corsi;
        }

        /// <summary>
        /// Data una lista di iscritti, mostra solo i nominativi senza ripetizioni
        /// </summary>
        /// <param name="iscritti">La lista degli iscritti</param>
        /// <returns>La lista degli iscritti ordinati</returns>
        public static List<string> OrdinaIscritti(List<String> iscritti)
        {
            // Keeps the order of first appearance and drops later duplicates. No sorting happens.
            // Contains is linear, so the cost grows with the square of the list size.
            List<string> result = new List<string>();
            if (iscritti != null && iscritti.Count > 0)
            {
                try
                {
                    foreach (string iscritto in iscritti)
                    {
                        if (!result.Contains(iscritto))
                        {
                            result.Add(iscritto);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Prende una qualsiasi variabile e la converte in una stringa di ritorno in Json.
        /// </summary>
        /// <param name="obj">L'oggetto da convertire in stringa</param>
        /// <returns>l'oggetto restituito come stringa formata in Json</returns>
        public static String ConvertObjectToString(Object  obj)
        {
            // Callers always get a non-null string. A serialization error also yields an empty
            // string.
            try
            {
                String s= JsonConvert.SerializeObject(obj);
                if (s == null)
                {
                    return "";
                }
                else
                {
                    return s;
                }
            }
            catch(Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// Prende una stringa in formato Json e la ritorna in formato di Classe
        /// </summary>
        /// <typeparam name="T">La classe da ritornare se non dovesse riuscire ad eseguire l'estrazione dalla stringa json</typeparam>
        /// <param name="obj">La stringa da convertire</param>
        /// <returns>La classe settata</returns>
        public static T ConvertStringToObj<T>(String obj)
        {
            // On null input, invalid JSON or a null result, a fresh T is built through its
            // parameterless constructor. If T has none, the fallback in the catch throws out of
            // this method.
            try
            {
                T t = JsonConvert.DeserializeObject<T>(obj);
                if (t == null)
                {
                    return (T)Activator.CreateInstance(typeof(T));
                }
                else
                {
                    return t;
                }
            }
            catch(Exception e)
            {
                return (T)Activator.CreateInstance(typeof(T));
            }
        }

        /// <summary>
        /// The exact day/month/year format is tried first, so the first field is always read as the
        /// day. Other text falls back to current-culture parsing. Null or unparseable input returns
        /// the current time instead of failing.
        /// </summary>
        public static DateTime ParseDate(string date)
        {
            try
            {
                DateTime temp;
                if (DateTime.TryParseExact(date, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out temp))
                    return temp;
                else
                {
                    if (DateTime.TryParse(date, out temp))
                        return temp;
                    else
                        return DateTime.Now;
                }
            }
            catch (Exception)
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// The current user is captured before login, so the value saved as receptionist is the one
        /// in place before the new credentials were used. A failed login returns false and leaves
        /// both receptionist settings unchanged. When reset is true, only the flag is cleared and
        /// utenteReceptionist keeps its old value.
        /// </summary>
        public static async Task<bool> SwitchReceptionist(string username, string password, bool reset)
        {
            Utente tempUser = Config.utenteCorrente;

            ServiceResults temp = await login(username, password);

            if (temp != ServiceResults.Success)
                return false;

            if (reset)
            {
                Config.UTENTE_RECEPTIONIST = false;
            }
            else
            {
                Config.utenteReceptionist = tempUser;
                Config.UTENTE_RECEPTIONIST = true;
            }

            return true;
        }

        /// <summary>
        /// Data una stringa, restituisce l'Hash in md5
        /// </summary>
        /// <param name="s">la stringa da trasformare in md5</param>
        /// <returns>la stringa criptata in md5</returns>
        public static string Md5(string s)
        {

            // Null input throws from GetBytes.
            var bytes = Encoding.UTF8.GetBytes(s);
            // Hash
            var crypter = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(HashAlgorithm.Md5);

            // While it is possible to use WinRTCrypto.CryptographicBuffer, this is much easier
            byte[] hashedBytes = crypter.HashData(bytes);

            // Two lowercase hex digits per byte, so a 16-byte digest becomes 32 characters.
            var builder = new StringBuilder(hashedBytes.Length * 2);

            foreach (var item in hashedBytes)
                builder.AppendFormat("{0:x2}", item);

            return builder.ToString();
        }


        /// <summary>
        /// Built once, when the class is first used, and shared by every call.
        /// </summary>
        private static Regex ValidEmailRegex = CreateValidEmailRegex();

        /// <summary>
        /// Crea l'espressione regolare per l'email.
        /// </summary>
        /// <returns></returns>
        private static Regex CreateValidEmailRegex()
        {
            // The local part is either quoted or unquoted, with no leading, trailing or doubled
            // dot. The domain must start and end with a letter or digit and end with a dot
            // followed by at least two letters.
            string validEmailPattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|" + @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)" + @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";

            return new Regex(validEmailPattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// determina se l'email è valida
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public static bool EmailIsValid(string emailAddress)
        {
            return ValidEmailRegex.IsMatch(emailAddress);
        }

        public static string formattaNumero(decimal? numero)
        {
            try
            {
                // A null number formats as "999".
                decimal dec = new decimal(999);
                if (numero == null)
                {
                    return dec.ToString("0.##");
                }
                else
                {
                    dec = (decimal)numero;
                    // "0.##" rounds to at most two decimals and drops trailing zeros, e.g. 12.50
                    // gives "12.5" and 7.00 gives "7".
                    return dec.ToString("0.##");
                }
            }
            catch(Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// Maps category numbers 91 to 98 to the same labels held by the _PUSH constants in
        /// AppConf. Null, non-numeric or unlisted input gives an empty string.
        /// </summary>
        public static string ConvertCatNumberToString(string nummber)
        {
            string output = "";
            try
            {
                switch (Int32.Parse(nummber))
                {
                    case 91:
                        output = "NEWS";
                        break;
                    case 92:
                        output = "PROMOZIONI";
                        break;
                    case 96:
                        output = "ISTRUTTORI";
                        break;
                    case 97:
                        output = "INFO CORSI";
                        break;
                    case 94:
                        output = "AGEVOLAZIONI E CONVENZIONI";
                        break;
                    case 95:
                        output = "FAQ";
                        break;
                    case 98:
                        output = "INFO INTERNE";
                        break;
                    case 93:
                        output = "REGOLAMENTI";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
            }
            return output;
        }

        public static void ManageHttpRequestException(HttpRequestException eReq)
        {
            if (eReq.InnerException != null && eReq.InnerException.GetType().Name == "SocketException")
            {
                PropertyInfo propertyInfo = eReq.InnerException.GetType().GetRuntimeProperty("SocketErrorCode");
                if (propertyInfo != null)
                {
                    object value = propertyInfo.GetValue(eReq.InnerException);
                    if (value != null && value.ToString() == "HostUnreachable")
                    {
                    }
                }
            }
        }
    }

}
