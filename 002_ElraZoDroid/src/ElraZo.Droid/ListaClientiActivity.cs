/*
 * Lets a user search for clients and switch the active identity to one of them. A submitted query
 * refills the iscritti list from Service.SearchUtenti, and the adapter is notified with
 * NotifyDataSetChanged. Tapping a client asks for confirmation, then opens a login dialog
 * prefilled with the client's web login. A correct password lets Funzioni.SwitchReceptionist
 * change the current user, and the header label is then refreshed from Config. Any options-menu
 * item other than Home empties the list and switches back to the credentials stored in shared
 * preferences.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using System;
using System.Collections.Generic;
using Intent = Android.Content.Intent;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using LinearLayoutManager = AndroidX.RecyclerView.Widget.LinearLayoutManager;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using AndroidX.Fragment.App;
using Android.Preferences;
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    [Activity(Label = "Clienti", ScreenOrientation = ScreenOrientation.Portrait, 
        Theme = "@style/AppTheme", Exported = false)]
    public class ListaClientiActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private RecyclerView lista;
        private ClientiAdapter adapter;
        private List<Utente> iscritti;
        private SearchView searchView;
        private TextView utenteLabel;
        /// <summary>
        /// One field is reused by search, switch and reset, so each flow overwrites it with its own
        /// dialog before dismissing it.
        /// </summary>
        private Android.App.ProgressDialog progress;

        private DialogFragmentLogin dialogFragmentLogin;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.lista_clienti_activity);

            lista = FindViewById<RecyclerView>(Resource.Id.lista);
            searchView = FindViewById<SearchView>(Resource.Id.search);
            utenteLabel = FindViewById<TextView>(Resource.Id.utenteLabel);
            // Set early so the header reflects Config before any search; it is refreshed again
            // after every switch or reset.
            SetUtenteLabel();

            //Search View
            searchView.QueryHint = "Cerca i Clienti";
            searchView.SetIconifiedByDefault(false);

            //Intestazione
            utenteLabel.TextAlignment = TextAlignment.Center;
            utenteLabel.SetTypeface(null, TypefaceStyle.Bold);
            utenteLabel.SetBackgroundColor(Color.LightGray);

            // The list is handed to the adapter and later refilled in place with Clear and
            // AddRange, each time followed by NotifyDataSetChanged.
            iscritti = new List<Utente>();

             adapter = new ClientiAdapter(iscritti);
            adapter.ItemClick += Adapter_ItemClick;

            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(adapter);

            //enable back button
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Search runs only on submit, not on each keystroke, and the query text goes to the
            // server unchanged.
            searchView.QueryTextSubmit += (object sender, SearchView.QueryTextSubmitEventArgs e) =>
            {
                prendiIscritti(e.Query);
            };
        }

        /// <summary>
        /// Builds the password dialog for a chosen client. Show is called before its username,
        /// login and password members are used. Any exception during this setup is only written to
        /// the console.
        /// </summary>
        void SetDialogFragmentLogin(string username, string nome, string cognome)
        {
            try
            {
                dialogFragmentLogin = new DialogFragmentLogin(this);
                dialogFragmentLogin.Show();
                dialogFragmentLogin.username.Text = username;

                dialogFragmentLogin.login.Click += async (object e, EventArgs a) =>
                {
                    // An empty password never reaches the server; the alert only informs, and the
                    // login dialog stays open.
                    if (string.IsNullOrEmpty(dialogFragmentLogin.password.Text))
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle("Attenzione");
                        alert.SetMessage("Password non inserita");
                        alert.SetPositiveButton("Ok", (senderAlert, args) =>
                        {
                            return;
                        });
                        alert.Show();
                    }
                    else
                    {
                        progress = Android.App.ProgressDialog.Show(this, "Attendere", "Cambio utente...", true);

                        // The third argument is false here and true in ResetReceptionist. The
                        // dialog closes only when the switch returns true, so after a failed
                        // attempt it stays open for another password.
                        if (await Funzioni.SwitchReceptionist(username, dialogFragmentLogin.password.Text, false))
                        {
                            adapter.NotifyDataSetChanged();
                            SetUtenteLabel();

                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            builder.SetTitle("Area Clienti");
                            builder.SetMessage("Perfetto adesso sei " + nome + " " + cognome);
                            builder.SetPositiveButton("OK", (IDialogInterfaceOnClickListener)null);
                            Android.App.Dialog dialog = builder.Create();
                            dialog.Show();
                            dialogFragmentLogin.Dismiss();
                        }
                        else
                        {
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            builder.SetTitle("Area Clienti");
                            builder.SetMessage("Impossibile effettuare l'accesso con questo utente");
                            builder.SetPositiveButton("OK", (IDialogInterfaceOnClickListener)null);
                            Android.App.Dialog dialog = builder.Create();
                            dialog.Show();
                        }

                        // Dismissed after either outcome, so the spinner closes whether or not the
                        // switch succeeded.
                        progress.Dismiss();

                    }
                };

                dialogFragmentLogin.remember_password.Visibility = ViewStates.Gone;

            } catch(System.Exception ex)
            {
                Console.WriteLine("-----> dialogFragmentLogin(SetDialog) : " + ex);
            }
           
        }

        /// <summary>
        /// Shows the header only when Config.UTENTE_RECEPTIONIST is set, naming
        /// Config.utenteCorrente. Otherwise the label is set to Gone, so it takes no space in the
        /// layout.
        /// </summary>
        private void SetUtenteLabel()
        {
            if(Config.UTENTE_RECEPTIONIST)
            {
                utenteLabel.Visibility = ViewStates.Visible;
                utenteLabel.Text =  "Utente: " + Config.utenteCorrente.Nome + " " + Config.utenteCorrente.Cognome;
            } else
            {
                utenteLabel.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Declared async void because it is called from the submit event. A null result leaves the
        /// previous list untouched, while a non-null empty list clears it. For example, after 3
        /// hits, a search returning an empty list shows nothing, but one returning null still shows
        /// the 3.
        /// </summary>
        private async void prendiIscritti(string text)
           
        {
            progress = Android.App.ProgressDialog.Show(this, "Attendere", "Ricerca in corso", true);
           List<Utente> list = await Service.SearchUtenti(text);
            if (list != null)
            {
                iscritti.Clear();
                iscritti.AddRange(list);
                adapter.NotifyDataSetChanged();
            }
            
            progress.Dismiss();
        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.SlideInBack, Resource.Animation.SlideOutBack);

        }

        /// <summary>
        /// Home goes back. Every other item clears the shown clients and starts ResetReceptionist
        /// without waiting for it. Returning true marks any item as handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            //top toolbar back button enable
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            else
            {
                iscritti.Clear();
                adapter.NotifyDataSetChanged();
                ResetReceptionist();
            }



            return true;
        }

        /// <summary>
        /// Switches using the Username and Password stored in default shared preferences, with
        /// empty strings when a key is absent. The switch result is ignored, and the label is
        /// refreshed either way.
        /// </summary>
        public async void ResetReceptionist()
        {
            progress = Android.App.ProgressDialog.Show(this, "Attendere", "Cambio utente...", true);

            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);

            await Funzioni.SwitchReceptionist(preferences.GetString("Username", ""), preferences.GetString("Password", ""), true);
            SetUtenteLabel();

            progress.Dismiss();

           }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.area_clienti_menu, menu);
            return true;
        }

        /// <summary>
        /// Confirms before switching. Only SI opens the login dialog, with the client's WebLogin,
        /// Nome and Cognome; NO just closes the alert.
        /// </summary>
        private void Adapter_ItemClick(object sender, Utente e)

        {

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Area Clienti");
            builder.SetMessage("Sei sicuro di voler accedere con questo cliente?");
            builder.SetPositiveButton("SI", async (senderAlert, args) =>
            {
                try
                {

                    SetDialogFragmentLogin(e.WebLogin, e.Nome, e.Cognome);
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine("-----> dialogFragmentLogin(Adapter_ItemClick) : " + ex);
                }
            });
            builder.SetNeutralButton("NO", (senderAlert, args) =>
            {
                return;
            });
            Android.App.Dialog dialog = builder.Create();
            dialog.Show();

        }
    }
}
