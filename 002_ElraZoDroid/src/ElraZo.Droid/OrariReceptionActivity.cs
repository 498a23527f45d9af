/*
 * Fills seven day labels with the reception opening hours. It first asks the server through
 * Service.GetOrariReception. If that yields null, it falls back to the weekly list read
 * synchronously from Service.prendiOrari in OnCreate, matching each entry to a label by id, 0
 * being Sunday and 6 Saturday. The labels are looked up before settaSettimana starts, since both
 * paths write straight into them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Orari Reception", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OrariReceptionActivity : AppCompatActivity
    {
        /// <summary>
        /// Fallback schedule, one entry per day id; a day missing from the list leaves its label
        /// untouched.
        /// </summary>
        private System.Collections.Generic.List<Giorno> settimana;

        /// <summary>
        /// Labels in week order Monday to Sunday, bound to ologo1 through ologo7.
        /// </summary>
        TextView olunedi;
        TextView omartedi;
        TextView omercoledi;
        TextView ogiovedi;
        TextView ovenerdi;
        TextView osabato;
        TextView odomenica;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.ActivityOrari);
            olunedi = FindViewById<TextView>(Resource.Id.ologo1);
            omartedi = FindViewById<TextView>(Resource.Id.ologo2);
            omercoledi = FindViewById<TextView>(Resource.Id.ologo3);
            ogiovedi = FindViewById<TextView>(Resource.Id.ologo4);
            ovenerdi = FindViewById<TextView>(Resource.Id.ologo5);
            osabato = FindViewById<TextView>(Resource.Id.ologo6);
            odomenica = FindViewById<TextView>(Resource.Id.ologo7);

            // No toolbar is installed here, so this acts on the action bar supplied by the
            // AppTheme style.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Loaded before the async call so the fallback is ready whichever way the server
            // request ends.
            settimana = Service.prendiOrari();

            settaSettimana();
        }

        /// <summary>
        /// Being async void, OnCreate does not wait for it, so the labels are filled after the
        /// screen has appeared.
        /// </summary>
        public async void settaSettimana()
        {
            var orari = await Service.GetOrariReception();
            if (orari != null)
            {
                // Spaces become line breaks, so a value such as "08:00-13:00 15:00-20:00" shows as
                // two lines; a null or empty day clears its label.
                olunedi.Text = !string.IsNullOrEmpty(orari.Lunedi) ? orari.Lunedi.Replace(" ","\n") : "";
                omartedi.Text = !string.IsNullOrEmpty(orari.Martedi) ? orari.Martedi.Replace(" ", "\n") : "";
                omercoledi.Text = !string.IsNullOrEmpty(orari.Mercoledi) ? orari.Mercoledi.Replace(" ", "\n") : "";
                ogiovedi.Text = !string.IsNullOrEmpty(orari.Giovedi) ? orari.Giovedi.Replace(" ", "\n") : "";
                ovenerdi.Text = !string.IsNullOrEmpty(orari.Venerdi) ? orari.Venerdi.Replace(" ", "\n") : "";
                osabato.Text = !string.IsNullOrEmpty(orari.Sabato) ? orari.Sabato.Replace(" ", "\n") : "";
                odomenica.Text = !string.IsNullOrEmpty(orari.Domenica) ? orari.Domenica.Replace(" "  , "\n" ): "";
            }
            else
            {
                // Id 0 maps to Sunday here, while the server object has a named property for each
                // day instead.
                if (settimana.Exists(obj => obj.id == 0))
                {
                    var domenica = settimana.Find(obj => obj.id == 0);
                    settaOrario(odomenica, domenica.orarioMattina,
                        domenica.orarioPomeriggio);
                }
                if (settimana.Exists(obj => obj.id == 1))
                {
                    var lunedi = settimana.Find(obj => obj.id == 1);
                    settaOrario(olunedi, lunedi.orarioMattina,
                        lunedi.orarioPomeriggio);
                }
                if (settimana.Exists(obj => obj.id == 2))
                {
                    var martedi = settimana.Find(obj => obj.id == 2);
                    settaOrario(omartedi, martedi.orarioMattina,
                        martedi.orarioPomeriggio);
                }
                if (settimana.Exists(obj => obj.id == 3))
                {
                    var mercoledi = settimana.Find(obj => obj.id == 3);

                    settaOrario(omercoledi, mercoledi.orarioMattina, mercoledi.orarioPomeriggio);
                }
                if (settimana.Exists(obj => obj.id == 4))
                {
                    var giovedi = settimana.Find(obj => obj.id == 4);

                    settaOrario(ogiovedi, giovedi.orarioMattina, giovedi.orarioPomeriggio);
                }
                if (settimana.Exists(obj => obj.id == 5))
                {
                    var venerdi = settimana.Find(obj => obj.id == 5);

                    settaOrario(ovenerdi, venerdi.orarioMattina, venerdi.orarioPomeriggio);
                }
                if (settimana.Exists(obj => obj.id == 6))
                {
                    var sabato = settimana.Find(obj => obj.id == 6);

                    settaOrario(osabato, sabato.orarioMattina, sabato.orarioPomeriggio);
                }
            }
        }

        /// <summary>
        /// Shows the morning range alone when there is no afternoon range, otherwise both ranges on
        /// separate lines.
        /// </summary>
        public void settaOrario(TextView orario, string orarioMattina, string orarioPomeriggio)
        {
            if (string.IsNullOrEmpty(orarioPomeriggio))
            {
                orario.Text = orarioMattina;
            }
            else
            {
                orario.Text = orarioMattina + "\n" +
            orarioPomeriggio;
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            // Every item counts as handled; only Home leads to navigation.
            return true;
        }

    }
}
