/*
 * Binds a list of Corso bookings to rows and cancels them. The passate flag, fixed at
 * construction, picks the past-booking row layout and hides the delete button. Otherwise each
 * row's button reflects whether the entry is a waiting-list place or a confirmed booking.
 * eliminaPrenotazione calls the matching cancel service, logs the action, removes the entry from
 * corsi and refreshes the list, then reports the outcome in an alert. Row taps are forwarded by
 * index through ItemClick.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Console = System.Console;

namespace ElraZo.Droid
{
    public class PrenotazioneAttiveAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the adapter position from the holder's click callback; nothing is raised
        /// when no handler is subscribed.
        /// </summary>
        public event EventHandler<int> ItemClick;
        public List<Corso> corsi;
        public Activity contex;
        private bool passate = false;

        void OnItemClick(int position)
        {
            if (ItemClick != null)
                this.ItemClick(this, position);
        }


        public PrenotazioneAttiveAdapter(Activity contex, List<Corso> corsi, bool passate = false)
        {
            this.contex = contex;
            this.corsi = corsi;
            this.passate = passate;
        }

        /// <summary>
        /// Reports zero when corsi is null, empty or starts with a null entry, so [null, x] shows
        /// no rows. Otherwise it reports the full count, including any later null entries;
        /// exceptions are logged and give zero.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                try
                {
                    if (this.corsi != null && this.corsi.Count > 0 && this.corsi[0] != null)
                    {
                        return this.corsi.Count;
                    }
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine("ItemCount Prenotazione Attive Adapter: " + ex);
                }
                return 0;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            PrenotazioneAttiveHolder vh = holder as PrenotazioneAttiveHolder;
            Corso k = this.corsi[position];
             
            vh.nome.Text = k.Description;
            vh.giorno.Text = k.StartDate.ToString("d");
            vh.orario.Text = k.StartDate.ToString("t") + " - " +  k.EndDate.ToString("t");
            // Note doubles as the instructor name; an empty value or the literal WEB hides the
            // instructor line.
            if (String.IsNullOrEmpty(k.Note) || k.Note.Equals("WEB"))
            {
                 vh.istruttore.Visibility = ViewStates.Gone;
            } else
            {
                vh.istruttore.Visibility = ViewStates.Visible;
                vh.istruttore.Text = "Istruttore: " + k.Note;
            }

            bool attesa = false;
            // WaitingList equal to 1 marks a waiting-list entry: orange button, black text, and
            // the queue position only when it is above zero. For example, ListaAttesaPosizione 3
            // shows Posizione n°3, and 0 hides the line.
            if (k.WaitingList == 1)
            {
                vh.elimina.SetBackgroundColor(new Color(ContextCompat.GetColor(this.contex, Resource.Color.Arancio)));
                vh.elimina.Text = "Toglimi dalla lista di attesa";
                // posizione can be null when the row layout lacks that view, so every use of it is
                // guarded.
                if (vh.posizione != null)
                {
                    if (k.ListaAttesaPosizione > 0)
                    {
                        vh.posizione.Text = String.Format("Posizione n°{0}", k.ListaAttesaPosizione);
                        vh.posizione.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        vh.posizione.Text = String.Empty;
                        vh.posizione.Visibility = ViewStates.Gone;
                    }
                }

                vh.elimina.SetTextColor(new Color(ContextCompat.GetColor(this.contex, Android.Resource.Color.Black)));
                attesa = true;
            } else
            {
                // Rows are recycled, so this branch must reset the colour, text and position that
                // a previous waiting-list row may have left.
                vh.elimina.SetBackgroundColor(new Color(ContextCompat.GetColor(this.contex, Resource.Color.Red)));
                vh.elimina.Text = "Elimina prenotazione";
                vh.elimina.SetTextColor(new Color(ContextCompat.GetColor(this.contex, Android.Resource.Color.White)));
                attesa = false;
                if (vh.posizione != null)
                {
                    vh.posizione.Text = String.Empty;
                    vh.posizione.Visibility = ViewStates.Gone;
                }
            }

            // A new listener on each bind captures this position and the waiting flag, so it
            // matches the data currently shown in the row.
            vh.elimina.SetOnClickListener(new Azione(this, position, attesa));

            if (passate)
            {
                vh.elimina.Visibility = ViewStates.Gone;
            }

        }

        /// <summary>
        /// e is an index into corsi that is read again after the await, so the list must not change
        /// order in the meantime. On success, a waiting-list cancel writes a descriptive log entry,
        /// while a booking cancel updates the log and removes the calendar event; the item is then
        /// removed and every row redrawn.
        /// </summary>
        public async Task eliminaPrenotazione(int e, bool attesa)
        {
            Service.Response<string> response = null;
            if (attesa)
            {
                response = await Service.CancellaAttesa(this.corsi[e]);
            } else
            {
                response = await Service.CancellaPrenotazione(this.corsi[e]);
            }
            string title = "";

           
          

            if (response != null && response.Successful)
            {
                title = "Successo";
                if (attesa)
                {
                    String azione = "LISTA ATTESA: Eliminata lista attesa " + this.corsi[e].getDescription() + " del " + this.corsi[e].StartDate.ToString("g") + "-[IdUtente = " + Config.utenteCorrente.IDUtente + "]";
                    Service.CreaLog(Config.utenteCorrente.IDUtente, Config.utenteCorrente.Nome + " " + Config.utenteCorrente.Cognome, azione);
                } else
                {
                    Service.ModificaLog(Config.utenteCorrente.IDUtente, 2);
                    DeleteCalendarEvent(this.corsi[e]);
                }
                this.corsi.Remove(this.corsi[e]);
                NotifyDataSetChanged();
            }
            else
            {
                title = "Errore";
            }

            AlertDialog.Builder alert = new AlertDialog.Builder(this.contex);
            alert.SetTitle(title);

            // The generic success text is used only when the call succeeded without a comment.
            // Otherwise the server comment is shown, and a null response leaves the message null.
            if (response != null && String.IsNullOrEmpty(response.Comment) && response.Successful)
            {
                alert.SetMessage("Operazione effettuata con successo");
            } else
            {
                alert.SetMessage(response?.Comment);
            }
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                return;
            });

            Dialog dialog = alert.Create();
            dialog.Show();


        }
        /// <summary>
        /// Runs only with calendar permission and a BookingID. It deletes the reminders whose
        /// event_id, and the event whose _id, equal BookingLessonID.
        /// </summary>
        private void DeleteCalendarEvent(Corso c)
        {
            if (!Config.CalendarPermission) return;
            if (!c.BookingID.HasValue) return;
            var rows = this.contex.ContentResolver.Delete(Android.Provider.CalendarContract.Reminders.ContentUri, "event_id = ?", new string[] { c.BookingLessonID.ToString() });
            var rows2 = this.contex.ContentResolver.Delete(Android.Provider.CalendarContract.Events.ContentUri, "_id = ?", new string[] { c.BookingLessonID.ToString() });
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            View itemView = null;
            // The layout choice follows passate, matching OnBindViewHolder, which also hides the
            // delete button for past bookings.
            if (passate)
            {
                itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_prenotazione_passata, parent, false);
            } else
            {
                itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_prenotazione_attiva, parent, false);
            }
            
            PrenotazioneAttiveHolder vh = new PrenotazioneAttiveHolder(itemView, OnItemClick);
            return vh;
        }
    }
}
