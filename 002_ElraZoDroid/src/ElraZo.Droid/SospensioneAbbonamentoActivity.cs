/*
 * Lets the user suspend one subscription for a chosen number of days. On create, it rebuilds the
 * subscription from intent extras, loads the allowed day count and existing suspensions, decorates
 * the calendar, and fills the days spinner with multiples of 15. Tapping a valid date through
 * DateLister reveals the input fields. Pressing Si checks for bookings inside the period, asks the
 * server to compute the new dates, shows them for confirmation and then submits the suspension.
 * The error, exception and result dialogs close the screen with Finish; the booking warning and
 * ANNULLA keep it open.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.VectorDrawable.Graphics.Drawable;
using Java.Lang;
using MaterialCalendarLibrary;

namespace ElraZo.Droid
{
    /// <summary>
    /// Portrait-only and not exported; SospensioneAbbonamentiActivity starts it with the
    /// subscription in the extras.
    /// </summary>
    [Activity(Exported = false, Label = "Sospensione Abbonamento", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SospensioneAbbonamentoActivity : AppCompatActivity
    {
        private AndroidX.AppCompat.Widget.AppCompatSpinner giorniSpinner;
        private MaterialCalendarView calendarioView;
        private ProgressDialog progress;

        // Views
        private TextView nomeAbbonamento;
        private TextView dataAbbonamento;

        private TextView giorniText;
        private TextView nuovaDataText;
        private TextView giorniText2;
        private EditText causale;
        private Button SiButton;
        private Button AnnullaButton;

        /// <summary>
        /// Spinner choices as strings, filled by GetGiorniSospensione; giorniSlected holds the
        /// chosen one and stays empty until the spinner reports a selection.
        /// </summary>
        private List<string> mGiorni = new List<string>();
        private string giorniSlected = "";

        // Other vars
        public Abbonamento Abbonamento;
        /// <summary>
        /// Written by DateLister when a valid day is tapped and read by SetSospensione; its time of
        /// day is always midnight.
        /// </summary>
        public DateTime mDateSelected;
        /// <summary>
        /// Maximum number of suspension days the server allows for this subscription.
        /// </summary>
        int mMaxGiorni;

        private List<Sospensioni> sospensioni = new List<Sospensioni>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SospensioneAbbonamentoLayout);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.calendarioView = FindViewById<MaterialCalendarView>(Resource.Id.calendarView);
            this.giorniSpinner = FindViewById<AndroidX.AppCompat.Widget.AppCompatSpinner>(Resource.Id.giorni_spinner);

            this.nomeAbbonamento = FindViewById<TextView>(Resource.Id.nomeAbbonamentoText);
            this.dataAbbonamento = FindViewById<TextView>(Resource.Id.dataAbbonamentoText);

            this.giorniText = FindViewById<TextView>(Resource.Id.giorniText);
            this.giorniText2 = FindViewById<TextView>(Resource.Id.giorniText2);
            this.nuovaDataText = FindViewById<TextView>(Resource.Id.nuovaDataText);
            this.causale = FindViewById<EditText>(Resource.Id.causaleEdittext);
            this.SiButton = FindViewById<Button>(Resource.Id.button1);
            this.AnnullaButton = FindViewById<Button>(Resource.Id.button2);
            // The input fields start hidden and appear only once DateLister accepts a date.
            this.HideFields(ViewStates.Gone);

            // DateLister keeps a reference to this activity so it can write mDateSelected and show
            // the fields.
            calendarioView.SetOnDateChangedListener(new DateLister(this));

            // Annulla hides the fields again but leaves mDateSelected and the spinner choice as
            // they were.
            AnnullaButton.Click += (a, c) =>
            {
                this.HideFields(ViewStates.Gone);
            };

            SiButton.Click += (a, c) =>
            {
                // Spinner values are built from integers, so the stored string parses back to the
                // day count; "30" becomes 30.
                if (!string.IsNullOrEmpty(this.giorniSlected))
                {
                    SetSospensione(int.Parse(this.giorniSlected));
                }
                else
                {
                    AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                    alert.SetTitle("Attenzione");
                    alert.SetMessage("Selezionare per quanti giorni si vuole sospendere l'abbonamento");
                    alert.SetNegativeButton("OK", (s, e) =>
                    {
                    });
                    alert.Create().Show();
                }
            };

            // SetAbbonamento must run first, because GetGiorniSospensione reads
            // Abbonamento.IDIscrizione.
            this.SetAbbonamento();
            GetGiorniSospensione();
        }

        /// <summary>
        /// Rebuilds the subscription from the extras written by SospensioneAbbonamentiActivity;
        /// missing int extras become 0 and missing string extras become null.
        /// </summary>
        void SetAbbonamento()
        {
            this.Abbonamento = new Abbonamento()
            {
                IDUtente = this.Intent.GetIntExtra("IDUtente", 0),
                IDIscrizione = this.Intent.GetIntExtra("IDIscrizione", 0),
                DataInizioAbb = this.Intent.GetStringExtra("DataInizioAbb"),
                DataFineAbb = this.Intent.GetStringExtra("DataFineAbb"),
                Descrizione = this.Intent.GetStringExtra("Descrizione"),
                DescrizioneLunga = this.Intent.GetStringExtra("DescrizioneLunga"),
                NomeAbbonamento = this.Intent.GetStringExtra("NomeAbbonamento")
            };

            nomeAbbonamento.Text = this.Abbonamento.NomeAbbonamento;
            // The start is shown through GetDataInizioAbb, the end as the raw DataFineAbb string.
            dataAbbonamento.Text = "Dal: " + this.Abbonamento.GetDataInizioAbb() + " Al: " + this.Abbonamento.DataFineAbb;
        }

        /// <summary>
        /// Loads the day limit and then the suspensions behind a progress dialog, then builds the
        /// spinner. As async void, it lets OnCreate finish first.
        /// </summary>
        private async void GetGiorniSospensione()
        {
            this.progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);
            this.mMaxGiorni = await Service.PrendiGiorniSospensione(this.Abbonamento.IDIscrizione);
            this.sospensioni = await Service.PrendiSospensioni();

            if (this.sospensioni == null)
            {
                this.sospensioni = new List<Sospensioni>();
            }

            // By this point a null suspension list has been replaced with an empty one, so the
            // decorator always gets a list.
            this.calendarioView.AddDecorator(new DecorazioneGiorno(this.sospensioni, this.Abbonamento, this));
            this.progress.Dismiss();

            // The choices are every multiple of 15 up to the maximum: mMaxGiorni = 47 gives 15, 30
            // and 45, and exactly 15 gives only 15.
            if (this.mMaxGiorni >= 15)
            {
                for (int i = 1; i <= this.mMaxGiorni; i++)
                {
                    if (i % 15 == 0)
                    {
                        this.mGiorni.Add(i.ToString());
                    }
                }
            }
            else
            {
                // Below 15 days the spinner stays empty, and the dialog's OK closes the screen.
                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Non puoi procedere alla sospensione, perché ti rimangono un numero di giorni inferiore ai 15 MINIMI consentiti, dopo aver già effettuato altre sospensioni.");
                alert.SetNegativeButton("OK", (s, a) =>
                {
                    this.Finish();
                });
                alert.Create().Show();
                return;
            }

            // Spinner
            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, this.mGiorni);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            this.giorniSpinner.Adapter = adapter;
            // The handler is attached only after the adapter holds the choices.
            giorniSpinner.ItemSelected += new System.EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected2);
        }

        /// <summary>
        /// i is the number of days chosen; the flow goes on to the server only if no active booking
        /// falls inside the period.
        /// </summary>
        private async void SetSospensione(int i)
        {
            var isPrenotazioni = false;

            // Controllo della presenza di prenotazioni nel periodo di sospensione
            var prenotazioniAttive = await Service.PrendiPrenotazioniAttive();
            if (prenotazioniAttive != null)
            {
                foreach (var p in prenotazioniAttive)
                {
                    // Both bounds are strict: selecting the 1st with i = 15 ends the period at
                    // midnight on the 16th, so a booking on the 10th blocks the suspension, while
                    // one starting exactly at midnight on the 1st does not.
                    if (this.mDateSelected < p.StartDate && mDateSelected.AddDays(i) > p.StartDate)
                    {
                        isPrenotazioni = true;
                        break;
                    }
                }
            }

            // This builder serves both the booking warning and, further down, the confirmation
            // dialog.
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            if (isPrenotazioni)
            {
                alert.SetTitle("Attenzione");
                alert.SetMessage("Prima di sospendere l'abbonamento è necessario eliminare le prenotazioni presenti nel periodo di sospensione. L'operazione è stata annullata.");
                alert.SetNegativeButton("OK", delegate (object s, DialogClickEventArgs a) { });
                alert.Create().Show();
            }
            else
            {
                // Server Sospensioni
                try
                {
                    // The date is sent in the current culture's short date format and the days as
                    // text; the reply carries the new subscription dates and the suspension
                    // period.
                    var data = await Service.CalcolaData(this.Abbonamento.IDIscrizione.ToString(), this.mDateSelected.ToString("d"), i.ToString());
                    // An NrErrore longer than five characters is treated as an error text and
                    // shown as-is; a null result shows the generic unavailable message.
                    if (data == null || data.NrErrore.Length > 5)
                    {
                        var messaggioErrore = data == null ? "Il servizio di sospensione non è momentaneamente disponibile" : data.NrErrore;
                        AndroidX.AppCompat.App.AlertDialog.Builder alert1 = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                        alert1.SetTitle("Attenzione");
                        alert1.SetMessage(messaggioErrore);
                        alert1.SetNegativeButton("OK", (a, c) =>
                        {
                            this.Finish();
                        });
                        alert1.Create().Show();
                    }
                    else
                    {
                        alert.SetTitle("Info");
                        alert.SetMessage("L'abbonamento ripartirà il " + data.NuovaDataInizioAbb + " e terminerà il " + data.NuovaDataFineAbb + ". Ti ricordo che procedendo alla sospensione ti saranno eliminati i PUNTI FEDELTA’ (ex Bonus Rinnovo), a meno che stai sospendendo nei giorni compresi tra il 1/12 e il 31/12 o tra il 15/06 al 31/07. Sei certo di voler procedere con la SOSPENSIONE dell'abbonamento per " + i.ToString() + " giorni?");
                        alert.SetNegativeButton("ANNULLA", (s, a) =>
                        {
                        });
                        alert.SetPositiveButton("SI", async (s, a) =>
                        {
                            // The submission uses the period and net day count returned by
                            // CalcolaData, not the local selection, plus whatever text is in the
                            // reason field.
                            var val = await Service.SospendiAbbonamento(this.Abbonamento.IDIscrizione.ToString(), data.DataInizioSospensione, data.DataFineSospensione, this.causale.Text, data.GiorniNettiDaAccodare);

                            var tit = "";
                            var mess = "";

                            if (val)
                            {
                                tit = "Successo";
                                mess = "Sospensione avvenuta con successo";
                            }
                            else
                            {
                                tit = "Attenzione";
                                mess = "Errore nella sospensione dell'abbonamento";
                            }

                            AndroidX.AppCompat.App.AlertDialog.Builder alert1 = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                            alert1.SetTitle(tit);
                            alert1.SetMessage(mess);
                            alert1.SetNegativeButton("OK", (v, c) =>
                            {
                                this.Finish();
                            });
                            alert1.Create().Show();
                        });
                        alert.Create().Show();
                    }
                }
                catch (System.Exception)
                {
                    // Reached by any exception thrown in the try, whether from CalcolaData or from
                    // reading its result; the catch names System.Exception because the imported
                    // Java.Lang also has an Exception type.
                    AndroidX.AppCompat.App.AlertDialog.Builder alert1 = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                    alert1.SetTitle("Attenzione");
                    alert1.SetMessage("Il servizio di sospensione non è momentaneamente disponibile");
                    alert1.SetNegativeButton("OK", (a, c) =>
                    {
                        this.Finish();
                    });
                    alert1.Create().Show();
                }
            }
        }

        /// <summary>
        /// Shows or hides the seven input controls together: Gone at start and on Annulla, Visible
        /// once DateLister accepts a date.
        /// </summary>
        public void HideFields(ViewStates vs)
        {
            giorniText.Visibility = vs;
            giorniText2.Visibility = vs;
            nuovaDataText.Visibility = vs;
            causale.Visibility = vs;
            SiButton.Visibility = vs;
            AnnullaButton.Visibility = vs;
            giorniSpinner.Visibility = vs;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // This screen leaves with its own enter and leave animations, not the slide pair used
            // by the list screens.
            this.OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.OnBackPressed();
            }

            return true;
        }

        /// <summary>
        /// Stores the chosen value as a string; with an empty list the previous choice is left
        /// untouched.
        /// </summary>
        private void spinner_ItemSelected2(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            if ((this.mGiorni == null) || (this.mGiorni.Count == 0))
            {
                return;
            }

            this.giorniSlected = this.mGiorni[e.Position];
        }
    }

    /// <summary>
    /// Calendar callback that checks a tapped day against today and against the subscription
    /// period.
    /// </summary>
    internal class DateLister : Java.Lang.Object, IOnDateSelectedListener
    {
        private SospensioneAbbonamentoActivity contex;

        public DateLister(SospensioneAbbonamentoActivity contex)
        {
            this.contex = contex;
        }

        public void OnDateSelected(MaterialCalendarView p0, CalendarDay p1, bool p2)
        {
            // The month is shifted up by one before building the DateTime, so a month value of 0
            // becomes January.
            var d = new DateTime(p1.Year, p1.Month + 1, p1.Day);
            // d is midnight of the tapped day compared with DateTime.Now, so today is refused
            // unless it is exactly midnight and tomorrow is the earliest accepted day; both
            // subscription bounds are inclusive.
            if (DateTime.Now <= d && this.contex.Abbonamento.GetDataInizio() <= d && this.contex.Abbonamento.GetDataFine() >= d)
            {
                this.contex.HideFields(ViewStates.Visible);
                this.contex.mDateSelected = d;
            }
            else
            {
                AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this.contex);
                alert.SetTitle("Attenzione");
                alert.SetMessage("La sospensione può essere effettuata solo nei giorni compresi nell'abbonamento");
                alert.SetNegativeButton("OK", (s, a) =>
                {
                });
                alert.Create().Show();
            }
        }
    }

    /// <summary>
    /// Colours calendar days. A day inside a suspension gets the suspension drawable; otherwise a
    /// day inside the subscription gets the subscription drawable. Every decorated day gets white
    /// text.
    /// </summary>
    public class DecorazioneGiorno : Java.Lang.Object, IDayViewDecorator
    {
        List<Sospensioni> sospensioni;
        Abbonamento abbonamento;
        Activity activity;
        DayViewFacade dayViewFacade;

        public DecorazioneGiorno(List<Sospensioni> sospensioni, Abbonamento abbonamento, Activity activity)
        {
            this.sospensioni = sospensioni;
            this.abbonamento = abbonamento;
            this.activity = activity;
        }

        /// <summary>
        /// Keeps the facade so ShouldDecorate can set the selection drawable on it, and adds the
        /// white text span.
        /// </summary>
        public void Decorate(DayViewFacade dayViewFacade)
        {
            this.dayViewFacade = dayViewFacade;
            dayViewFacade.AddSpan(new Android.Text.Style.ForegroundColorSpan(Android.Graphics.Color.White));
        }

        /// <summary>
        /// Suspensions are checked first, so a day inside both ranges shows as suspended.
        /// </summary>
        public bool ShouldDecorate(CalendarDay calendarDay)
        {
            var d = DateToDateTime(calendarDay.Date);
            if (this.sospensioni != null && this.sospensioni.Count > 0)
            {
                foreach (var s in this.sospensioni)
                {
                    if (d >= s.GetDataInizioSospensione())
                    {
                        // The end bound is widened by one day: a suspension ending on the 15th
                        // still marks the 16th.
                        if (d <= s.GetDataFineSospensione().AddDays(1))
                        {
                            // From Lollipop the framework loads the drawable with the activity
                            // theme; older versions go through VectorDrawableCompat.
                            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                            {
                                this.dayViewFacade.SetSelectionDrawable(this.activity.Resources.GetDrawable(Resource.Drawable.calendarsospe, this.activity.Theme));
                            }
                            else
                            {
                                this.dayViewFacade.SetSelectionDrawable(VectorDrawableCompat.Create(this.activity.Resources, Resource.Drawable.calendarsospe, this.activity.Theme));
                            }

                            return true;
                        }
                    }
                }
            }

            // The subscription range is inclusive at both ends.
            if (this.abbonamento != null && this.abbonamento.GetDataInizio() <= d && d <= this.abbonamento.GetDataFine())
            {
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                {
                    this.dayViewFacade.SetSelectionDrawable(this.activity.Resources.GetDrawable(Resource.Drawable.calendarabbon, this.activity.Theme));
                }
                else
                {
                    this.dayViewFacade.SetSelectionDrawable(VectorDrawableCompat.Create(this.activity.Resources, Resource.Drawable.calendarabbon, this.activity.Theme));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Java Date.Time counts milliseconds since the Unix epoch, so adding it to the epoch gives
        /// the same instant as a UTC DateTime; 86,400,000 ms lands exactly one day after the epoch.
        /// </summary>
        public DateTime DateToDateTime(Java.Util.Date date)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc); // Unix epoch
            return dt.AddMilliseconds(date.Time);
        }
    }
}
