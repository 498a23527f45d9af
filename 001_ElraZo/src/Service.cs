/*
 * Connects the app to its remote services through static async methods. Each method opens a new
 * HttpClient, sends one request and turns the reply into a model or a fallback value. REST paths
 * under Config.BASEURL carry AppToken and AuthToken headers and answer with Item or Items in the
 * Response envelope. Paths under Config.BASEURLAPI take query strings and answer with Table, while
 * the WordPress and backend URLs return plain JSON. State is shared through static Config fields:
 * PrendiAPPTOKEN fills APPTOKEN, PrendiAUTHTOKEN sends it to obtain AUTHTOKEN, and
 * PrendiInformazioniUtente sets utenteCorrente, which many later calls read. Errors never
 * propagate, so callers must check for null, empty lists, 0, -1, false, Fail or Error.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using ElraZo.Model;
using System.Threading.Tasks;
using System.Linq;

namespace ElraZo
{
    /// <summary>
    /// Every member is static and the class holds no fields of its own. The nested classes at the
    /// end are the reply shapes that several methods here deserialize into.
    /// </summary>
    public class Service
    {
        #region Global

        /// <summary>
        /// Builds the profile image URL from the current user's id padded to eight digits. This
        /// method has no try block, so a null Config.utenteCorrente throws straight to the caller.
        /// </summary>
        public static string prendiURLProfilo()
        {
            // Counts the zeros needed to reach eight characters. For IDUtente 1234 this is 8 - 4 =
            // 4, so the query gets 00001234. An id of eight or more digits makes the count zero or
            // negative, and the loop then adds nothing.
            int lunghezza = 8 - Config.utenteCorrente.IDUtente.ToString().Length;
            String leadingZero = "";
            for (int i = 0; i < lunghezza; i++)
            {
                leadingZero += "0";
            }
            leadingZero += Config.utenteCorrente.IDUtente.ToString();
            return Config.BASEURLAPI + "immagini.aspx?id=" + leadingZero;
        }
		/// <summary>
		/// Fetches the application token with no headers and stores it in Config.APPTOKEN. An HTTP
		/// failure, a blank body or an exception returns without touching the stored value, so
		/// success shows only in Config.APPTOKEN.
		/// </summary>
		public static async Task PrendiAPPTOKEN()
		{
			try
			{
				using (var client = new HttpClient())
				{
					var response = await client.GetAsync(Config.URLAPPTOKEN);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return;

					// The token is read from the Item field of the envelope. A reply without Item
					// sets APPTOKEN to null.
					var temp = JsonConvert.DeserializeObject<Response<string>>(responseString);

					Config.APPTOKEN = temp.Item;

				}
			}
			catch (Exception ex)
			{
				return;
			}
		}

		/// <summary>
		/// Logs in with a username and password and stores the resulting auth token. The app token
		/// must already be loaded, because it travels in the AppToken header of this request.
		/// </summary>
		public static async Task<ServiceResults> PrendiAUTHTOKEN(string username, string password)
		{
			try
			{
                using (var client = new HttpClient())
                {
                    // Both credentials go through Uri.EscapeDataString, so characters such as & or
                    // = cannot split the query string. companyID is fixed in the URL.
                    String url = string.Format(Config.BASEURL + "security/authenticate?login={0}&password={1}&companyID=2", Uri.EscapeDataString(username), Uri.EscapeDataString(password));
					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return ServiceResults.Fail;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return ServiceResults.Fail;

					var temp = JsonConvert.DeserializeObject<Service.Response<string>>(responseString);

					// A rejected login still arrives as an HTTP success, with Successful set to
					// false. That case gives Fail, and only a true flag stores Item as
					// Config.AUTHTOKEN.
					if (temp.Successful)
					{
						Config.AUTHTOKEN = temp.Item;
						return ServiceResults.Success;
					}
					else
						return ServiceResults.Fail;

                }
			}

			catch (Exception ex)
			{
				// Error, unlike Fail, marks an exception. Causes include a network fault,
				// malformed JSON, or a JSON null body that leaves temp null so that reading
				// Successful throws.
				return ServiceResults.Error;
			}
		}

		/// <summary>
		/// Loads the authenticated user's record from user/me into Config.UtenteTS, so both tokens
		/// must already be set. PrendiInformazioniUtente and LoginCliente call this first to get
		/// the UserID for their digest.
		/// </summary>
		public static async Task<bool> PrendiUtenteTS()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURL + "user/me";
					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return false;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return false;

					var temp = JsonConvert.DeserializeObject<Response<UtenteTS>>(responseString);

					// The method returns true whenever the body parses. Item is stored exactly as
					// received, including null.
					Config.UtenteTS = temp.Item;
					return true;
				}
            }

            catch (Exception ex)
            {
				return false;
            }
        }

        /// <summary>
        /// Loads the record of the named user into Config.utenteCorrente, and also into
        /// Config.utente when login is true. Success, Fail and Error follow the same pattern as
        /// PrendiAUTHTOKEN.
        /// </summary>
        public static async Task<ServiceResults> PrendiInformazioniUtente(string username, bool login=true)
        {
            try
            {
                // This outer client sends no token headers. PrendiUtenteTS uses its own client for
                // the authenticated call.
                using (var client = new HttpClient())
                {
					// The user/me lookup must succeed first, because its UserID is part of the
					// digest below.
					if (!await PrendiUtenteTS())
						return ServiceResults.Fail;

					// The digest input is UserID, an underscore and the lower-cased username,
					// passed through Funzioni.Md5 twice. For UserID 42 and username Mario the
					// first input is 42_mario. Because of the lower-casing, Mario and MARIO give
					// the same digest.
					String key1 = Funzioni.Md5(string.Format("{0}_{1}", Config.UtenteTS.UserID, username.ToLower()));
					String key = Funzioni.Md5(key1);

                    String url = string.Format(Config.BASEURLAPI + "Utente.aspx?username={0}&digest={1}", Uri.EscapeDataString(username), key);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return ServiceResults.Fail;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return ServiceResults.Fail;

					var temp = JsonConvert.DeserializeObject<Response<Utente>>(responseString);

                    // Only the first row is used. An empty or missing Table throws, the catch
                    // handles it, and the method returns Error.
                    Config.utenteCorrente = temp.Table[0];

                    // When login is false, only utenteCorrente is replaced and Config.utente keeps
                    // its earlier value, so the two fields can then hold different users.
                    if (login)
                    {
                        Config.utente = temp.Table[0];
                    }

					return ServiceResults.Success;
				}
            }

            catch (Exception ex)
            {
				return ServiceResults.Error;
            }
        }

        /// <summary>
        /// Returns the boolean that the checkpwultimamodifica page gives for the username. The same
        /// false is returned on every failure, so a negative answer cannot be told apart from an
        /// error.
        /// </summary>
        public static async Task<bool> CheckPWUltimaModifica(string username)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "checkpwultimamodifica.aspx?username={0}", Uri.EscapeDataString(username));
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return false;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return false;

                    // Lower-casing first lets bodies such as True or TRUE parse as JSON booleans.
                    // Any other text throws, and the catch turns it into false.
                    return JsonConvert.DeserializeObject<bool>(responseString.ToLower());
				}
            }

            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the MembriFamiglia rows for the given id, which goes into the query unchanged.
        /// Any failure gives an empty list, never null.
        /// </summary>
        public static async Task<List<Utente>> PrendiMembri(string id)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "MembriFamiglia.aspx?Id={0}", id);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Utente>();


					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Utente>();

					var temp = JsonConvert.DeserializeObject<Response<Utente>>(responseString);

					// Drops every entry with no IDCategoriaUtente, so the caller sees only members
					// that have a category. A missing Table throws here, and the catch returns an
					// empty list.
					temp.Table.RemoveAll(s => !s.IDCategoriaUtente.HasValue);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
                return new List<Utente>();
            }
        }

		/// <summary>
		/// Returns the names of people enrolled for an id and a data string, both placed in the
		/// query as given. Any failure gives an empty list.
		/// </summary>
		public static async Task<List<string>> PrendiIscritti(string id, string data)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURLAPI + "iscritti.aspx?Id={0}&Data={1}", id, data);
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<string>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<string>();

					var temp = JsonConvert.DeserializeObject<Response<Iscritto>>(responseString);

					// All names arrive in one string on the first row and are split on carriage
					// returns, one entry per piece. An empty Table throws and ends in the
					// empty-list catch.
					var stringArray = temp.Table[0].nominativi.Split('\r').ToList();

					// The split list goes through Funzioni.OrdinaIscritti, and its result is
					// returned unchanged.
					return Funzioni.OrdinaIscritti(stringArray);
				}
			}

			catch (Exception ex)
			{
				return new List<string>();
			}
		}

        /// <summary>
        /// Fetches purchased services for an id and username from Servizi_acqu. Both values go into
        /// the query unescaped, so callers pass text that is already URL-safe. Any failure gives an
        /// empty list.
        /// </summary>
        public static async Task<List<Acquisti>> PrendiServizi(string id, string username)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "Servizi_acqu.aspx?Id={0}&Username={1}", id, username);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Acquisti>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Acquisti>();

					var temp = JsonConvert.DeserializeObject<Response<Acquisti>>(responseString);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Acquisti>();
            }
        }

        /// <summary>
        /// Works like PrendiServizi(string, string), with the same parameters and fallbacks, but
        /// queries the ServiziPrenotazioni page.
        /// </summary>
        public static async Task<List<Acquisti>> PrendiServiziPrenotabili(string id, string username)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "ServiziPrenotazioni.aspx?Id={0}&Username={1}", id, username);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Acquisti>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Acquisti>();

					var temp = JsonConvert.DeserializeObject<Response<Acquisti>>(responseString);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Acquisti>();
            }
        }

        /// <summary>
        /// Returns past bookings of the current user, using IDUtente and WebLogin from
        /// Config.utenteCorrente, so PrendiInformazioniUtente must have run. Without a current user
        /// the null dereference is caught and an empty list comes back.
        /// </summary>
        public static async Task<List<Corso>> PrendiPrenotazioniVecchie()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "prenotazioni_old.aspx?Id={0}&Username={1}", Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Corso>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Corso>();

					var temp = JsonConvert.DeserializeObject<Response<Corso>>(responseString);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Corso>();
            }
        }


        /// <summary>
        /// Lists bookings of one category for a number of days from a start date. The query is not
        /// tied to one user.
        /// </summary>
        public static async Task<List<Corso>> PrendiPrenotazioniTutte(int IdCat, DateTime data, int giorni, Boolean showStartedLessons = false)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // User id and username are sent blank and Tutti is set to tutti. The date uses
                    // dd/MM/yy, where / becomes the current culture's date separator, giving
                    // two-digit day, month and year. showStartedLessons is written as True or
                    // False.
                    String url = string.Format(Config.BASEURLAPI + "Prenotazioni.aspx?IdUtente={0}&Username={1}&IdCategoria={2}&Giorni={3}&Data={4}&Tutti={5}&Iniziate={6}", "", "", IdCat, giorni, data.ToString("dd/MM/yy"), "tutti", showStartedLessons);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Corso>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Corso>();

					var temp = JsonConvert.DeserializeObject<Response<Corso>>(responseString);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Corso>();
            }
        }

        /// <summary>
        /// Requests the whole calendar month that contains data, whatever day within it was passed.
        /// </summary>
        public static async Task<List<Corso>> PrendiPrenotazioniTutteMensile(int IdCat, DateTime data)
        {
            DateTime primoDelMese = new DateTime(data.Year, data.Month, 1);
            // The span from the first of the month to the first of the next month equals the
            // month's length. TotalDays is therefore 31 for a 31-day month and 28 or 29 for
            // February.
            TimeSpan span = primoDelMese.AddMonths(1) - primoDelMese;

            // This path always includes lessons that have already started.
            return await PrendiPrenotazioniTutte(IdCat, primoDelMese, Convert.ToInt32(span.TotalDays), true);

        }

        /// <summary>
        /// Sends a log entry to log.aspx. As an async void method it runs fire-and-forget, so the
        /// caller cannot await it or learn the outcome, and every exception ends in the empty
        /// catch.
        /// </summary>
        public static async void CreaLog(int id, string nome, string descrizione)
        {
            try
            {
                using (var client = new HttpClient())
                {
					// The operator name and id are filled only in receptionist mode with a
					// receptionist loaded. Otherwise they are an empty string and 0. A
					// receptionist without IDOperatore still sends the name, with id 0.
					var operatore = Config.UTENTE_RECEPTIONIST && Config.utenteReceptionist != null ? $"{Config.utenteReceptionist.Nome} {Config.utenteReceptionist.Cognome}" : "";
					var operatoreId = Config.UTENTE_RECEPTIONIST && Config.utenteReceptionist != null && Config.utenteReceptionist.IDOperatore != null ? Convert.ToString(Config.utenteReceptionist.IDOperatore) : "0";

					String url = string.Format(Config.BASEURLAPI + "log.aspx?Id={0}&Nome={1}&Descrizione={2}&Op={3}&IdOp={4}", id, nome, descrizione, operatore, operatoreId);
                    var response = await client.GetAsync(url);

                    // Only IsSuccessStatusCode is checked here. The body is read but never used,
                    // so the request itself is the whole effect.
                    if (!response.IsSuccessStatusCode)
                        return;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return;
                }
            }

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fire-and-forget call to ModificaLog.aspx with the entry id, top as the N parameter and
        /// the same operator fields as CreaLog. Failures stay silent.
        /// </summary>
        public static async void ModificaLog(int id, Int32 top)
        {
            try
            {
                using (var client = new HttpClient())
                {
					var operatore = Config.UTENTE_RECEPTIONIST && Config.utenteReceptionist != null ? $"{Config.utenteReceptionist.Nome} {Config.utenteReceptionist.Cognome}" : "";
					var operatoreId = Config.UTENTE_RECEPTIONIST && Config.utenteReceptionist != null && Config.utenteReceptionist.IDOperatore != null ? Convert.ToString(Config.utenteReceptionist.IDOperatore) : "0";

					String url = string.Format(Config.BASEURLAPI + "ModificaLog.aspx?Id={0}&N={1}&Op={2}&IdOp={3}", id, top, operatore, operatoreId);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode)
                        return;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return;
                }
            }

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fire-and-forget call to ModificaPrenotazione.aspx that carries only the id. It returns
        /// nothing, and errors are swallowed.
        /// </summary>
        public static async void ModificaPrenotazione(int id)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "ModificaPrenotazione.aspx?Id={0}", id);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode)
                        return;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return;
                }
            }

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fire-and-forget update of a waiting-list entry. The parameter order is nome, id,
        /// idUtente, while the query lists id first as IdPrenotazione, then Nome, then IDUtente.
        /// </summary>
        public static async void ModificaAttesa(string nome, int id, int idUtente)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "ModificaAttesa.aspx?IdPrenotazione={0}&Nome={1}&IDUtente={2}", id, nome, idUtente);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode)
                        return;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return;
                }
            }

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns the current user's Borsellino list from borsellini.aspx. Any failure gives an
        /// empty list.
        /// </summary>
        public static async Task<List<Borsellino>> PrendiBorsellini()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "borsellini.aspx?Id={0}&Username={1}", Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Borsellino>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Borsellino>();

					var temp = JsonConvert.DeserializeObject<Response<Borsellino>>(responseString);

                    // Removes the first entry whose Descrizione is exactly BORSELLINO
                    // PRENOTAZIONI. If none matches, Find gives null and Remove changes nothing.
                    // An entry with a null Descrizione makes Equals throw, and the catch then
                    // returns an empty list.
                    temp.Table.Remove(temp.Table.Find(obj => obj.Descrizione.Equals("BORSELLINO PRENOTAZIONI")));

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Borsellino>();
            }
        }

        /// <summary>
        /// Returns the current user's subscriptions, keyed by IDUtente and WebLogin from
        /// Config.utenteCorrente, read from Table. Any failure gives an empty list.
        /// </summary>
        public static async Task<List<Abbonamento>> PrendiAbbonamenti()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "abbonamento.aspx?Id={0}&Username={1}", Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Abbonamento>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Abbonamento>();

					var temp = JsonConvert.DeserializeObject<Response<Abbonamento>>(responseString);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Abbonamento>();
            }
        }

        #endregion

        #region Orari

        /// <summary>
        /// Builds the opening-hours list in code with no network call. Days with one continuous
        /// range set only orarioMattina and leave orarioPomeriggio null, while days with a midday
        /// break set both.
        /// </summary>
        public static List<Giorno> prendiOrari()
        {
            List<Giorno> orari = new List<Giorno>();

            orari.Add(new Giorno { id = 1, orarioMattina = "08:30-20:30" });
            // Entries are added in the order 1, 3, 2, 4, 5, 6 and the list keeps that order, so a
            // list index does not follow the id.
            orari.Add(new Giorno { id = 3, orarioMattina = "08:30-12:30", orarioPomeriggio = "15:00-20:30" });
            orari.Add(new Giorno { id = 2, orarioMattina = "08:30-20:30" });
            orari.Add(new Giorno { id = 4, orarioMattina = "08:30-20:30" });
            orari.Add(new Giorno { id = 5, orarioMattina = "08:30-20:30" });
            orari.Add(new Giorno { id = 6, orarioMattina = "08:30-12:30", orarioPomeriggio = "15:00-19:00" });

            return orari;
        }

        #endregion

		#region Nuovi Corsi

		/// <summary>
		/// Books a lesson through reservation/add and returns the server's envelope, whose
		/// Successful and Comment report the outcome. Null means the request, the body or the
		/// parsing failed.
		/// </summary>
		public static async Task<Response<string>> Prenota(Corso corso)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.BASEURL + "reservation/add";

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					// The body is a flat map of strings. BookFor is always 1, the dates come from
					// the Corso helper methods, and Note names the receptionist in receptionist
					// mode and is empty otherwise.
					var stringTosend = new Dictionary<String, String>
					{
					    {"BookingID", corso.BookingID.ToString()},
						{"BookFor", "1"},
                        {"StartDate", corso.getStartDateTime().ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
						{"EndDate", corso.getEndDateTime().ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
						{"BookingLessonID", corso.BookingLessonID.ToString()},
					    {"Note", Config.UTENTE_RECEPTIONIST && Config.utenteReceptionist != null ? "Prenotazione effettuata da:" + Config.utenteReceptionist.Nome+" "+Config.utenteReceptionist.Cognome : ""}
					};

					// Serializing the dictionary gives a JSON object with one string property per
					// key, sent as application/json in UTF-8.
					var jsonTosend = JsonConvert.SerializeObject(stringTosend);

					var contentToSend = new StringContent(jsonTosend, Encoding.UTF8, "application/json");

					var response = await client.PostAsync(url, contentToSend);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;
                                                                               
					return JsonConvert.DeserializeObject<Response<string>>(responseString);
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the loyalty contest data from loyalty/contest, sending both tokens. Request
		/// failures give an empty list.
		/// </summary>
		public static async Task<List<Loyalty>> PrendiLoyalty()
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.BASEURL + "loyalty/contest";

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);
                    
					var response = await client.GetAsync(url);



					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Loyalty>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Loyalty>();

					var temp = JsonConvert.DeserializeObject<Response<Loyalty>>(responseString);

                    // The endpoint may answer with a single Item or with an Items list. A single
                    // object is wrapped in a one-element list. When Item is null, Items is
                    // returned as is and may itself be null.
                    if(temp.Item == null) {
						return temp.Items;
                    } else {
                        var temp2 = new List<Loyalty>();
                        temp2.Add(temp.Item);

						return temp2;
                    }

				}
			}

			catch (Exception ex)
			{
				return new List<Loyalty>();
			}
		}
        /// <summary>
        /// Adds the user to the waiting list for a lesson. Unlike Prenota, the fields go as a form
        /// body and carry no BookFor or BookingLessonID. The result follows the same
        /// null-or-envelope rule.
        /// </summary>
        public static async Task<Response<string>> MettiListaDiAttesa(Corso corso)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURL + "waitinglist/add";

                    client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
                    client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);
                    var stringTosend = new Dictionary<String, String>
                    {
                        {"BookingID", corso.BookingID.ToString()},
                        {"StartDate", corso.getStartDateTime().ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
						{"EndDate", corso.getEndDateTime().ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
                        {"Note", Config.UTENTE_RECEPTIONIST && Config.utenteReceptionist != null ? "Lista di attesa effettuata da:" + Config.utenteReceptionist.Nome+" "+Config.utenteReceptionist.Cognome : ""}
                    };
                    // FormUrlEncodedContent encodes each key and value, so a receptionist note
                    // with spaces or a colon arrives intact.
                    var response = await client.PostAsync(url, new FormUrlEncodedContent(stringTosend));

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    return JsonConvert.DeserializeObject<Response<string>>(responseString);
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

		/// <summary>
		/// Cancels a booking with the same JSON layout as Prenota, minus Note. The dates are read
		/// from the StartDate and EndDate properties rather than from getStartDateTime and
		/// getEndDateTime.
		/// </summary>
		public static async Task<Response<string>> CancellaPrenotazione(Corso corso)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.BASEURL + "reservation/cancel";

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					var stringTosend = new Dictionary<String, String>
					{
						{"BookingID", corso.BookingID.ToString()},
						{"BookFor", "1"},
						{"StartDate", corso.StartDate.ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
						{"EndDate", corso.EndDate.ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
						{"BookingLessonID", corso.BookingLessonID.ToString()}
					};

					var jsonTosend = JsonConvert.SerializeObject(stringTosend);

					var contentToSend = new StringContent(jsonTosend, Encoding.UTF8, "application/json");

					var response = await client.PostAsync(url, contentToSend);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					return JsonConvert.DeserializeObject<Response<string>>(responseString);
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// Removes a waiting-list entry, identified by booking id and the lesson's start and end,
		/// sent as a form body like MettiListaDiAttesa. It returns null on failure.
		/// </summary>
		public static async Task<Response<string>> CancellaAttesa(Corso corso)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.BASEURL + "waitinglist/cancel";

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					var stringTosend = new Dictionary<String, String>
					{
						{"BookingID", corso.BookingID.ToString()},
						{"StartDate", corso.StartDate.ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
						{"EndDate", corso.EndDate.ToString("s")},//Il formato è: "yyyy-'MM'-'dd'T'HH':'mm':'ss"
					};

					var response = await client.PostAsync(url, new FormUrlEncodedContent(stringTosend));

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					return JsonConvert.DeserializeObject<Response<string>>(responseString);
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// Lists bookable slots for a service and category over giorni days, seven by default.
		/// Unlike the Table-based list methods, it returns null on failure, so callers must check
		/// for null.
		/// </summary>
		public static async Task<List<Corso>> PrendiCorsi(int idService, int idCat, DateTime? data = null, int giorni = 7)
        {
            try
            {
				DateTime dt;
				// Without a date, the search starts on the coming Sunday. DayOfWeek runs from 0
				// for Sunday to 6 for Saturday, so on Wednesday (3) the offset is 7 - 3 = 4. On a
				// Sunday the offset is 7, giving next week's Sunday rather than today. The current
				// time of day is kept.
				if(data == null){
					dt = DateTime.Now;

					var daysUntilSunday = (-(int)dt.DayOfWeek) + 7;

					data = dt.AddDays(daysUntilSunday);
                }

                using (var client = new HttpClient())
                {
                    // Start and end fall on the same day, one second after midnight and one second
                    // before midnight, so the window covers almost the whole day.
                    DateTime startTime = new DateTime(1991, 04, 05, 0, 0, 1);
                    DateTime endTime = new DateTime(1991, 04, 05, 23, 59, 59);

					// The nullable data is boxed as a plain DateTime, so the {3:s} specifier still
					// formats it as a sortable date and time.
					String url = String.Format(Config.BASEURL + "reservation/slots?bookingID={0}&bookingcategoryid={1}&daysinterval={2}&startdate={3:s}&starttime={4:s}&endtime={5:s}", idService, idCat, giorni, data, startTime, endTime);

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					var temp = JsonConvert.DeserializeObject<Response<Corso>>(responseString);

					return temp.Items;
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Lists booking categories from reservation/categories, sending both tokens, and returns
        /// Items. It returns null on any failure.
        /// </summary>
        public static async Task<List<CategoriaCorso>> PrendiCategorieCorsi()
        {
            try
            {
                using (var client = new HttpClient())
                {
					String url = Config.BASEURL + "reservation/categories";

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					var temp = JsonConvert.DeserializeObject<Response<CategoriaCorso>>(responseString);

					return temp.Items;
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

		/// <summary>
		/// Fetches the active categories from the PrenotazioniCategorieAttive page, which takes no
		/// parameters or headers. The rows come from Table, and failures give null.
		/// </summary>
		public static async Task<List<CategoriaAttiva>> PrendiCategorieCorsiAttive()
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.BASEURLAPI + "PrenotazioniCategorieAttive.aspx";
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

                    var temp = JsonConvert.DeserializeObject<Response<CategoriaAttiva>>(responseString);

					return temp.Table;
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

        /// <summary>
        /// Returns the user's current reservations, each carrying its waiting-list position. It
        /// returns null on any failure.
        /// </summary>
        public static async Task<List<Corso>> PrendiPrenotazioniAttive()
        {
            try
            {
                using (var client = new HttpClient())
                {
					String url = Config.BASEURL + "reservation/myreservations";

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					var temp = JsonConvert.DeserializeObject<Response<Corso>>(responseString);

					// Each booking with a BookingID gets a second request for its waiting-list
					// position, awaited one after another, so n bookings cost n extra round trips.
					// A failed lookup leaves the position at 0. A null Items list throws here, and
					// the method returns null.
					foreach (var item in temp.Items)
					{
						if (item.BookingID != null)
						{
							var posizioneAttesa = await GetListaAttesaPosizione((int)item.BookingID, item.StartDate, item.EndDate);
							item.ListaAttesaPosizione = posizioneAttesa;
						}
					}

					return temp.Items;
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

		/// <summary>
		/// Overload of PrendiServizi that lists the REST services of a booking category, sending
		/// both tokens and reading Items. Unlike the string overload, it returns null on failure.
		/// </summary>
		public static async Task<List<Servizio>> PrendiServizi(int id)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURL + "reservation/services?bookingCategoryID={0}", id);

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);
					client.DefaultRequestHeaders.Add("AuthToken", Config.AUTHTOKEN);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					var temp = JsonConvert.DeserializeObject<Service.Response<Servizio>>(responseString);

					return temp.Items;
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// Active services of a category from the PrenotazioniAttiveByCategoria page, read from
		/// Table, with null on failure.
		/// </summary>
		public static async Task<List<ServizioAttivo>> PrendiServiziAttivi(int id)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURLAPI + "PrenotazioniAttiveByCategoria.aspx?id={0}", id);
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;
                                                                           
					var temp = JsonConvert.DeserializeObject<Response<ServizioAttivo>>(responseString);

					return temp.Table;
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

        #endregion

        #region Sospensioni

        /// <summary>
        /// Returns the current user's suspensions, most recent start first. Failures of the request
        /// give null.
        /// </summary>
        public static async Task<List<Sospensioni>> PrendiSospensioni()
        {
            try
            {
                using (var client = new HttpClient())
                {                 
                    String url = string.Format(Config.BASEURLAPI + "Sospensioni.aspx?id={0}", Config.utenteCorrente.IDUtente);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    Response<Sospensioni> temp = JsonConvert.DeserializeObject<Response<Sospensioni>>(responseString);

                  
                    // Sorting is skipped for null, empty or single-row tables. Otherwise rows run
                    // from newest to oldest start, because the comparer compares y with x.
                    if(temp.Table != null && temp.Table.Count > 1) {
                        // If GetDataInizioSospensione throws for some row, this inner catch still
                        // returns the table rather than null, in whatever order the interrupted
                        // sort left it.
                        try
                        {
                            temp.Table.Sort((x, y) => DateTime.Compare(y.GetDataInizioSospensione(), x.GetDataInizioSospensione()));

						}
                        catch(Exception ex) {
                            return temp.Table;
                        }
                    }

                    return temp.Table;
                 
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the maximum suspension days for a subscription.
        /// </summary>
        public static async Task<int> PrendiGiorniSospensione(int idIscrizione)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "GiorniSospensione.aspx?Id={0}", idIscrizione);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return 0;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return 0;

                    var temp = JsonConvert.DeserializeObject<Response<GGSospensione>>(responseString);
                    // SingleOrDefault expects at most one row. Several rows throw, and no rows
                    // give null followed by a null dereference. Both cases end in the catch and
                    // return 0, the same value as a failed request.
                    return temp.Table.SingleOrDefault().GGMaxSospensione;
                }
            }

            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts holidays between two dates as reported by the server.
        /// </summary>
        public static async Task<int> PrendiGiorniFestivi(DateTime dataInizio, DateTime dataFine)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // The d format is the current culture's short date pattern, so the text sent
                    // depends on the device's regional settings.
                    String url = string.Format(Config.BASEURLAPI + "GetGiorniFestivi.aspx?DataInizio={0}&DataFine={1}", dataInizio.ToString("d"), dataFine.ToString("d"));
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return 0;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return 0;

                    // The body must be a bare integer. Anything else makes int.Parse throw, and
                    // the result is 0.
                    return int.Parse(responseString);
                }
            }

            catch (Exception ex)
            {
                return 0;
            }
        }

        #endregion

        #region WordPress

        /// <summary>
        /// Fetches one WordPress post by id and deserializes it straight into News, with no
        /// Response envelope. Failures give null.
        /// </summary>
        public static async Task<News> PrendiWPArticolo(string id)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // Sets a five-second limit. When it runs out, HttpClient throws a cancellation
                    // exception, and the catch turns it into null.
                    client.Timeout = TimeSpan.FromMilliseconds(5000);

                    String url = Config.BASEWORDPRESSPAPIBYID + id;
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    return JsonConvert.DeserializeObject<News>(responseString);
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the same request, with the same timeout and fallbacks, as PrendiWPArticolo.
        /// </summary>
        public static async Task<News> PrendiArticoloWP(string id)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(5000);
                    String url = Config.BASEWORDPRESSPAPIBYID + id;
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    return JsonConvert.DeserializeObject<News>(responseString);
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists posts by appending the category text to BASEWORDPRESSPAPI. The reply is a bare
        /// JSON array of News, with a five-second timeout and null on failure.
        /// </summary>
        public static async Task<List<News>> PrendiWPContent(string category)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(5000);
                    String url = Config.BASEWORDPRESSPAPI + category;
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    return JsonConvert.DeserializeObject<List<News>>(responseString);
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Works like the string overload, with the numeric id turned into text by the
        /// concatenation.
        /// </summary>
        public static async Task<List<News>> PrendiWPContent(int Idcategory)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(5000);
                    String url = Config.BASEWORDPRESSPAPI + Idcategory;
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;
                     
                    return JsonConvert.DeserializeObject<List<News>>(responseString);
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Each wrapper below through PrendiRegolamenti passes one fixed category id to
        /// PrendiWPContent(int) and returns its list or null unchanged.
        /// </summary>
        public static async Task<List<News>> PrendiNews()
        {
            return await PrendiWPContent(91);
        }

        public static async Task<List<News>> PrendiPromozioni()
        {
            return await PrendiWPContent(92);
        }

        public static async Task<List<News>> PrendiIstruttori()
        {
            return await PrendiWPContent(96);
        }

        public static async Task<List<News>> PrendiInfoCorsi()
        {
            return await PrendiWPContent(97);
        }

        public static async Task<List<News>> PrendiFaq()
        {
            return await PrendiWPContent(95);
        }

        public static async Task<List<News>> PrendiConvenzioni()
        {
            return await PrendiWPContent(94);
        }

        public static async Task<List<News>> PrendiInfoInterne()
        {
            return await PrendiWPContent(98);
        }

        public static async Task<List<News>> PrendiRegolamenti()
        {
            return await PrendiWPContent(93);
        }
         
        /// <summary>
        /// This wrapper goes through the string overload and appends the word Regali instead of a
        /// number.
        /// </summary>
        public static async Task<List<News>> PrendiRegali()
        {
            return await PrendiWPContent("Regali");
        }

        #endregion

        #region Update Check

        /// <summary>
        /// Sends the build number and platform name to the Versione page and returns the integer it
        /// answers. 0 stands for every failure, including a non-numeric body.
        /// </summary>
        public static async Task<Int32> PrendiUpdate(int buildVersion, string platform)
        {
            try
            {
                using (var client = new HttpClient())
                {                                                                       
				    String url = String.Format(Config.BASEURLAPI + "Versione.aspx?build={0}&os={1}", buildVersion, platform);

                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return 0;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return 0;

                    return Int32.Parse(responseString);
                }
            }

            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the instalments of the current user's subscription from RateAbbonamento, read
        /// from Table. It returns null on failure.
        /// </summary>
        public static async Task<List<Rata>> PrendiRate()
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = String.Format(Config.BASEURLAPI + "RateAbbonamento.aspx?Id={0}", Config.utenteCorrente.IDUtente.ToString());
                    
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					var temp = JsonConvert.DeserializeObject<Response<Rata>>(responseString);

					return temp.Table;
				}
			}

			catch (Exception ex)
			{
				return null;
			}
		}

        /// <summary>
        /// Platform wrappers around PrendiUpdate: this one sends apple, and the Android variant
        /// below sends google.
        /// </summary>
        public static async Task<Int32> PrendiUpdateApple(int buildVersion)
		{
            return await PrendiUpdate(buildVersion, "apple");
		}
        public static async Task<Int32> PrendiUpdateAndroid(int buildVersion)
		{
            return await PrendiUpdate(buildVersion, "google");
		}

		#endregion

		/// <summary>
		/// Asks the server to create an order for the listed instalment ids and returns its numeric
		/// id. -1 marks any failure, including a non-integer body, so it can be told apart from a
		/// real id. listaIdRate is passed through as one string.
		/// </summary>
		public static async Task<Int32> GetIdOrdine(string username, string md5, String listaIdRate)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = String.Format(Config.BASEURLAPI + "CreaOrdineRata.aspx?Username={0}&md5={1}&idRate={2}", username, md5, listaIdRate);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return -1;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return -1;

					return int.Parse(responseString);
				}
			}

			catch (Exception ex)
			{
				return -1;
			}
		}
         
        /// <summary>
        /// Requests a suspension of a subscription and reports whether the server accepted it.
        /// </summary>
        public static async Task<Boolean> SospendiAbbonamento(string idIscrizione, string dataInizio, string dataFine, string causa, string giorni)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // Dates, cause and day count arrive as strings already formatted by the caller
                    // and go into the query as given. The user id comes from
                    // Config.utenteCorrente.
                    String url = string.Format(Config.BASEURLAPI + "SospendiAbbonamento.aspx?idUtente={0}&idIscrizione={1}&dataInizio={2}&dataFine={3}&causa={4}&giorni={5}", Config.utenteCorrente.IDUtente.ToString(), idIscrizione, dataInizio, dataFine, causa, giorni);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return false;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return false;

                    var responseEsito = JsonConvert.DeserializeObject<Response<RequestEsito>>(responseString);

                    // Only an Esito of exactly SI, in upper case, means success. Any other value,
                    // an empty Table or a null Esito ends in false.
                    if (responseEsito.Table.FirstOrDefault().Esito.Equals("SI"))
                        return true;
                    else
                        return false;
                }
            }

            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the server to compute suspension and new subscription dates. It returns the first
        /// row, or null when there is no row or the call fails, and the fields stay strings.
        /// </summary>
        public static async Task<CalcoloDate> CalcolaData(string idIscrizione, string dataInizio, string giorni)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "CalcolaData.aspx?&idIscrizione={0}&dataInizio={1}&giorni={2}", idIscrizione, dataInizio, giorni);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    var responseEsito = JsonConvert.DeserializeObject<Response<CalcoloDate>>(responseString);

                    // A null Table makes FirstOrDefault throw, and the catch then returns null.
                    if (responseEsito.Table.FirstOrDefault() == null)
                        return null;
                    else
                        return responseEsito.Table.FirstOrDefault();
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the app configuration from the backend into Config.Configuration. Every path
        /// assigns a value, including failures and a JSON null body, so after this completes
        /// Configuration is never null and holds a default AppConf when loading failed.
        /// </summary>
        public static async Task GetAppConf()
        {
            try
            {                
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURL_BACKEND + "GetAppConfig";
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Config.Configuration = new AppConf();
                        return;
                    }

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                    {
                        Config.Configuration = new AppConf();
                        return;
                    }

                    var temp = JsonConvert.DeserializeObject<AppConf>(responseString);

                    if (temp == null)
                        Config.Configuration = new AppConf();
                    else
                        Config.Configuration = temp;
                }
            }

            catch (Exception ex)
            {
                Config.Configuration = new AppConf();
            }
        }

        #region Sezioni
        /// <summary>
        /// Asks whether the section with the given code is enabled. True gives Success, while
        /// false, an HTTP failure or a blank body gives Fail. A body that is not a boolean, or any
        /// other exception, gives Error. The code is appended to the URL unescaped.
        /// </summary>
        public static async Task<ServiceResults> GetSezioneAttivaByCode(string code)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURLAPI + "GetSezioneByCode.aspx?codice=" + code;
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return ServiceResults.Fail;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return ServiceResults.Fail;

                    var result = JsonConvert.DeserializeObject<bool>(responseString.ToLower());

                    if (result)
                        return ServiceResults.Success;
                    else
                        return ServiceResults.Fail;
                }
            }

            catch (Exception ex)
            {
                return ServiceResults.Error;
            }
        }

        /// <summary>
        /// Every Is...Available method below passes one fixed section code to
        /// GetSezioneAttivaByCode and returns its result unchanged.
        /// </summary>
        public static async Task<ServiceResults> IsNewsAvailable()
        {
            return await GetSezioneAttivaByCode("NEWS");
        }
        public static async Task<ServiceResults> IsPromozioniAvailable()
        {
            return await GetSezioneAttivaByCode("PROMOZIONI");
        }
        public static async Task<ServiceResults> IsIstruttoriAvailable()
        {
            return await GetSezioneAttivaByCode("ISTRUTTORI");
        }
        public static async Task<ServiceResults> IsInfoCorsiAvailable()
        {
            return await GetSezioneAttivaByCode("INFO_CORSI");
        }
        public static async Task<ServiceResults> IsFaqAvailable()
        {
            return await GetSezioneAttivaByCode("FAQ");
        }
        public static async Task<ServiceResults> IsConvenzioniAvailable()
        {
            return await GetSezioneAttivaByCode("CONVENZIONI");
        }
        public static async Task<ServiceResults> IsInfoInterneAvailable()
        {
            return await GetSezioneAttivaByCode("INFO_INTERNE");
        }
        public static async Task<ServiceResults> IsRegolamentiAvailable()
        {
            return await GetSezioneAttivaByCode("REGOLAMENTI");
        }
        public static async Task<ServiceResults> IsRegaliAvailable()
        {
            return await GetSezioneAttivaByCode("REGALI");
        }
        public static async Task<ServiceResults> IsAreaUtenteAvailable()
        {
            return await GetSezioneAttivaByCode("AREA_UTENTE");
        }
        public static async Task<ServiceResults> IsPrenotazioniAvailable()
        {
            return await GetSezioneAttivaByCode("PRENOTAZIONI");
        }
        public static async Task<ServiceResults> IsAbbonamentiAvailable()
        {
            return await GetSezioneAttivaByCode("ABBONAMENTI");
        }
        public static async Task<ServiceResults> IsSospensioniAvailable()
        {
            return await GetSezioneAttivaByCode("SOSPENSIONI");
        }
        public static async Task<ServiceResults> IsPromoEConvenzioniAvailable()
        {
            return await GetSezioneAttivaByCode("PROMO_E_CONV");
        }
        public static async Task<ServiceResults> IsOrariECorsiAvailable()
        {
            return await GetSezioneAttivaByCode("ORARI_E_CORSI");
        }
        public static async Task<ServiceResults> IsGalleriaAvailable()
        {
            return await GetSezioneAttivaByCode("GALLERIA");
        }
        public static async Task<ServiceResults> IsAltroAvailable()
        {
            return await GetSezioneAttivaByCode("ALTRO");
        }
        public static async Task<ServiceResults> IsBorselliniAvailable()
        {
            return await GetSezioneAttivaByCode("BORSELLINI");
        }
        public static async Task<ServiceResults> IsFedeltaAvailable()
        {
            return await GetSezioneAttivaByCode("FEDELTA");
        }
        public static async Task<ServiceResults> IsRateAvailable()
        {
            return await GetSezioneAttivaByCode("RATE");
        }
        #endregion

        #region Orari e Corsi
        public static async Task<ServiceResults> IsOrariCorsiAvailable()
        {
            return await GetSezioneAttivaByCode("ORARI_CORSI");
        }
        public static async Task<ServiceResults> IsAcquafitnessAvailable()
        {
            return await GetSezioneAttivaByCode("ACQUAFITNESS");
        }
        #endregion

        #region Altre Info
        public static async Task<ServiceResults> IsReceptionAvailable()
        {
            return await GetSezioneAttivaByCode("RECEPTION");
        }
        public static async Task<ServiceResults> IsContattiAvailable()
        {
            return await GetSezioneAttivaByCode("CONTATTI");
        }
        public static async Task<ServiceResults> IsNotificheAvailable()
        {
            return await GetSezioneAttivaByCode("NOTIFICHE");
        }
        public static async Task<ServiceResults> IsIscrittiAvailable()
        {
            return await GetSezioneAttivaByCode("ISCRITTI");
        }
        public static async Task<ServiceResults> IsAmministrazioneAvailable()
        {
            return await GetSezioneAttivaByCode("AMMINISTRAZIONE");
        }
        #endregion

        #region T O U C H S C R E E N
        public static async Task<ServiceResults> IsLoginAvailable()
        {
            return await GetSezioneAttivaByCode("LOGIN");
        }   
        /// <summary>
        /// Registers a device for push notifications by appending token, OS details, username and
        /// uid to the query as given. It returns nothing and ignores both the reply and any error.
        /// </summary>
        public static async Task RegistraDispositivo(string token, string os, string osType, string osName, string username, string osVersion, string uid)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURLAPI + "RegisterToPushNotifications.aspx"
						        + "?token=" + token
						        + "&os=" + os
						        + "&osType=" + osType
						        + "&osName=" + osName
						        + "&username=" + username
						        + "&osVersion=" + osVersion
						        + "&uid=" + uid;
                    
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return;
                }
            }

            catch (Exception ex)
            {
				return;
            }
        }

        /// <summary>
        /// Reads the push list as a bare JSON array. Request failures give an empty list, while a
        /// body of JSON null deserializes to null.
        /// </summary>
        public static async Task<List<Notifiche>> GetNotifiche()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURLAPI + "GetPushList.aspx";
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Notifiche>();


					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Notifiche>();

					return JsonConvert.DeserializeObject<List<Notifiche>>(responseString);
				}
            }

            catch (Exception ex)
            {
                return new List<Notifiche>();
            }
        }

        /// <summary>
        /// Returns the reception hours as a single object. Any failure returns a new default
        /// OrariReception instead of null.
        /// </summary>
        public static async Task<OrariReception> GetOrariReception()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURLAPI + "GetOrariReception.aspx";
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new OrariReception();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new OrariReception();

					return JsonConvert.DeserializeObject<OrariReception>(responseString);
				}
            }

            catch (Exception ex)
            {
                return new OrariReception();
            }
        }

		/// <summary>
		/// Fire-and-forget update that links a push token to the current user. The username
		/// parameter is the surname, a space and the name from Config.utenteCorrente. A null
		/// current user ends silently in the catch.
		/// </summary>
		public static async void UpdateUtentePush(string token, string osName, string osVersion)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.BASEURLAPI 
                        + "UpdatePushUtenti.aspx?token=" + token
						+ "&username=" + Config.utenteCorrente.Cognome + " " + Config.utenteCorrente.Nome
						+ "&osName=" + osName
						+ "&osVersion=" + osVersion
						+ "&idUtente=" + Config.utenteCorrente.IDUtente.ToString();
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode)
						return;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return;
				}
			}

			catch (Exception ex)
			{
			}
		}

        /// <summary>
        /// Fire-and-forget call that sends only the push token to the badge page. The reply is
        /// ignored.
        /// </summary>
        public static async void UpdateBadge(string token)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURLAPI
                        + "UpdateUtentiPushBadge.aspx?token=" + token;
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode)
                        return;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return;
                }
            }

            catch (Exception ex)
            {
            }
        }


		/// <summary>
		/// Loads the gift types as a bare array of Omaggio, with a query that carries no
		/// parameters. Failures give an empty list.
		/// </summary>
		public static async Task<List<Service.Omaggio>> GetOmaggi()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = Config.BASEURLAPI 
					    + "GetOmaggi.aspx?";
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Service.Omaggio>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Service.Omaggio>();
                                                   
					return JsonConvert.DeserializeObject<List<Service.Omaggio>>(responseString);
				}
            }

            catch (Exception ex)
            {
                return new List<Service.Omaggio>();
            }
        }


		/// <summary>
		/// Sends a gift request and returns the server's reply text as is. On any failure it
		/// returns a fixed Italian message saying the service is unavailable, so the result is
		/// never null.
		/// </summary>
		public static async Task<string> SetRegali(string codice_regalo, string token, string nome_regalo, string nome_utente, string weblogin, string device, string id_utente)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURLAPI
							+ "SetRegalo.aspx?codice_regalo={0}&token={1}&nome_regalo={2}&nome_utente={3}&weblogin={4}&device={5}&id_utente={6}", codice_regalo, token, nome_regalo, nome_utente, weblogin, device, id_utente);
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return "Servizio temporaneamente non disponibile";

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return "Servizio temporaneamente non disponibile";

					return responseString;
				}
			}

			catch (Exception ex)
			{
				return "Servizio temporaneamente non disponibile";
			}
		}
		#endregion

		/// <summary>
		/// Asks whether a booking slot is visible on the totem, sending both ids and the lesson's
		/// start and end in s format. The body is parsed as a boolean after lower-casing, and false
		/// also covers failures.
		/// </summary>
		public static async Task<Boolean> IsPrenotazioneVisibileTotem(int bookingID, int bookingLessonId, DateTime dataInizio, DateTime dataFine)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURLAPI + "IsPrenotazioneVisibileTotem.aspx?BookingID={0}&BookingLessonID={1}&DataInizio={2}&DataFine={3}", bookingID, bookingLessonId, dataInizio.ToString("s"), dataFine.ToString("s"));
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return false;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return false;

					return JsonConvert.DeserializeObject<Boolean>(responseString.ToLower());
				}
			}

			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// Web-visibility counterpart of the totem check, sent with the two ids only and parsed the
		/// same way.
		/// </summary>
		public static async Task<Boolean> IsPrenotazioneVisibileWeb(int bookingID, int bookingLessonId)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURLAPI + "IsPrenotazioneVisibileWeb.aspx?BookingID={0}&BookingLessonID={1}", bookingID, bookingLessonId);
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return false;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return false;

					return JsonConvert.DeserializeObject<Boolean>(responseString.ToLower());
				}
			}

			catch (Exception ex)
			{
				return false;
			}
		}

        /// <summary>
        /// Same query and fallbacks as PrendiAbbonamenti, sent to the GetAbbonamenti60GG page.
        /// </summary>
        public static async Task<List<Abbonamento>> PrendiAbbonamenti60GG()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "GetAbbonamenti60GG.aspx?Id={0}&Username={1}", Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
                    var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Abbonamento>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Abbonamento>();

					var temp = JsonConvert.DeserializeObject<Response<Abbonamento>>(responseString);

					return temp.Table;
				}
            }

            catch (Exception ex)
            {
				return new List<Abbonamento>();
            }
        }

		/// <summary>
		/// Searches users by free text, escaped with Uri.EscapeDataString, and returns the Table
		/// rows. It returns an empty list on failure.
		/// </summary>
		public static async Task<List<Utente>> SearchUtenti(string text)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "SearchUtenti.aspx?text={0}", Uri.EscapeDataString(text));
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return new List<Utente>();

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return new List<Utente>();

                    var temp = JsonConvert.DeserializeObject<Response<Utente>>(responseString);

                    return temp.Table;
                }
            }

            catch (Exception ex)
            {
                return new List<Utente>();
            }
        }

        /// <summary>
        /// Fetches a user record with the same double Md5 digest as PrendiInformazioniUtente. It
        /// returns the record without storing it, leaving utenteCorrente and utente untouched, and
        /// gives null on any failure.
        /// </summary>
        public static async Task<Utente> LoginCliente(string username)
		{
			try
			{
                using (var client = new HttpClient())
                {
					if (!await PrendiUtenteTS())
						return null;

					// Unlike PrendiInformazioniUtente, the username enters the digest with its
					// case unchanged, so Mario and mario give different digests here.
					String key1 = Funzioni.Md5(string.Format("{0}_{1}", Config.UtenteTS.UserID, username));
					String key = Funzioni.Md5(key1);

                    String url = string.Format(Config.BASEURLAPI + "Utente.aspx?username={0}&digest={1}", Uri.EscapeDataString(username), key);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return null;

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return null;

                    var temp = JsonConvert.DeserializeObject<Response<Utente>>(responseString);
                              
                    // An empty Table throws, and the catch returns null, the same value as a
                    // failed request.
                    return temp.Table[0];
                }
            }

            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the current user's documents as a bare array of name and link pairs. Failures
        /// give an empty list.
        /// </summary>
        public static async Task<List<Documento>> GetDocumenti()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    String url = string.Format(Config.BASEURLAPI + "GetDocumenti.aspx?id={0}",Config.utenteCorrente.IDUtente);
                    var response = await client.GetAsync(url);

                    if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
                        return new List<Documento>();

                    var responseString = await response.Content.ReadAsStringAsync();

                    if (string.IsNullOrWhiteSpace(responseString))
                        return new List<Documento>();

                    return JsonConvert.DeserializeObject<List<Service.Documento>>(responseString);
                }
            }

            catch (Exception ex)
            {
                return new List<Documento>();
            }
        }

        /// <summary>
        /// Returns the current user's Gettone entries from a bare JSON array. Failures give an
        /// empty list.
        /// </summary>
        public static async Task<List<Gettone>> GetGettoni()
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = String.Format(Config.BASEURLAPI + "GetGettoni.aspx?Id={0}", Config.utenteCorrente.IDUtente);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new List<Gettone>();

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return new List<Gettone>();

					return JsonConvert.DeserializeObject<List<Gettone>>(responseString);
				}
			}

			catch (Exception ex)
			{
				return new List<Gettone>();
			}
		}

		/// <summary>
		/// Downloads the whole resource at Config.VIDEO_URL into memory. An empty array marks a
		/// failure or an empty body, so callers test Length rather than null.
		/// </summary>
		public static async Task<byte[]> GetVideo()
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = Config.VIDEO_URL;

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return new byte[0];

					var responseBytes = await response.Content.ReadAsByteArrayAsync(); 

					if (responseBytes == null || responseBytes.Length == 0)
						return new byte[0];

					return responseBytes;
				}
			}

			catch (Exception ex)
			{
				return new byte[0];
			}
		}

		/// <summary>
		/// Swaps two specific server messages for texts from Strings. The contact message becomes
		/// the duplicate message, and the SMS-not-found message becomes the user-or-SMS-not-found
		/// one. Any other message, null included, comes back unchanged.
		/// </summary>
		public static String FixPasswordRecoveryMessage(String message)
		{
			if (message == Strings.MessageReimpostaPasswordContatto)
			{
				return Strings.MessageReimpostaPasswordDuplicato;
			}

			if (message == Strings.MessageReimpostaPasswordSmsNonTrovato)
			{
				return Strings.MessageReimpostaPasswordUtenteOSmsNonTrovato;
			}

			return message;
		}

		/// <summary>
		/// Requests a password reset by web login, e-mail or phone, sent unescaped with only the
		/// AppToken header. An HTTP failure or blank body gives null. A parsing failure or other
		/// exception gives an empty Response with Successful false and Comment null.
		/// </summary>
		public static async Task<Response<string>> PasswordRecovery(string user_psw, string email_psw, string phone_psw)
		{
			try
			{
				using (var client = new HttpClient())
				{
					String url = string.Format(Config.BASEURL + "WebUser/ResetPassword?webLogin={0}&eMail={1}&sms={2}", user_psw, email_psw, phone_psw); 

					client.DefaultRequestHeaders.Add("AppToken", Config.APPTOKEN);

					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return null;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return null;

					try { 
						Response<string>  temp = JsonConvert.DeserializeObject<Response<string>>(responseString);
						// The server's Comment goes through FixPasswordRecoveryMessage before the
						// caller sees it. A JSON null body leaves temp null, throws here and gives
						// the empty Response.
						temp.Comment = FixPasswordRecoveryMessage(temp.Comment);
						return temp;
					}

					catch (Exception ex)
					{
						return new Response<string>();
					}
				}
			}

			catch (Exception ex)
			{
				return new Response<string>();
			}
		}

		// Gets the position of someone in the waiting list
		public static async Task<int> GetListaAttesaPosizione(int idPrenotazione, DateTime startDate, DateTime endDate)
        {
			try
			{
				using (var client = new HttpClient())
				{
                    var startDateStr = startDate.ToString("s");
                    var endDateStr = endDate.ToString("s");
                    // The lookup is for the current user, so Config.utenteCorrente must be set.
                    // The dates use the same s format as the booking requests.
                    var url = Config.BASEURLAPI + string.Format("ListaAttesaPosizione.aspx?IdUtente={0}&IdPrenotazione={1}&startDate={2}&endDate={3}", Config.utenteCorrente.IDUtente, idPrenotazione, startDateStr, endDateStr);
					var response = await client.GetAsync(url);

					if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.OK)
						return 0;

					var responseString = await response.Content.ReadAsStringAsync();

					if (string.IsNullOrWhiteSpace(responseString))
						return 0;

                    // Convert.ToInt32 accepts only integer text, with surrounding whitespace
                    // allowed. Anything else throws and gives 0, so 0 covers failures as well as a
                    // position of 0.
                    return Convert.ToInt32(responseString);
				}
			}

			catch (Exception ex)
			{
                return 0;
			}
        }

		/// <summary>
		/// Common reply envelope. REST endpoints fill Successful, Comment and either Item or Items,
		/// while the page endpoints fill Table. Each caller reads only the field its endpoint
		/// fills, and fields missing from the JSON stay null or false.
		/// </summary>
		public class Response<T>
		{
			public bool Successful { get; set; }
			public String Comment { get; set; }
			public List<T> Items { get; set; }
			public T Item { get; set; }
			public List<T> Table { get; set; }
		}

		/// <summary>
		/// Same envelope shape as Response&lt;T&gt;, except that Item deserializes as a list.
		/// </summary>
		public class Response2<T>
		{
			public bool Successful { get; set; }
			public String Comment { get; set; }
			public List<T> Items { get; set; }
			public List<T> Item { get; set; }
			public List<T> Table { get; set; }
		}

        /// <summary>
        /// nominativi holds every name in one string, separated by carriage returns, which
        /// PrendiIscritti splits.
        /// </summary>
        public class Iscritto
        {
            public string nominativi { get; set; }
        }

        /// <summary>
        /// GGMaxSospensione is the only value PrendiGiorniSospensione reads from its single row.
        /// </summary>
        public class GGSospensione
        {
            public int GGMaxSospensione { get; set; }
        }

        /// <summary>
        /// SospendiAbbonamento compares Esito with the exact text SI.
        /// </summary>
        public class RequestEsito
        {
            public string Esito { get; set; }
        }

        /// <summary>
        /// Every field is a string, so dates and day counts come back unparsed and any conversion
        /// is left to the caller.
        /// </summary>
        public class CalcoloDate
        {
            public string DataInizioSospensione { get; set; }
            public string DataFineSospensione { get; set; }
            public string NuovaDataInizioAbb { get; set; }
            public string NuovaDataFineAbb { get; set; }
            public string GiorniNettiDaAccodare { get; set; }
            public string NrErrore { get; set; }
            public string GiorniResiduiSospensione { get; set; }
        }

		/// <summary>
		/// Omaggio and Documento are elements of bare JSON arrays, deserialized without the
		/// Response envelope.
		/// </summary>
		public class Omaggio
		{
			public String tipo_regalo { get; set; }
		}

		public class Documento
        {
            public String Nome { get; set; }
            public String Link { get; set; }
        }
    }
}
