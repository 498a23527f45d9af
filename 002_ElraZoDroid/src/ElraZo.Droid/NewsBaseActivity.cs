/*
 * Shared list screen for several news-like sections and for the notification list. A subclass sets
 * activity_type before OnCreate. OnCreate then builds both adapters over two list instances owned
 * here, attaches only the one for the current mode, and calls PrendiNews. PrendiNews picks the
 * Service call by type and refills that list in place. Tapping a news row opens
 * NewsActivityDetail. In notification mode, rows do not open but can be deleted, and deleted
 * notifications are kept in shared preferences so that later loads filter them out.
 */
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using ElraZo;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Android.Preferences;
using Android.App;

namespace ElraZo.Droid
{
    [Activity(
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        Exported = false, 
        Theme = "@style/AppTheme", 
        Label = "")
    ]
    public class NewsBaseActivity : AppCompatActivity
    {
        private RecyclerView lista;
        private NewsAdapter adapter;
        /// <summary>
        /// Adapter for notification mode; it is built in every mode but attached to the
        /// RecyclerView only when activity_type is NOTIFICHE_ACTIVITY.
        /// </summary>
        private NewsAdapter adapter2;
        /// <summary>
        /// These two lists are the same instances the adapters hold, so they are refilled with
        /// Clear and AddRange rather than replaced.
        /// </summary>
        private List<News> newsList;
        private List<Notifiche> notifiche;
        /// <summary>
        /// Stays 0 until SetActivityType runs; with 0, PrendiNews falls into the default case and
        /// the list stays empty.
        /// </summary>
        public int activity_type = 0;
        public const int NEWS_ACTIVITY = 1;
        public const int PROMOZIONI_ACTIVITY = 2;
        public const int FAQ_ACTIVITY = 3;
        public const int ISTRUTTORI_ACTIVITY = 4;
        public const int CONVENZIONI_ACTIVITY = 5;
        public const int INFO_CORSI_ACTIVITY = 6;
        public const int INFO_INTERNE_ACTIVITY = 7;
        public const int REGOLAMENTI_ACTIVITY = 8;
        public const int REGALI_ACTIVITY = 9;
        public const int NOTIFICHE_ACTIVITY = 10;

        /// <summary>
        /// Named form of the constants above, with the same numeric values.
        /// </summary>
        public enum ActivityType
        {
            News = NEWS_ACTIVITY,
            Promozioni = PROMOZIONI_ACTIVITY,
            Faq = FAQ_ACTIVITY,
            Istruttori = ISTRUTTORI_ACTIVITY,
            Convenzioni = CONVENZIONI_ACTIVITY,
            Infocorsi = INFO_CORSI_ACTIVITY,
            Info = INFO_INTERNE_ACTIVITY,
            Regolamenti = REGOLAMENTI_ACTIVITY,
            Regali = REGALI_ACTIVITY,
            Notifiche = NOTIFICHE_ACTIVITY
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_news_base);
            lista = FindViewById<RecyclerView>(Resource.Id.lista);
            newsList = new List<News>();
            notifiche = new List<Notifiche>();
            // Both adapters take activity_type as it is at this point, so changing the type after
            // OnCreate does not change their mode.
            adapter = new NewsAdapter(newsList, this, activity_type);
            adapter.ItemClick += NewsClick;
            adapter2 = new NewsAdapter(notifiche, this, activity_type, EliminaClick);
            lista.HasFixedSize = true;
            lista.SetLayoutManager(new LinearLayoutManager(this));
            if (activity_type != NOTIFICHE_ACTIVITY)
                lista.SetAdapter(adapter);
            else
                lista.SetAdapter(adapter2);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // PrendiNews is async void, so OnCreate returns while the data is still loading behind
            // the progress dialog.
            PrendiNews();
        }

        public void SetActivityType(int type)
        {
            activity_type = type;
        }

        private async void PrendiNews()
        {
            // Indeterminate progress dialog, dismissed at the end once the list has been refilled.
            var progress = ProgressDialog.Show(this, "Attendere", "Caricamento dei dati in corso", true);


            List<News> temp = new List<News>();
            List<Notifiche> temp2 = new List<Notifiche>();
            // Only the branch for the current type fills temp or temp2; the other one stays an
            // empty list.
            switch (activity_type)
            {
                case NEWS_ACTIVITY:
                    temp = await Service.PrendiNews();
                    break;
                case PROMOZIONI_ACTIVITY:
                    temp = await Service.PrendiPromozioni();
                    break;
                case ISTRUTTORI_ACTIVITY:
                    temp = await Service.PrendiIstruttori();
                    break;
                case INFO_CORSI_ACTIVITY:
                    temp = await Service.PrendiInfoCorsi();
                    break;
                case CONVENZIONI_ACTIVITY:
                    temp = await Service.PrendiConvenzioni();
                    break;
                case FAQ_ACTIVITY:
                    temp = await Service.PrendiFaq();
                    break;
                case INFO_INTERNE_ACTIVITY:
                    temp = await Service.PrendiInfoInterne();
                    break;
                case REGOLAMENTI_ACTIVITY:
                    temp = await Service.PrendiRegolamenti();
                    break;
                case REGALI_ACTIVITY:
                    temp = await Service.PrendiRegali();
                    break;
                case NOTIFICHE_ACTIVITY:
                    temp2 = await LoadNotifiche();
                    break;
                default:
                    break;
            }
            // A service result of null becomes an empty list, so the refill below always has a
            // list to add.
            if (temp == null)
                temp = new List<News>();
            if (temp2 == null)
                temp2 = new List<Notifiche>();

            // Refilling the shared list and calling NotifyDataSetChanged redraws every row.
            if (activity_type != NOTIFICHE_ACTIVITY)
            {
                newsList.Clear();
                newsList.AddRange(temp);
                adapter.NotifyDataSetChanged();
            }
            else
            {
                notifiche.Clear();
                notifiche.AddRange(temp2);
                adapter2.NotifyDataSetChanged();
            }

            progress.Dismiss();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.actionbar3, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }
            else if (item.ItemId == Resource.Id.reload)
            {
                // Reload repeats the full load, including a new progress dialog.
                PrendiNews();
            }
            return true;
        }

        /// <summary>
        /// i is the tapped position; if it is no longer in the list, the exception is swallowed by
        /// the empty catch. In notification mode taps do nothing.
        /// </summary>
        private void NewsClick(object sender, int i)
        {
            if (activity_type != NOTIFICHE_ACTIVITY)
            {
                try
                {
                    var news = newsList[i];

                    var newsIntent = new Intent(this, typeof(NewsActivityDetail));
                    // The title is sent as plain text, while the content goes unchanged for the
                    // WebView to render.
                    newsIntent.PutExtra(NewsActivityDetail.TITLE, Android.Text.Html.FromHtml(news.title).ToString());
                    newsIntent.PutExtra(NewsActivityDetail.DESCRIPTION, news.content);

                    StartActivity(newsIntent);
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                }
                catch (Exception exc)
                {

                }
            } 
        }

        /// <summary>
        /// Asks for confirmation. On Si, the notification at position i is appended to the stored
        /// deleted list and saved, then removed from the visible list.
        /// </summary>
        private void EliminaClick(object sender, int i)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            alert.SetTitle("Attenzione");
            alert.SetMessage("Vuoi eliminare questa notifica dalla lista ?");
            alert.SetNegativeButton("No", (senderAlert, args) =>
            {
                return;
            });
            alert.SetPositiveButton("Si", (senderAlert, args) =>
            {
                var list = LoadNotificheEliminate();
                list.Add(notifiche[i]);
                SaveNotificheEliminate(list);
                // Removal comes after saving, because notifiche[i] must still be read for the
                // stored list.
                notifiche.RemoveAt(i);
                adapter2.NotifyItemRemoved(i);
                // Refreshes the rows from i onward, since they moved up one place; after removing
                // row 1 of 5, the former rows 2 to 4 sit at positions 1 to 3.
                adapter2.NotifyItemRangeChanged(i, notifiche.Count);
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Fetches the notifications and drops any whose IDNotifica matches one in the stored
        /// deleted list. Any exception, from the call or from the filtering, gives an empty list.
        /// </summary>
        private async Task<List<Notifiche>> LoadNotifiche()
        {
            try
            {
                var temp = await Service.GetNotifiche();

                // removing the deleted ones
                var notifiche = LoadNotificheEliminate();
                for (int j = 0; j < notifiche.Count; j++)
                {
                    for (int i = 0; i < temp.Count; i++)
                    {
                        if (notifiche[j].IDNotifica == temp[i].IDNotifica)
                            temp.RemoveAt(i);
                    }
                }


                return temp;
            }
            catch (Exception exc)
            {
                return new List<Notifiche>();
            }

        }
                
        /// <summary>
        /// Overwrites the stored deleted list under the Notifiche_Eliminate key with the whole list
        /// given; Commit writes synchronously.
        /// </summary>
        void SaveNotificheEliminate(List<Notifiche> notifiche)
        {
            string json = Funzioni.ConvertObjectToString(notifiche);
            ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
            editor.PutString("Notifiche_Eliminate", json);
            editor.Commit();
        }

        /// <summary>
        /// A missing or empty preference gives an empty list, as does a conversion that returns
        /// null.
        /// </summary>
        List<Notifiche> LoadNotificheEliminate()
        {
            var temp = PreferenceManager.GetDefaultSharedPreferences(this); 
            var notifiche = temp.GetString("Notifiche_Eliminate", "");
            if (notifiche == null || notifiche.Length == 0)
                return new List<Notifiche>();

            var temp2 = Funzioni.ConvertStringToObj<List<Notifiche>>(notifiche);
            if (temp2 == null)
                return new List<Notifiche>();
            else
                return temp2;
        }



    }
}
