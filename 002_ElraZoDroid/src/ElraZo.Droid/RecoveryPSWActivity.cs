/*
 * Takes a username, an email or a phone number and asks Service.PasswordRecovery to reset the
 * password. The button handler first runs valida and the online check. It then shows a progress
 * dialog while awaiting the call, and finally one of three alerts: a server error when the
 * response is null, success, whose OK closes the screen, or failure. For success and failure, the
 * server's Comment is preferred over the built-in message. Values are trimmed by valore and
 * URL-escaped before sending.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid
{
    [Activity(Label = "Recupero Password", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, Exported = false)]
    public class RecoveryPSWActivity : AppCompatActivity
    {
        private TextView label_recovery_psw;
        private EditText user_psw, email_psw, phone_psw;
        private Button recovery_psw;
        private ProgressDialog progress;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_recovery_psw);

            label_recovery_psw = FindViewById<TextView>(Resource.Id.label_recovery_psw);
            user_psw = FindViewById<EditText>(Resource.Id.input_user_psw);
            email_psw = FindViewById<EditText>(Resource.Id.input_email_psw);
            phone_psw = FindViewById<EditText>(Resource.Id.input_phone_psw);
            recovery_psw = FindViewById<Button>(Resource.Id.recovery_psw);

            label_recovery_psw.Text = Strings.ReimpostaPassword;

            recovery_psw.Click += async delegate (object sender, EventArgs e)
            {
                if (!valida()) return;
                // When IsOnline is false, the handler stops here, before any progress dialog is
                // shown.
                if (!UtilityCSharp.IsOnline(this)) return;

                progress = ProgressDialog.Show(this, Strings.Attendere, Strings.MessageRecuperoPasswordInCorso, true);
                // Each value is trimmed, then escaped, and empty fields go as empty strings; for
                // example "a b " is sent as "a%20b".
                Service.Response<string> risposta = await Service.PasswordRecovery(
                    Uri.EscapeDataString(valore(user_psw)),
                    Uri.EscapeDataString(valore(email_psw)),
                    Uri.EscapeDataString(valore(phone_psw)));
                progress.Dismiss();

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                if (risposta == null)
                {
                    alert.SetTitle(Strings.Errore);
                    alert.SetMessage(Strings.MessageErrorServer);
                    alert.SetPositiveButton(Strings.buttonOk, (s, a) => { });
                }
                else if (risposta.Successful)
                {
                    alert.SetTitle(Strings.Perfetto);
                    alert.SetMessage(string.IsNullOrEmpty(risposta.Comment) ? Strings.MessageReimpostaPasswordCorretta : risposta.Comment);
                    // Only on success does OK go back, closing the screen with its back animation;
                    // the error alerts leave the form open for another try.
                    alert.SetPositiveButton(Strings.buttonOk, (s, a) => { OnBackPressed(); });
                }
                else
                {
                    alert.SetTitle(Strings.Errore);
                    alert.SetMessage(string.IsNullOrEmpty(risposta.Comment) ? Strings.MessageReimpostaPasswordErrata : risposta.Comment);
                    alert.SetPositiveButton(Strings.buttonOk, (s, a) => { });
                }
                alert.Show();
            };

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        /// <summary>
        /// A null Text counts as empty, and trimming makes a field holding only spaces count as
        /// empty too.
        /// </summary>
        private static string valore(EditText campo)
        {
            return (campo.Text ?? "").Trim();
        }

        // almeno un campo compilato; l'email, se presente, deve essere valida
        public bool valida()
        {
            // Earlier error marks are cleared first, so only the problems of this attempt remain
            // shown.
            user_psw.Error = null;
            email_psw.Error = null;
            phone_psw.Error = null;

            // Fails only when all three fields are empty; in that case each field gets its own
            // error and an alert explains why.
            if (valore(user_psw) == "" && valore(email_psw) == "" && valore(phone_psw) == "")
            {
                user_psw.Error = Strings.MessageErrorInserisciUsername;
                email_psw.Error = Strings.MessageErrorInserisciEmail;
                phone_psw.Error = Strings.MessageErrorInserisciCellulare;

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Strings.Attenzione);
                alert.SetMessage(Strings.MessageErrorVuoto);
                alert.SetPositiveButton(Strings.buttonOk, (s, a) => { });
                alert.Show();
                return false;
            }
            // The email is checked only when filled: a username with an empty email passes, while
            // any non-empty email that EmailIsValid rejects fails even if other fields are filled.
            if (valore(email_psw) != "" && !Funzioni.EmailIsValid(valore(email_psw)))
            {
                email_psw.Error = Strings.MessageErrorEmailNonValida;
                return false;
            }

            return true;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.SlideInBack, Resource.Animation.SlideOutBack);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return true;
        }
    }
}
