/*
 * Signs a user in from username and password fields and decides where to go from the login result.
 * The button handler checks the fields, connectivity and notification permission in that order,
 * then awaits Funzioni.login and branches on the result. A connection error or failed login shows
 * an alert. A user whose PWUltimaModifica is null is logged out and offered a password-change
 * screen. Anyone else has their credentials saved and push token registered, and the activity
 * finishes with Result.Ok. A separate link opens password recovery.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System;
using AndroidX.AppCompat.App;
using Square.Picasso;
using Android.Preferences;
using Android.Provider;
using Android.OS;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid
{

    [Activity(Label = "Login", ScreenOrientation = ScreenOrientation.Portrait, 
        Theme = "@style/AppTheme", Exported = false)]
    public class LoginActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private ImageView image;
        private Button accedi;
        private Android.App.ProgressDialog progress;

        private EditText username, password;
        private TextView remember_password;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.login_activity);

            image = FindViewById<ImageView>(Resource.Id.logo);
            accedi = FindViewById<Button>(Resource.Id.accedi);
            username = FindViewById<EditText>(Resource.Id.username);
            password = FindViewById<EditText>(Resource.Id.password);
            remember_password = FindViewById<TextView>(Resource.Id.remember_password);


            // Each guard returns before the progress dialog is shown, so no spinner is left open
            // when validation, connectivity or the notification check fails.
            accedi.Click += async delegate(object sender, EventArgs e)
            {
                if (this.valida())
                {
                    if (!UtilityCSharp.IsOnline(this)) return;
                    // Login is refused while notifications are disabled; the user has to enable
                    // them and tap again.
                    if(!NotificationsUtils.IsNotificationEnabled(this))
                    {
                        AlertDialog.Builder builderNotification = new AlertDialog.Builder(this);
                        builderNotification.SetTitle("Attenzione");
                        builderNotification.SetMessage("Per effettuare il login devi attivare le notifiche push.");
                        builderNotification.SetNegativeButton("OK", (s, a) =>
                        {
                            //NOTHING
                            return;
                        });
                        builderNotification.Show();
                        return;
                    }

                    progress = Android.App.ProgressDialog.Show(this, "Attendere", "Login in corso", true);
                    // Only ConnectionError and LoginFailed are tested by value; every other result
                    // falls through to the checks on Config.utente.
                    Model.ServiceResults results =  await Funzioni.login(username.Text, password.Text);
                    if(results == Model.ServiceResults.ConnectionError)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle("Attenzione");
                        alert.SetMessage("Non è possibile collegarsi al server. Verifica la connessione internet e riprova.");
                        alert.SetPositiveButton("Ok", (senderAlert, args) =>
                        {
                            return;
                        });
                        alert.Show();
                    }
                    else if(results == Model.ServiceResults.LoginFailed)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle("Errore");
                        alert.SetMessage("Nome utente o password errati.");
                        alert.SetPositiveButton("Ok", (senderAlert, args) =>
                        {
                            return;
                        });
                        alert.Show();
                    }
                    else if(Config.utente.PWUltimaModifica == null)
                    {
                        //L'UTENTE NON HA MAI CAMBIATO LA PASSWORD
                        Config.Login = false;
                        // The session is rolled back: the login and receptionist flags are
                        // cleared, and the stored Username, Password and ListUserPassword are
                        // blanked before re-authenticating with the base account.
                        Config.UTENTE_RECEPTIONIST = false;
                        Config.utenteReceptionist = null;

                        ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                        ISharedPreferencesEditor editor = preferences.Edit();
                        editor.PutString("Username", "");
                        editor.PutString("Password", "");
                        editor.PutString("ListUserPassword", "");
                        editor.Commit();

                        //Logga nuovamente l'utente di base a cui non è stato ancora richiesto il cambio password
                        Service.PrendiAUTHTOKEN(Config.USERNAMEBASE, Config.PASSWORDBASE);

                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Strings.Attenzione);
                        alert.SetMessage(Strings.MessageReimpostaPassword);
                        alert.SetNegativeButton(Strings.buttonChiudi, (senderAlert, args) =>
                        {
                            return;
                        });
                        // Reimposta finishes this activity and opens
                        // CheckPWUltimaModificaActivity, passing the typed username and password
                        // as the PWUsername and PWPassword extras. Chiudi leaves the user on this
                        // screen, logged out.
                        alert.SetPositiveButton(Strings.buttonReimposta, (senderAlert, args) =>
                        {
                            Intent NewActivity = new Intent(this, typeof(CheckPWUltimaModificaActivity));
                            NewActivity.PutExtra("PWUsername", username.Text);
                            NewActivity.PutExtra("PWPassword", password.Text);
                            this.Finish();
                            StartActivity(NewActivity);
                            OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                        });
                        alert.Show();
                    }
                    else
                    {
                        // SetResult is called before Finish so that the calling activity receives
                        // Ok.
                        SetResult(Result.Ok);
                        salvaDati();

                        ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                        // The device name comes from the device_name system setting and the OS
                        // from the SDK number string. Both are sent to Service.UpdateUtentePush
                        // with the stored GCM token, which is empty if none is stored.
                        string name = Settings.System.GetString(this.ContentResolver, "device_name");
                        string androidOS = Build.VERSION.Sdk;
                        Service.UpdateUtentePush(preferences.GetString("GCM_REGISTRATION_TOKEN", ""), name, androidOS);
                        this.Finish();
                    }
                    // Reached after every branch of the result chain, including the ones that
                    // finish the activity or show an alert.
                    progress.Dismiss();
                }
            };

            // Opens password recovery without finishing, so back returns to this form.
            remember_password.Click += delegate (object sender, EventArgs e) {

                Intent NewActivity = new Intent(this, typeof(RecoveryPSWActivity));
                StartActivity(NewActivity);
                OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
            };

            Picasso.With(this).Load(Resource.Drawable.nuovologotondo).Fit().CenterInside().Into(image);

            //enable back button
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            
            

        }

        /// <summary>
        /// Writes the typed credentials under Username and Password, the same keys
        /// ListaClientiActivity.ResetReceptionist reads. Commit writes synchronously.
        /// </summary>
        void salvaDati()
        {
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);
            ISharedPreferencesEditor editor = preferences.Edit();
            editor.PutString("Username", username.Text);
            editor.PutString("Password", password.Text);
            editor.Commit();
        }
        /// <summary>
        /// Clears old errors first, then stops at the first empty field, so only one error shows at
        /// a time. With both fields empty, only username is flagged.
        /// </summary>
        public bool valida()
        {
            username.Error = null;
            password.Error = null;

            
            if (string.IsNullOrEmpty(username.Text))
            {
                username.Error = "Inserisci username";
                return false;
            }
            if (string.IsNullOrEmpty(password.Text))
            {
                password.Error = "Inserisci password";
                return false;
            }

            return true;
        }






        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.SlideInBack, Resource.Animation.SlideOutBack);  

        }

        /// <summary>
        /// Returns true for every item; only Home triggers back navigation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            //top toolbar back button enable
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return true;
        }






    }
}
