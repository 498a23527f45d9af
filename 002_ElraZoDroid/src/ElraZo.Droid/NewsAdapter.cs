/*
 * Feeds the news-style RecyclerView in one of two modes fixed at construction: a list of News
 * items, or a list of Notifiche with a delete button on each row. ItemCount, OnCreateViewHolder
 * and OnBindViewHolder decide the mode from activity_type, comparing it only against
 * NOTIFICHE_ACTIVITY. Row taps reach ItemClick through the holder callback. Delete taps reach
 * EliminaClick with the row's current position. The owning activity decides what either event
 * does.
 */
using System;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Preferences;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace ElraZo.Droid
{
    public class NewsAdapter : RecyclerView.Adapter
    {        
        /// <summary>
        /// Same values as the NewsBaseActivity constants; that activity passes its own type
        /// straight into the constructor.
        /// </summary>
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

        public int activity_type = 0;
        private List<News> newsList;
        private List<Notifiche> notifiche;
        private Activity context;

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> EliminaClick;

        /// <summary>
        /// Given to each holder as its tap callback; with no subscriber the tap is dropped.
        /// </summary>
        private void OnItemClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }

        

        /// <summary>
        /// News mode: the notification list stays null, so the type passed must not be
        /// NOTIFICHE_ACTIVITY with this constructor.
        /// </summary>
        public NewsAdapter(List<News> news, Activity context, int type)
        {
            newsList = news;
            activity_type = type;
            this.context = context;            
        }
        /// <summary>
        /// Notification mode: the news list stays null, so the type must be NOTIFICHE_ACTIVITY; the
        /// given delete handler is set as the EliminaClick handler.
        /// </summary>
        public NewsAdapter(List<Notifiche> notifiche, Activity context, int type, EventHandler<int> elimina)
        {
            this.notifiche = notifiche;
            activity_type = type;
            this.context = context;
            this.EliminaClick = elimina;
        }
                        
        public override int ItemCount
        {
            get
            {
                // Counts whichever list belongs to the mode; both are the caller's own list
                // instances, so the count follows whatever the activity puts in them.
                if (activity_type == NOTIFICHE_ACTIVITY)
                    return notifiche.Count;
                else
                    return newsList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var newsHolder = holder as NewsAdapterHolder;
            if (activity_type != NOTIFICHE_ACTIVITY)
            {
                // Invisible rather than Gone keeps the space of the delete button in the row.
                newsHolder.elimina.Visibility = ViewStates.Invisible;
                var news = newsList[position];
                // Html.FromHtml(...).ToString() strips markup and decodes entities, so a title
                // containing &amp; shows as &.
                newsHolder.nome.Text = Html.FromHtml(news.title).ToString();
                // "D" is the long date pattern of the current culture.
                newsHolder.data.Text = news.date.ToString("D");

                // If building the Glide request throws, the app logo is loaded directly instead;
                // the same logo is also the placeholder and error image of the normal request.
                try
                {
                    Glide.With(context).Load(news.GetImageLink()).Apply(RequestOptions.ErrorOf(Resource.Drawable.ELRAZO_LOGO2017570)).Apply(RequestOptions.PlaceholderOf(Resource.Drawable.ELRAZO_LOGO2017570)).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All)).Into(newsHolder.image);
                }
                catch (Exception e)
                {
                    Glide.With(context).Load((Java.Lang.Object)Resource.Drawable.ELRAZO_LOGO2017570).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All)).Into(newsHolder.image);
                }
            }
            else
            {
                newsHolder.elimina.Visibility = ViewStates.Visible;
                // Notification rows hide the image with Gone, so the text takes its space.
                newsHolder.image.Visibility = ViewStates.Gone;

                var notifica = notifiche[position];
                // With an article name the text is the decoded name, a line break, then the
                // message; without one it is just the message.
                newsHolder.nome.Text = !string.IsNullOrEmpty(notifica.NomeArticoloWP) ? Html.FromHtml(notifica.NomeArticoloWP).ToString() + "\n" + notifica.Messaggio : notifica.Messaggio;
                newsHolder.data.Text = notifica.DataNotifica.ToString("D");
            }
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview;
            if (activity_type != NOTIFICHE_ACTIVITY)
                itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_news, parent, false);
            else
                itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_news_notifiche, parent, false);
            var newsHolder = new NewsAdapterHolder(itemview, OnItemClick);
            if (activity_type == NOTIFICHE_ACTIVITY)
                newsHolder.elimina.Click += (a, c) => { EliminaClick(this, newsHolder.AdapterPosition); };
            return newsHolder;
        }
    }
}
