/*
 * Lets the user switch which family member the app acts as. OnCreate shows the main account
 * (Config.utente) in a header row and the members returned by Service.PrendiMembri in a
 * RecyclerView through MembriAdapter, marking the one that matches Config.utenteCorrente. Picking
 * another member and confirming calls SetDialogFragmentLogin, which first tries credentials
 * already kept in shared preferences through CheckLoadMember and otherwise prompts for a password.
 * LoadMember then requests a new auth token and the user's info. On success it adds the
 * credentials to the JSON list under "ListUserPassword", returns Result.Ok and finishes; on
 * failure it restores the previous Config.AUTHTOKEN.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Android.Preferences;
using ElraZo.Model;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace ElraZo.Droid
{
    [Activity(Label = "Cambia Membro", Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Exported = false)]
    public class ActivityCambiaMembro : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Same list instance the adapter binds, so a position reported by ItemClick indexes it
        /// directly.
        /// </summary>
        List<Utente> Membri;
        MembriAdapter adapter;
        RecyclerView lista;
        /// <summary>
        /// Replaced on every SetDialogFragmentLogin call; LoadMember dismisses whichever instance
        /// is stored here once a switch succeeds.
        /// </summary>
        private DialogFragmentLogin dialogFragmentLogin;
        /// <summary>
        /// Declared async void so the member fetch can be awaited; everything after the
        /// PrendiMembri await runs only when the fetch completes, so until then the list has no
        /// adapter and no item handler.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState){   
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.membri_activity);

            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(this);
            // Copies the stored "Password" preference, or an empty string when absent, onto the
            // main user before the screen is built.
            Config.utente.WebPassword = sharedPreferences.GetString("Password", "");
            
            FindViewById<View>(Resource.Id.membro_icon).Visibility = ViewStates.Invisible;
            FindViewById<TextView>(Resource.Id.text_nome).Text = Config.utente.Nome;
            FindViewById<TextView>(Resource.Id.text_cognome).Text = Config.utente.Cognome;

            // The header row always shows the main account; its check mark is made visible only
            // when that account is the one currently in use.
            if (Config.utente.IDUtente == Config.utenteCorrente.IDUtente)
            {
                FindViewById<ImageView>(Resource.Id.membro_select).Visibility = ViewStates.Visible;
            }


            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Members are requested with the main user's ID, whichever member is currently active.
            Membri = await Service.PrendiMembri(Config.utente.IDUtente.ToString());
            adapter = new MembriAdapter(Membri);
            lista = FindViewById<RecyclerView>(Resource.Id.listaMembri);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            lista.SetAdapter(adapter);

            // e is the adapter position read by MembroHolder when the row was tapped.
            adapter.ItemClick += delegate(object sender, int e)
            {
                Utente membro = Membri[e];

                // Tapping the member already in use does nothing and shows no confirmation.
                if (membro.IDUtente == Config.utenteCorrente.IDUtente)
                {
                    return;
                }

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Sei sicuro di voler cambiare membro della famiglia?");

                // Only the positive button starts a switch; the neutral NO button has an empty
                // handler and just closes the dialog.
                alert.SetPositiveButton("Si", (senderAlert, args) =>
                {
                    SetDialogFragmentLogin(membro.WebLogin);
                });
                alert.SetNeutralButton("NO", (senderAlert, args) =>{ });

                Dialog dialog = alert.Show();
            };

            // Header row tap: same confirmation flow, but switching back to the main account with
            // Config.utente.WebLogin.
            FindViewById<LinearLayout>(Resource.Id.membro_utente_principale).Click += delegate (object sender, EventArgs e) {

                if (Config.utente.IDUtente == Config.utenteCorrente.IDUtente)
                {
                    return;
                }

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Sei sicuro di voler cambiare membro della famiglia?");           

                alert.SetPositiveButton("Si", (senderAlert, args) =>
                {
                    SetDialogFragmentLogin(Config.utente.WebLogin);
                });
                alert.SetNeutralButton("NO", (senderAlert, args) => { });

                Dialog dialog = alert.Show();
            };

        }
        /// <summary>
        /// Starts a switch to username. The dialog object is created before CheckLoadMember so the
        /// field holds an instance even when stored credentials let the login run without it; in
        /// that case the method returns at once and the password prompt never appears.
        /// </summary>
        private void SetDialogFragmentLogin(string username)
        {
            try
            {
                dialogFragmentLogin = new DialogFragmentLogin(this);
                if (CheckLoadMember(username))
                    return;
                dialogFragmentLogin.Show();
                dialogFragmentLogin.username.Text = username;
                dialogFragmentLogin.login.Click += async delegate (object sender, EventArgs e)
                {
                    // An empty password shows a warning and leaves the prompt open without calling
                    // the service.
                    if (String.IsNullOrEmpty(dialogFragmentLogin.password.Text))
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle("Attenzione");
                        alert.SetMessage("Password non inserita");

                        alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                        Dialog dialog = alert.Show();
                    }
                    else
                    {
                        LoadMember(username, dialogFragmentLogin.password.Text);
                    }
                };

                // The recovery link opens RecoveryPSWActivity on top while the prompt stays open.
                dialogFragmentLogin.remember_password.Click += delegate (object sender, EventArgs e)
                {
                    var i = new Intent(this, typeof(RecoveryPSWActivity));
                    StartActivity(i);
                    OverridePendingTransition(Resource.Animation.pull_down_in, Resource.Animation.pull_down_out);
                };

            }catch(Exception e)
            {
                // Any exception while building or wiring the prompt is logged and reported with a
                // generic alert.
                Console.WriteLine("-----> dialogFragmentLogin(SetDialog) : " + e);
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Non è stato possibile effettuare il login con questo utente.");
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Show();
            }
        }
        /// <summary>
        /// Performs the actual switch. The modal progress dialog blocks the screen until one of
        /// three exits dismisses it: success, a failed result, or an exception. Being async void,
        /// callers such as CheckLoadMember get control back before the outcome is known.
        /// </summary>
        private async void LoadMember(string userToLoad, string passwordToLoad)
        {
            ProgressDialog progress = ProgressDialog.Show(this, "Attendere", "operazione in corso", true);
            try
            {
                // Token held before this attempt, kept so the failure branch can write it back
                // into Config.AUTHTOKEN.
                var token = Config.AUTHTOKEN;
                var esito = await Service.PrendiAUTHTOKEN(userToLoad,passwordToLoad);
                // && short-circuits: user info is fetched only when the token request returned
                // SUCCESS, and both must succeed for the switch to count.
                if (esito == ServiceResults.SUCCESS && await Service.PrendiInformazioniUtente(userToLoad, false) == ServiceResults.SUCCESS)
                {
                    SaveUserPassword(userToLoad, passwordToLoad);
                }
                else
                {
                    Config.AUTHTOKEN = token;
                    // Only a Fail from the token request removes this user's saved entry, so the
                    // next attempt prompts for a password; a failure fetching user info leaves the
                    // entry in place.
                    if (esito == ServiceResults.Fail)
                    {
                        var editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                        editor.PutString("ListUserPassword", Newtonsoft.Json.JsonConvert.SerializeObject(LoadListUserPassword().FindAll(x => x.user != userToLoad)));
                        editor.Commit();
                    }
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Attenzione");
                    alert.SetMessage("Non è stato possibile cambiare membro della famiglia");

                    alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                    Dialog warning = alert.Create();
                    warning.Show();
                    progress.Dismiss();
                    return;
                }

                // On success the activity reports Result.Ok to its caller and finishes, then the
                // login prompt is dismissed.
                progress.Dismiss();
                SetResult(Result.Ok);
                Finish();
                dialogFragmentLogin.Dismiss();
                
            }
            catch (Exception e)
            {
                Console.WriteLine("LoadMember: " + e);
                progress.Dismiss();
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Non è stato possibile effettuare il login con questo utente.");

                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog warning = alert.Show();
            }


        }
        /// <summary>
        /// Appends the user and password to the JSON list in preferences unless an entry for that
        /// user already exists; an existing entry is left as is, so a new password for a known user
        /// is not written here.
        /// </summary>
        private void SaveUserPassword(string userToSave, string passwordToSave)
        {
            try
            {
                List<UserPassword> lista = LoadListUserPassword();
                if (lista != null)
                    foreach (UserPassword x in lista)
                        if (userToSave == x.user)
                            return;

                lista.Add(new UserPassword() { user = userToSave, password = passwordToSave });
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(lista);

                var preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                var editor = preferences.Edit();


                editor.PutString("ListUserPassword", json);
                editor.Commit();

            }
            catch (Exception e)
            {
                Console.WriteLine("SaveUserPassword: " + e);
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Non è stato possibile effettuare il login con questo utente.");
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Show();
            }

        }
        /// <summary>
        /// A missing, empty or whitespace-only value yields an empty list, and so does a parse
        /// exception after its alert is shown.
        /// </summary>
        private List<UserPassword> LoadListUserPassword()
        {
            try
            {
                var preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                var load = preferences.GetString("ListUserPassword", null);
                if (String.IsNullOrEmpty(load) || String.IsNullOrWhiteSpace(load))
                    return new List<UserPassword>();
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<UserPassword>>(load);
            }
            catch (Exception e)
            {
                Console.WriteLine("LoadListUserPassword: " + e);
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Non è stato possibile effettuare il login con questo utente.");
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Show();
                return new List<UserPassword>();
            }
        }
        /// <summary>
        /// Returns true once a login has been started from stored credentials, without waiting for
        /// its result. The "Username" and "Password" preferences are checked before the list, so
        /// they win when a user appears in both; false tells the caller to prompt.
        /// </summary>
        private bool CheckLoadMember(String userToCheck)
        {
            try
            {
                var preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                if (userToCheck == preferences.GetString("Username", ""))
                {
                    LoadMember(preferences.GetString("Username", ""), preferences.GetString("Password", ""));
                    return true;
                }
                List<UserPassword> lista = LoadListUserPassword();
                if (lista != null)
                    foreach (UserPassword x in lista)
                        if (userToCheck == x.user)
                        {
                            LoadMember(x.user, x.password);
                            return true;
                        }

                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine("CheckLoadMember: " + e);
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Attenzione");
                alert.SetMessage("Non è stato possibile effettuare il login con questo utente.");
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Show();

                return false;
            }            
        }

        /// <summary>
        /// Leaves with the pull-up animation, the reverse of the pull-down used when this screen
        /// opens RecoveryPSWActivity.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.pull_up_in, Resource.Animation.pull_up_out);

        }
        /// <summary>
        /// The toolbar Up arrow goes through OnBackPressed to get the same animation; every item
        /// returns true, so none reaches the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if(item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            return true;
        }

    }
    /// <summary>
    /// Binds a list of Utente to membri_cardview rows and forwards row taps as ItemClick with the
    /// tapped position.
    /// </summary>
    public class MembriAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        /// <summary>
        /// Passed to every MembroHolder as its click callback; does nothing when no handler is
        /// attached.
        /// </summary>
        void OnItemClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }

        List<Utente> utenti;
        public MembriAdapter(List<Utente> utenti)
        {
            this.utenti = utenti;
        }

        /// <summary>
        /// Counts the same List object the activity indexes into, read at call time.
        /// </summary>
        public override int ItemCount => utenti.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            MembroHolder membroholder = holder as MembroHolder;
            Utente u = utenti[position];

            membroholder.nome.Text = u.Nome;
            membroholder.cognome.Text = u.Cognome;
            membroholder.membro.Text = u.RelazioneFamiglia;

            // Both branches are set on every bind because holders are recycled; otherwise a reused
            // row could keep a previous member's check mark.
            if (u.IDUtente == Config.utenteCorrente.IDUtente)
            {
                membroholder.select.Visibility = ViewStates.Visible;
            }
            else
            {
                membroholder.select.Visibility = ViewStates.Gone;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new MembroHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.membri_cardview, parent, false), OnItemClick);
        }


    }
    /// <summary>
    /// Looks up the row's views once, at creation, so binding does not search the view tree again.
    /// </summary>
    public class MembroHolder : RecyclerView.ViewHolder
    {
        
        public TextView nome { get; set; }
        public TextView cognome { get; set; }
        public TextView membro { get; set; }
        public ImageView select { get; set; }
        public MembroHolder(View itemview, Action<int> listener) : base(itemview)
        {

            nome = itemview.FindViewById<TextView>(Resource.Id.text_nome);
            cognome = itemview.FindViewById<TextView>(Resource.Id.text_cognome);
            membro = itemview.FindViewById<TextView>(Resource.Id.text_membro);
            select = itemview.FindViewById<ImageView>(Resource.Id.membro_select);
            // AdapterPosition is read at tap time, not at creation, so it stays right after the
            // holder is rebound to another row.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
            

        }
    }
}
