/*
 * Runs the screen for booking a lesson or joining a lesson's waiting list. At start-up it asks for
 * calendar permission and loads suspensions, course categories, the user's purchases and
 * subscriptions, then fills the spinners. Choosing a category loads its services, and choosing a
 * service loads the courses for the viewed month into the calendar decorator. Tapping a lesson in
 * the list runs a chain of checks before a booking or waiting-list confirmation dialog is shown.
 * After a successful booking the user can copy the lesson into the system calendar with a
 * reminder. The viewed month, the selected day and the selected subscription are kept in fields
 * that the event handlers share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Google.Android.Material.Snackbar;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using MaterialCalendarLibrary;
using Java.Util;
using AndroidX.Core.Widget;

namespace ElraZo.Droid
{
    [Activity(Label = "Nuova Prenotazione", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, Exported = false)]
    public class NuovaPrenotazioneActivity : AppCompatActivity
    {
        /// <summary>
        /// Asked together at runtime; the order here (read, then write) fixes the order of
        /// grantResults in OnRequestPermissionsResult.
        /// </summary>
        private readonly string[] PermissionsCalendar = new string[]
        {
            Android.Manifest.Permission.ReadCalendar,
            Android.Manifest.Permission.WriteCalendar
        };

        private AppCompatSpinner categorie;
        private AppCompatSpinner servizi;
        /// <summary>
        /// Public so other code can change the subscription spinner; its Tag carries the flag that
        /// spinner_ItemSelected3 checks to ignore one selection made from code.
        /// </summary>
        public AppCompatSpinner iTuoiAbbonamenti;
        public MaterialCalendarView calendarioView;
        private RecyclerView lista;
        private List<Servizio> serviziList;
        /// <summary>
        /// idSer, idCat and tutt hold the last arguments given to prendiCorsi, so aggiorna can
        /// repeat the same query for another month.
        /// </summary>
        private int idSer;
        private int idCat;
        private bool tutt;
        /// <summary>
        /// year and month are the month the calendar is showing, with month counted from 1 as in
        /// DateTime; prendiCorsi and the refresh after a booking use them.
        /// </summary>
        public int year;
        public int month;
        /// <summary>
        /// Selected day used to filter the list in aggiorna; mese is compared as mese + 1 with
        /// DateTime.Month, so it counts months from 0.
        /// </summary>
        public int anno;
        public int mese;
        public int giorno;
        /// <summary>
        /// corsiLista is the list the adapter shows (one day's lessons), while corsi holds every
        /// lesson loaded for the month; the click handler reads from both.
        /// </summary>
        public List<Corso> corsiLista = new List<Corso>();
        public List<Corso> corsi = new List<Corso>();
        public List<Sospensioni> sospensioni = new List<Sospensioni>();
        private List<Acquisti> acquisti = new List<Acquisti>();
        public List<Abbonamento> abbonamenti = new List<Abbonamento>();

        private List<CategoriaCorso> categorieCorsi;

        private TextView TuoiAbbonamentiLabel;
        public PrenotazioneAdapter adapter;
        public NestedScrollView nestedScrollView;
        private List<string> nomiAbbonamenti;
        /// <summary>
        /// Lets the subscription chooser dialog open only once while several subscriptions overlap
        /// the viewed month; CheckSingleAbbonamento sets it back to true when zero or one match.
        /// </summary>
        private bool showAlert = true;
        /// <summary>
        /// Position in abbonamenti of the selected subscription; it matches the spinner position
        /// because nomiAbbonamenti is built from abbonamenti in the same order.
        /// </summary>
        public int AbbonamentiIndex;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            // Called before the layout is set; on API 23 and later this may only start an
            // asynchronous permission request, so Config.CalendarPermission can still be false
            // while the screen loads.
            TryCalendarAsync();
            SetContentView(Resource.Layout.ActivityNuovaPrenotazione);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            nestedScrollView = FindViewById<NestedScrollView>(Resource.Id.scrollView);

            calendarioView = FindViewById<MaterialCalendarView>(Resource.Id.calendarioView);
            calendarioView.SetOnDateChangedListener(new DataLister(this));
            calendarioView.SetOnMonthChangedListener(new OnMonthChangedListener(this));
            // Lets the user go back only as far as the first day of the previous month.
            calendarioView.InvokeState().Edit().SetMinimumDate(new CalendarDay(DateTime.Now.Year, DateTime.Now.Month - 1, 1)).Commit();

            TuoiAbbonamentiLabel = FindViewById<TextView>(Resource.Id.variableIndexLabel);
            
            lista = FindViewById<RecyclerView>(Resource.Id.corsiRV);
            categorie = FindViewById<AppCompatSpinner>(Resource.Id.spinnerCategoria);
            servizi = FindViewById<AppCompatSpinner>(Resource.Id.spinnerServizi);
            iTuoiAbbonamenti = FindViewById<AppCompatSpinner>(Resource.Id.spinner1);
            // Starts at 0 so the first user selection in the subscription spinner is handled
            // normally and not taken for a selection made from code.
            iTuoiAbbonamenti.Tag = 0;
            iTuoiAbbonamenti.Visibility = ViewStates.Visible;
            TuoiAbbonamentiLabel.Visibility = ViewStates.Visible;

            year = DateTime.Now.Year;
            month = DateTime.Now.Month;

            adapter = new PrenotazioneAdapter(this, corsiLista);

            lista.SetLayoutManager(new LinearLayoutManager(this));

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                // The list sits inside a NestedScrollView, so its own nested scrolling is turned
                // off and the outer view scrolls.
                lista.NestedScrollingEnabled = false;
            }
            lista.HasFixedSize = true;
            lista.SetAdapter(adapter);

            // Checks run in a fixed order and each failing check shows a dialog and stops:
            // bookable lesson, then the selected subscription's remaining bookings and expiry,
            // then a same-day clash, then a warning about the medical certificate.
            adapter.ItemClick += (object sender, int e) =>
            {
                var model = corsiLista[e];
                // A lesson whose MaxBookings is zero or less can be neither booked nor waited for,
                // whatever the subscription allows.
                if (model.MaxBookings <= 0)
                {
                    AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                    alert.SetTitle("Attenzione");
                    alert.SetMessage("Questa lezione non può essere prenotata");
                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        return;
                    });
                    alert.Create().Show();
                    return;
                }
                // Only purchases whose IDIscrizione matches the subscription picked in the spinner
                // are checked; a null IDIscrizione becomes 0 through GetValueOrDefault.
                if (acquisti != null && acquisti.Count > 0)
                {
                    foreach (var item in acquisti)
                    {
                        if (abbonamenti != null && abbonamenti.Count > 0)
                        {
                            if (abbonamenti[AbbonamentiIndex].IDIscrizione == item.IDIscrizione.GetValueOrDefault())
                            {
                                // No bookings left and no future free lessons: blocked. The text
                                // depends on whether the lesson still has places (booking) or not
                                // (waiting list).
                                if (item.GetPrenotazioniRimanenti() <= 0 && item.OmaggiFuturi <= 0)
                                {
                                    AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                                    alert.SetTitle("Attenzione");
                                    if (corsiLista[e].AvailablePlaces > 0)
                                    {
                                        alert.SetMessage("Non puoi prenotare questa lezione perché hai terminato tutte le tue prenotazioni.");
                                    }
                                    else
                                    {
                                        alert.SetMessage("Hai già esaurito tutte le prenotazioni dell’abbonamento. Per inserirti in lista d’attesa devi cancellare una delle prenotazioni future.");
                                    }

                                    alert.SetNegativeButton("OK", (senderAlert, args) =>
                                    {
                                        return;
                                    });
                                    alert.Create().Show();
                                    return;
                                }
                                else if (item.GetPrenotazioniRimanenti() <= 0 && item.OmaggiFuturi > 0)
                                {
                                    AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                                    alert.SetTitle("Attenzione");
                                    if (corsiLista[e].AvailablePlaces > 0)
                                    {
                                        alert.SetMessage("Non puoi prenotare questa lezione perché hai già usato tutte le tue prenotazioni. Elimina una lezione già prenotata per poter inserire questa lezione.");
                                    }
                                    else
                                    {
                                        alert.SetMessage("Non puoi metterti in lista d'attesa perchè hai già usato tutte le tue prenotazioni. Elimina una lezione già prenotata per poterti inserire in lista d'attesa.");
                                    }

                                    alert.SetNegativeButton("OK", (senderAlert, args) =>
                                    {
                                        return;
                                    });
                                    alert.Create().Show();
                                    return;
                                }
                                else if (model.getDate() > Funzioni.ParseDate(item.DataFineOmaggio))
                                {
                                    AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                                    alert.SetTitle("Attenzione");
                                    if (corsiLista[e].AvailablePlaces > 0)
                                    {
                                        alert.SetMessage("Non puoi prenotare questa lezione perché stai inserendo la lezione oltre la data di scadenza del tuo abbonamento.");
                                    }
                                    else
                                    {
                                        alert.SetMessage("Non puoi metterti in lista d'attesa perché stai inserendo la lezione oltre la data di scadenza del tuo abbonamento.");
                                    }

                                    alert.SetNegativeButton("OK", (senderAlert, args) =>
                                   {
                                       return;
                                   });
                                    alert.Create().Show();
                                    return;
                                }
                            }
                        }
                    }
                }
                // A lesson with free places leads to a booking; a full one leads to the waiting
                // list.
                if (corsiLista[e].AvailablePlaces > 0)
                {
                    foreach (Corso m in corsi)
                    {
                        // One waiting-list entry on a day blocks booking another lesson on that
                        // same day; the whole month in corsi is searched, not only the shown list.
                        if (m.UserWaiting == 1 && m.getDate() == corsiLista[e].getDate())
                        {
                            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                            alert.SetTitle("Attenzione");
                            alert.SetMessage("In questa giornata hai già una lezione in lista di attesa. Elimina la lezione in lista di attesa per prenotarti.");
                            alert.SetNegativeButton("OK", (senderAlert, args) =>
                            {
                                return;
                            });
                            alert.Create().Show();
                            return;
                        }
                    }

                    // An expired certificate only warns: once OK is pressed, the booking
                    // confirmation still opens.
                    if (Config.utenteCorrente.GetDataScadenzaCertificato() < DateTime.Now)
                    {
                        AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                        alert.SetTitle("Attenzione");
                        alert.SetMessage("Ti ricordo che il tuo certificato medico è scaduto e per effettuare le lezioni è necessario che venga consegnato alla segreteria un certificato medico valido.");
                        alert.SetNegativeButton("OK", (a, c) =>
                       {
                           ShowAlertPrenota(e);
                           return;
                       });
                        alert.Create().Show();
                    }
                    else
                    {
                        ShowAlertPrenota(e);
                    }

                }
                else
                {
                    foreach (Corso m in corsi)
                    {
                        // The reverse rule: a lesson already booked on that day blocks joining a
                        // waiting list on the same day.
                        if (m.UserBooked == 1 && m.getDate() == corsiLista[e].getDate())
                        {
                            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                            alert.SetTitle("Attenzione");
                            alert.SetMessage("Hai una lezione già prenotata in questa giornata. Per poterti aggiungere in lista d'attesa devi eliminare quella prenotazione.");
                            alert.SetNegativeButton("OK", (senderAlert, args) =>
                            {
                                return;
                            });
                            alert.Create().Show();
                            return;
                        }
                    }
                    // Same non-blocking certificate warning, followed by the waiting-list
                    // confirmation.
                    if (Config.utenteCorrente.GetDataScadenzaCertificato() < DateTime.Now)
                    {
                        AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                        alert.SetTitle("Attenzione");
                        alert.SetMessage("Ti ricordo che il tuo certificato medico è scaduto e per effettuare le lezioni è necessario che venga consegnato alla segreteria un certificato medico valido.");
                        alert.SetNegativeButton("OK", (a, c) =>
                        {
                            ShowAlertAttesa(e);
                            return;
                        });
                        alert.Create().Show();
                    }
                    else
                    {
                        ShowAlertAttesa(e);
                    }
                }
            };

            // Started last, after the views and the click handler exist; the spinners are filled
            // only when this asynchronous load finishes.
            prendiCategorieCorsi();

        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.LegendaMenu, menu);
            return true;
        }

        /// <summary>
        /// Confirmation dialog for a booking; "t" gives the short time and "D" the long date of the
        /// lesson at position e.
        /// </summary>
        private void ShowAlertPrenota(int e)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetTitle("Conferma Prenotazione");
            alert.SetMessage("Vuoi davvero prenotare \n" + corsiLista[e].Description + "\ndalle " + corsiLista[e].getStartDateTime().ToString("t") + " di " + corsiLista[e].getDate().ToString("D"));
            alert.SetPositiveButton("Prenota", async (senderAlert, args) =>
            {
                await prenota(e);
                return;
            });
            alert.SetNegativeButton("No", (senderAlert, args) =>
           {
               return;
           });
            alert.Create().Show();
        }

        /// <summary>
        /// Confirmation dialog for joining the waiting list of a full lesson at position e.
        /// </summary>
        private void ShowAlertAttesa(int e)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetTitle("Posti Esauriti");
            alert.SetMessage("Vuoi davvero aggiungerti nella lista di attesa \n" + corsiLista[e].Description + "\ndalle " + corsiLista[e].getStartDateTime().ToString("t") + " di " + corsiLista[e].getDate().ToString("D"));
            alert.SetPositiveButton("Aggiungimi nella lista di attesa", async (senderAlert, args) =>
            {
                await attesa(e);
                return;
            });
            alert.SetNegativeButton("No", (senderAlert, args) =>
           {
               return;
           });
            alert.Create().Show();
        }

        /// <summary>
        /// Sends the booking, then shows the service's Comment as the message under a "Successo" or
        /// "Errore" title; a null response counts as an error.
        /// </summary>
        private async Task prenota(int e)
        {
            string title = "";
            Service.Response<string> response = await Service.Prenota(corsiLista[e]);
            if (response != null && response.Successful == true)
            {
                title = "Successo";
                // Follow-up service calls, made only on success and not awaited, so the result
                // dialog does not wait for them.
                Service.ModificaLog(Config.utenteCorrente.IDUtente, 1);
                Service.ModificaPrenotazione(Config.utenteCorrente.IDUtente);
            }
            else
            {
                title = "Errore";
            }

            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetTitle(title);
            alert.SetMessage(response?.Comment);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                if (response != null && response.Successful == true)
                {
                    // The lesson is captured before aggiorna, because aggiorna clears and refills
                    // corsiLista and index e may then point at another lesson.
                    Corso corso = corsiLista[e];
                    // Reloads the viewed month so the new booking shows in the calendar and the
                    // list.
                    aggiorna(year, month);
                    AndroidX.AppCompat.App.AlertDialog.Builder alert2 = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                    alert2.SetTitle("Salva la Prenotazione");
                    alert2.SetMessage("Vuoi salvare questa prenotazione nel calendario di sistema?");
                    alert2.SetPositiveButton("SI", (s, a) =>
                    {
                        SaveInReminder(corso);
                        return;
                    });
                    alert2.SetNegativeButton("NO", (s, a) =>
                   {
                       return;
                   });
                    alert2.Create().Show();
                }
                return;
            });
            alert.Create().Show();
        }

        /// <summary>
        /// Waiting-list version of prenota; if the service gives no comment, a default success or
        /// failure text is used.
        /// </summary>
        private async Task attesa(int e)
        {
            string title;
            Service.Response<string> response = await Service.MettiListaDiAttesa(corsiLista[e]);
            title = "";
            string message = response?.Comment;
            if (string.IsNullOrEmpty(message) && response != null && response.Successful == true)
            {
                message = "Sei stato aggiunto alla lista di attesa";
            }
            else if (string.IsNullOrEmpty(message) && response != null && response.Successful == false)
            {
                message = "Operazione fallita";
            }

            if (response != null && response.Successful == true)
            {
                title = "Successo";
                // Log text naming the lesson, its start in short date-time form ("g") and the user
                // id, sent to CreaLog on success.
                string testo = "LISTA ATTESA: Inserita lista attesa " + corsiLista[e].getDescription() + " del " + corsiLista[e].getStartDateTime().ToString("g") + "-[IdUtente = " + Config.utenteCorrente.IDUtente.ToString() + "]";
                Service.ModificaAttesa(corsiLista[e].Note, corsiLista[e].BookingID.Value, Config.utenteCorrente.IDUtente);
                Service.CreaLog(Config.utenteCorrente.IDUtente, Config.utenteCorrente.Nome + " " + Config.utenteCorrente.Cognome, testo);

            }
            else
            {
                title = "Errore";
            }

            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                if (response != null && response.Successful == true)
                {
                    aggiorna(year, month);
                }
                return;
            });
            alert.Create().Show();
        }

        /// <summary>
        /// async void: callers cannot await it, and any exception is caught and dropped here.
        /// </summary>
        public async void aggiorna(int y, int m)
        {
            try
            {
                year = y;
                month = m;
                // A month before the current one loads no lessons: with the current month 5, m = 4
                // of the same year counts as past, and CheckSingleAbbonamento with isPastDate true
                // finds no subscription and hides the spinner.
                if (y < DateTime.Now.Year || (y == DateTime.Now.Year && m < DateTime.Now.Month))
                {
                    CheckSingleAbbonamento(new DateTime(year, month, 1), true);
                }
                else
                {
                    // Reloads the month with the saved service, category and "all" flag, then
                    // rebuilds the shown list from the new corsi.
                    await prendiCorsi(idSer, idCat, y, m, tutt, true);
                    corsiLista.Clear();
                    // Keeps only lessons on the selected day; mese + 1 turns the 0-based stored
                    // month into DateTime's 1-based month.
                    corsiLista.AddRange(corsi.FindAll(obj => {
                        if (obj.getDate().Year == anno)
                        {
                            if (obj.getDate().Month == mese + 1)
                            {
                                return obj.getDate().Day == giorno;
                            }
                        }
                        return false;
                    }));
                    adapter.NotifyDataSetChanged();
                }

            }
            catch (Exception ex)
            {

            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Fades out instead of using the default activity transition.
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The toolbar's up arrow acts like the back button; every other menu item opens
                // the legend screen.
                case global::Android.Resource.Id.Home:
                    OnBackPressed();
                    break;
                default:
                    Intent intent = new Intent(this, typeof(LegendaActivity));
                    // The legend activity receives the layout to inflate through the "layout"
                    // extra.
                    intent.PutExtra("layout", Resource.Layout.ActivityLegenda2);
                    StartActivity(intent);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Loads the data the screen needs one request at a time behind a modal progress dialog;
        /// any list that comes back null is replaced with an empty list so later code can loop over
        /// it.
        /// </summary>
        private async void prendiCategorieCorsi()
        {

            ProgressDialog progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            sospensioni = await Service.PrendiSospensioni();
            if (sospensioni == null)
            {
                sospensioni = new List<Sospensioni>();
            }
            categorieCorsi = await Service.PrendiCategorieCorsi();
            if (categorieCorsi == null)
            {
                categorieCorsi = new List<CategoriaCorso>();
            }
            // Purchases are loaded here and again in prendiCorsi, so the remaining-bookings checks
            // in the click handler use recent data.
            acquisti = await Service.PrendiServizi(Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
            if (acquisti == null)
            {
                acquisti = new List<Acquisti>();
            }

            abbonamenti = await Service.PrendiAbbonamenti();
            if(abbonamenti == null)
            {
                abbonamenti = new List<Abbonamento>();
            }

            // Each spinner label is name, start date and end date joined by spaces, with missing
            // parts left empty; CheckSingleAbbonamento builds the same text for the label.
            nomiAbbonamenti = new List<string>();
            foreach (var item in abbonamenti)
            {
                string name = string.IsNullOrEmpty(item.NomeAbbonamento) ? "" : item.NomeAbbonamento.Trim();
                string dataInizio = string.IsNullOrEmpty(item.DataInizioAbb) ? "" : item.DataInizioAbb;
                string dataFine = string.IsNullOrEmpty(item.DataFineAbb) ? "" : item.DataFineAbb;
                nomiAbbonamenti.Add(name + " " + dataInizio + " " + dataFine); 
            }

            var adapt = new AbbonamentiSpinnerAdapter(this, nomiAbbonamenti.ToArray());
            iTuoiAbbonamenti.Adapter = adapt;
            // Handlers are added after each adapter is set; the category handler is what starts
            // the chain that loads services and then courses.
            iTuoiAbbonamenti.ItemSelected += spinner_ItemSelected3;

            List<string> items = new List<string>();
            foreach (CategoriaCorso c in categorieCorsi)
            {
                items.Add(c.Description.Trim());
            }
            var adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, items.ToArray());
            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            categorie.Adapter = adapter;
            categorie.ItemSelected += spinner_ItemSelected;

            // The services spinner has no adapter yet; prendiServizi gives it one when a category
            // is selected.
            servizi.ItemSelected += spinner_ItemSelected2;
            progress.Dismiss();
        }

        /// <summary>
        /// Spinner adapter whose drop-down rows use a custom layout; the closed spinner keeps the
        /// base SimpleSpinnerItem view.
        /// </summary>
        private class AbbonamentiSpinnerAdapter : ArrayAdapter<string>
        {
            private Activity activity;
            private string[] list;
            public AbbonamentiSpinnerAdapter(Activity context, string[] list) : base(context, global::Android.Resource.Layout.SimpleSpinnerItem, list)
            {
                this.list = list;
                activity = context;
            }

            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                View view = convertView;

                // A recycled row is reused and only its text is replaced; a new row is inflated
                // only when none is given.
                if (view == null)
                {
                    view = activity.LayoutInflater.Inflate(Resource.Layout.AbbonamentoSpinner, parent, false);
                }

                var nomeAbbonamento = view.FindViewById<TextView>(Resource.Id.abbonamenti_spinner_nomeAbbonamento);
                nomeAbbonamento.Text = list[position];

                return view;
            }
        }

        /// <summary>
        /// Fills the services spinner for a category, with "Tutti" always at position 0;
        /// spinner_ItemSelected2 and UpdateAbbonamento subtract 1 from the position to index
        /// serviziList.
        /// </summary>
        private async void prendiServizi(int id)
        {
            ProgressDialog progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            serviziList = await Service.PrendiServizi(id);
            if (serviziList == null)
            {
                serviziList = new List<Servizio>();
            }

            List<string> items = new List<string>();
            items.Add("Tutti");
            foreach (Servizio s in serviziList)
            {
                items.Add(s.Description.Trim());
            }
            var adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, items.ToArray());
            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            servizi.Adapter = adapter;
            progress.Dismiss();
        }

        /// <summary>
        /// Empties both course lists and replaces every decorator with one built on the now-empty
        /// list, so no day stays marked from an earlier query.
        /// </summary>
        private void resettaCalendario(bool isAbbonamenti = false)
        {
            corsiLista.Clear();
            corsi.Clear();
            calendarioView.RemoveDecorators();
            calendarioView.AddDecorator(new DecorazioneGiorni(corsiLista, sospensioni, this, true));
            adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Records the query in idSer, idCat and tutt, then asks for 31 days from the first day of
        /// the month; with tutti set it queries each service in serviziList and joins the results.
        /// </summary>
        private async Task prendiCorsi(int idServizio, int idCategoria, int year, int month, bool tutti = false, bool showAbbonamentiAlert = true)
        {
            idSer = idServizio;
            idCat = idCategoria;
            tutt = tutti;
            ProgressDialog progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei corsi in corso", true);
            if (tutti == false)
            {
                // A null result becomes an empty list, so the Count check below sees zero.
                corsi = await Service.PrendiCorsi(idServizio, idCategoria, new DateTime(year, month, 1), 31) ?? new List<Corso>();
            }
            else
            {
                corsi.Clear();
                foreach (Servizio s in serviziList)
                {
                    corsi.AddRange(await Service.PrendiCorsi(s.ServiceID, idCategoria, new DateTime(year, month, 1), 31) ?? new List<Corso>());
                }
            }

            acquisti = await Service.PrendiServizi(Config.utenteCorrente.IDUtente.ToString(), Config.utenteCorrente.WebLogin);
            if (acquisti == null)
            {
                acquisti = new List<Acquisti>();
            }
            progress.Dismiss();
            // With no lessons a snackbar is shown and no decorator is added; otherwise the month's
            // lessons mark the calendar.
            if (corsi == null || corsi.Count == 0)
            {
                Snackbar.Make(FindViewById(Resource.Id.scrollView), "Nessuno corso disponibile", Snackbar.LengthShort).Show();
            }
            else
            {
                settaCalendario(showAbbonamentiAlert);
            }
        }

        private void settaCalendario(bool showAbbonamentiAlert)
        {
            // Adds a decorator without removing earlier ones; the callers clear the calendar first
            // through resettaCalendario or UpdateAbbonamento.
            calendarioView.AddDecorator(new DecorazioneGiorni(corsi, sospensioni, this, showAbbonamentiAlert));
        }

        /// <summary>
        /// A Tag of 3000 means the selection was made from code in CheckSingleAbbonamento after
        /// UpdateAbbonamento had already run, so it only resets the tag to 0; a selection by the
        /// user updates the index and reloads.
        /// </summary>
        void spinner_ItemSelected3(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                if (iTuoiAbbonamenti.Tag.Equals(3000))
                {
                    iTuoiAbbonamenti.Tag = 0;
                }
                else
                {
                    AbbonamentiIndex = e.Position;
                    UpdateAbbonamento(true);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// A new category clears the calendar and loads that category's services; the course load
        /// follows from the services spinner.
        /// </summary>
        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            resettaCalendario();
            if (categorie == null || categorie.Count == 0)
            {
                return;
            }
            prendiServizi(categorieCorsi[e.Position].CategoryID);
        }

        void spinner_ItemSelected2(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            resettaCalendario();
            if (servizi == null || servizi.Count == 0)
            {
                return;
            }
            // Position 0 ("Tutti") loads courses for every service of the category; any other
            // position maps to serviziList[position - 1], so position 3 gives serviziList[2].
            if (servizi.GetItemAtPosition(e.Position).ToString().Equals("Tutti"))
            {
                // Not awaited: the handler returns while the courses are still loading.
                prendiCorsi(0, categorieCorsi[categorie.SelectedItemPosition].CategoryID, year,
                    month, true, true);
            }
            else
            {
                prendiCorsi(serviziList[e.Position - 1].ServiceID, categorieCorsi[categorie.SelectedItemPosition].CategoryID, year,
                    month, false, true);
            }
        }

        /// <summary>
        /// Does nothing without calendar permission or without a BookingLessonID; any exception
        /// from the content provider is caught and dropped.
        /// </summary>
        public void SaveInReminder(Corso c)
        {
            try
            {
                if (!Config.CalendarPermission)
                    return;

                if (c.BookingLessonID == null) return;
                ContentValues cv = new ContentValues();
                // The event row's id is set to the booking lesson id, so the reminder inserted
                // below can point to it through event_id.
                cv.Put(CalendarContract.Events.InterfaceConsts.Id, c.BookingLessonID.Value);
                cv.Put(CalendarContract.Events.InterfaceConsts.CalendarId, GetCalendarId());
                cv.Put(CalendarContract.Events.InterfaceConsts.Title, "ElraZo " + c.Description);
                cv.Put(CalendarContract.Events.InterfaceConsts.Description, "Prenotazione");
                cv.Put(CalendarContract.Events.InterfaceConsts.Dtstart, GetDateTimeMS(c.getStartDateTime()));
                cv.Put(CalendarContract.Events.InterfaceConsts.Dtend, GetDateTimeMS(c.getEndDateTime()));
                cv.Put(CalendarContract.Events.InterfaceConsts.HasAlarm, "1");
                // Start and end are sent as milliseconds built in the device's default time zone,
                // while the event is marked as UTC.
                cv.Put(CalendarContract.Events.InterfaceConsts.EventTimezone, "UTC");
                cv.Put(CalendarContract.Events.InterfaceConsts.EventEndTimezone, "UTC");
                ContentResolver.Insert(CalendarContract.Events.ContentUri, cv);

                ContentValues values = new ContentValues();
                values.Put("minutes", 150); //150 min
                values.Put("event_id", c.BookingLessonID.Value);
                values.Put("method", 1); // 1 == METHOD_ALERT
                ContentResolver.Insert(CalendarContract.Reminders.ContentUri, values);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies day, hour, minute, month and year of the DateTime into a Java Calendar; Java
        /// months count from 0, so month 3 in .NET becomes 2.
        /// </summary>
        private long GetDateTimeMS(DateTime date)
        {
            Calendar c = Calendar.GetInstance(Java.Util.TimeZone.Default);

            c.Set(CalendarField.DayOfMonth, date.Day);
            c.Set(CalendarField.HourOfDay, date.Hour);
            c.Set(CalendarField.Minute, date.Minute);
            c.Set(CalendarField.Month, date.Month - 1);
            c.Set(CalendarField.Year, date.Year);

            return c.TimeInMillis;
        }

        /// <summary>
        /// Reads the calendars table and returns the id of the first row, or -1 when the query
        /// gives no rows.
        /// </summary>
        private long GetCalendarId()
        {
            Android.Net.Uri l_calendars;
            l_calendars = CalendarContract.Calendars.ContentUri;

            String[] l_projection = {
                    CalendarContract.Calendars.InterfaceConsts.Id,
                    CalendarContract.Calendars.InterfaceConsts.CalendarDisplayName,
                    CalendarContract.Calendars.InterfaceConsts.AccountName
            };
            var l_managedCursor = ManagedQuery(l_calendars, l_projection, null, null, null);

            if (l_managedCursor.MoveToFirst())
            {
                return l_managedCursor.GetLong(0);
            }
            return -1;
        }

        /// <summary>
        /// Request code 0 is the one GetCalendarPermissionAsync uses; both entries in
        /// PermissionsCalendar must be granted to turn calendar saving on.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            switch (requestCode)
            {
                case 0:
                    {
                        if (grantResults[0] == Permission.Granted && grantResults[1] == Permission.Granted)
                        {
                            Config.CalendarPermission = true;
                        }
                        else
                        {
                            Config.CalendarPermission = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Below Android 6.0 permissions are granted at install, so the flag is set at once; on
        /// newer versions the permissions are checked or requested.
        /// </summary>
        public void TryCalendarAsync()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                Config.CalendarPermission = true;
            }
            else
            {
                GetCalendarPermissionAsync();
            }

        }

        public void GetCalendarPermissionAsync()
        {
            // If both permissions are already held no dialog is shown; otherwise the answer comes
            // later in OnRequestPermissionsResult.
            if (CheckSelfPermission(Android.Manifest.Permission.WriteCalendar) == Permission.Granted
                && CheckSelfPermission(Android.Manifest.Permission.ReadCalendar) == Permission.Granted)
            {
                Config.CalendarPermission = true;
            }
            else
            {
                RequestPermissions(PermissionsCalendar, 0);
            }
        }

        /// <summary>
        /// Counts the subscriptions whose months cover currentDate and updates the subscription
        /// label and spinner; a past month always counts as zero matches.
        /// </summary>
        public void CheckSingleAbbonamento(DateTime currentDate, bool isPastDate)
        {
            int result = 0;
            string end = "";
            Abbonamento aToSet = null;
            if (abbonamenti != null && abbonamenti.Count > 0 && !isPastDate)
            {
                foreach (var item in abbonamenti)
                {
                    // Start and end are cut to the first of their month, so the test works by
                    // month: a subscription from the 15th of March to the 10th of June covers
                    // April 1.
                    var abbDataInizio = new DateTime(item.GetDataInizio().Year, item.GetDataInizio().Month, 1);
                    var abbDataFine = new DateTime(item.GetDataFine().Year, item.GetDataFine().Month, 1);
                    if (abbDataInizio <= currentDate && currentDate <= abbDataFine)
                    {
                        result++;
                        string name = string.IsNullOrEmpty(item.NomeAbbonamento) ? "" : item.NomeAbbonamento.Trim();
                        string dataInizio = string.IsNullOrEmpty(item.DataInizioAbb) ? "" : item.DataInizioAbb;
                        string dataFine = string.IsNullOrEmpty(item.DataFineAbb) ? "" : item.DataFineAbb;
                        end = name + " " + dataInizio + " " + dataFine;
                        aToSet = item;
                    }
                }
            }

            // The spinner is only shown when two or more subscriptions overlap the month.
            iTuoiAbbonamenti.Visibility = result <= 1 ? ViewStates.Gone : ViewStates.Visible;

            if (result == 0)
            {
                showAlert = true;
                TuoiAbbonamentiLabel.Text = "Nessun Abbonamento attivo";
                return;
            }
            else if (result == 1)
            {
                showAlert = true;
                TuoiAbbonamentiLabel.Text = end;
                if (abbonamenti != null && abbonamenti.Count > 0)
                {
                    // A single match becomes the selected subscription; courses are reloaded only
                    // if that changes AbbonamentiIndex.
                    var currentIndex = abbonamenti.IndexOf(aToSet);
                    if (AbbonamentiIndex != currentIndex)
                    {
                        AbbonamentiIndex = currentIndex;
                        UpdateAbbonamento(true);
                    }
                }
            }
            else
            {
                TuoiAbbonamentiLabel.Text = "I tuoi Abbonamenti";

                // With several matches the chooser opens once; showAlert stays false until a later
                // check finds zero or one match.
                if (showAlert)
                {
                    showAlert = false;
                    ElraZo.Droid.Utility.AlertListDialog.ShowChooserDialog(this, nomiAbbonamenti, (sender, e) =>
                    {
                        if (e != null)
                        {
                            AbbonamentiIndex = e.Value;
                            UpdateAbbonamento(false);
                            // Set after UpdateAbbonamento so that the ItemSelected event fired by
                            // SetSelection is skipped and the courses are not loaded twice.
                            iTuoiAbbonamenti.Tag = 3000;
                            iTuoiAbbonamenti.SetSelection(AbbonamentiIndex);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Clears the calendar and the list, then reloads the month's courses for the current
        /// category and service; checkAbbonamento is passed on to the decorators.
        /// </summary>
        private void UpdateAbbonamento(bool checkAbbonamento)
        {
            try
            {
                corsiLista.Clear();
                corsi.Clear();
                calendarioView.RemoveDecorators();
                calendarioView.AddDecorator(new DecorazioneGiorni(corsiLista, sospensioni, this, checkAbbonamento));
                adapter.NotifyDataSetChanged();

                // Uses the same "Tutti" rule as spinner_ItemSelected2: position 0 means every
                // service, any other position means serviziList[position - 1]. An exception from
                // these lookups ends the method with no message.
                if (servizi.GetItemAtPosition(servizi.SelectedItemPosition).ToString().Equals("Tutti"))
                {
                    prendiCorsi(0, categorieCorsi[categorie.SelectedItemPosition].CategoryID, year,
                        month, true, checkAbbonamento);
                }
                else
                {
                    prendiCorsi(serviziList[servizi.SelectedItemPosition - 1].ServiceID, categorieCorsi[categorie.SelectedItemPosition].CategoryID, year,
                        month, false, checkAbbonamento);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }

}
