/*
 * Lets the user pick a gift type from a spinner and redeem a gift code. OnCreate starts GetOmaggi,
 * which fills omaggi with each gift's tipo_regalo and gives the spinner its adapter; selecting an
 * item stores its name in nome_omaggio. The button, only when the code field has text, asks for
 * confirmation. On OK it sends the code, the stored push token, the chosen gift, the user's full
 * name, web login, the tag "AND" and user id to Service.SetRegali, then shows the returned
 * message.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Exported = false, Label = "Regali", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class RegaliActivity : AppCompatActivity
    {
        List<string> omaggi = new List<string>();
        /// <summary>
        /// Stays empty until the spinner reports a selection, and is sent as it stands.
        /// </summary>
        string nome_omaggio = "";

        AndroidX.AppCompat.Widget.AppCompatSpinner regali;
        EditText codice;
        Button utilizza;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.RegaliLayout);

            this.regali = FindViewById<AndroidX.AppCompat.Widget.AppCompatSpinner>(Resource.Id.regali_chosing);
            this.codice = FindViewById<EditText>(Resource.Id.codiceEdittext);
            this.utilizza = FindViewById<Button>(Resource.Id.utilizzaButton);

            this.utilizza.Click += (a, c) =>
            {
                // An empty code field makes the button do nothing, with no message.
                if (this.codice.Text.Length > 0)
                {
                    AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                    alert.SetTitle("Regali");
                    alert.SetMessage("Sei sicuro di voler utilizzare il codice regalo?");
                    alert.SetNegativeButton("NO", (sender, e) =>
                    {
                    });
                    alert.SetPositiveButton("OK", async (senderAlert, args) =>
                    {
                        // The token comes from default shared preferences; when the key was never
                        // stored, an empty string is sent.
                        ISharedPreferences prefsFCM = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
                        var token = prefsFCM.GetString("GCM_REGISTRATION_TOKEN", "");
                        // Config.utenteCorrente is dereferenced here, so a current user must be
                        // set when this runs.
                        var messaggio = await Service.SetRegali(this.codice.Text, token, nome_omaggio, Config.utenteCorrente.Nome + " " + Config.utenteCorrente.Cognome, Config.utenteCorrente.WebLogin, "AND", Config.utenteCorrente.IDUtente.ToString());

                        AndroidX.AppCompat.App.AlertDialog.Builder alert1 = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
                        alert1.SetTitle("Regali");
                        alert1.SetMessage(messaggio);
                        alert1.SetNegativeButton("OK", (sender, e) => { });
                        alert1.Create().Show();
                    });
                    alert.Create().Show();

                }
            };

            this.GetOmaggi();
        }

        private async void GetOmaggi()
        {
            var omaggiRicevuti = await Service.GetOmaggi();

            // A null or empty result still builds the adapter, leaving the spinner with no items.
            if ((omaggiRicevuti != null) && (omaggiRicevuti.Count > 0))
            {
                foreach (Service.Omaggio omaggio in omaggiRicevuti)
                {
                    this.omaggi.Add(omaggio.tipo_regalo);
                }
            }

            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, this.omaggi.ToArray());
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            this.regali.Adapter = adapter;
            // Subscribed once per GetOmaggi call, after the adapter is set.
            regali.ItemSelected += new System.EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
        }

        void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            // Spinner positions match omaggi indexes because the adapter was built from this list
            // in the same order.
            nome_omaggio = omaggi[e.Position];
        }
    }
}
