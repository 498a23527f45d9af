/*
 * Renders booking rows for a list of Corso items and handles cancelling a booking or leaving a
 * waiting list. PrenotazioneAdapter fills each PrenotazioneHolder with name, date, time range and
 * instructor, colours a status view by a fixed priority of the course's booking fields, and
 * forwards taps as an ItemClick event with the row position. Azione is a click listener bound to
 * one position of a PrenotazioneAttiveAdapter. It runs a chain of checks (time left before start,
 * a Service visibility check, the medical certificate date) and only then shows a confirmation
 * dialog whose positive button calls the adapter's eliminaPrenotazione.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using System;
using System.Collections.Generic;
using Android.App;
using AndroidX.Core.Content;
using AndroidX.AppCompat.App;

namespace ElraZo.Droid
{
    public class PrenotazioneAdapter : RecyclerView.Adapter
    {
        public event System.EventHandler<int> ItemClick;
        private List<Corso> corsi;
        /// <summary>
        /// Used to resolve colour resources through ContextCompat when binding the status view.
        /// </summary>
        private Activity contex;

        private void OnItemClick(int position)
        {
            if (this.ItemClick != null)
                ItemClick(this, position);
        }

        public PrenotazioneAdapter(Activity contex, List<Corso> corsi)
        {
            this.contex = contex;
            this.corsi = corsi;
        }

        public override int ItemCount
        {

            get { return corsi.Count; }

        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            PrenotazioneHolder temp = holder as PrenotazioneHolder;

            Corso c = corsi[position];

            temp.nome.Text         = c.Description;
            temp.giorno.Text       = c.getDate().ToString("D");
            temp.orario.Text       = c.getStartDateTime().ToString("t") + " - " + c.getEndDateTime().ToString("t");


            if (string.IsNullOrEmpty(c.Note))
            {
                temp.istruttore.Visibility = ViewStates.Gone;
            }
            else
            {
                temp.istruttore.Visibility = ViewStates.Visible;
                temp.istruttore.Text = "Istruttore: " + c.Note;
            }




            // The first matching rule wins: no bookable places, then the user's own booking, then
            // the user's waiting-list entry, then free places, then full. Example: UserBooked 1
            // with AvailablePlaces 0 shows colorPrenotato, because the booked check comes first.
            if (c.MaxBookings <= 0)
            {
                temp.stato.SetBackgroundResource(Resource.Drawable.selector_task_disabled);
            }
            else if (c.UserBooked == 1)
            {
                temp.stato.SetBackgroundColor(new Color(ContextCompat.GetColor(contex, Resource.Color.colorPrenotato)));

            }
            else if (c.UserWaiting == 1)
            {
                temp.stato.SetBackgroundColor(new Color(ContextCompat.GetColor(contex, Resource.Color.colorPrenotazioneInAttesa)));


            }
            else if (c.AvailablePlaces > 0)
            {
                temp.stato.SetBackgroundColor(new Color(ContextCompat.GetColor(contex, Resource.Color.colorPrenotazione)));

            }
            else if (c.AvailablePlaces.GetValueOrDefault() <= 0)
            {
                temp.stato.SetBackgroundColor(new Color(ContextCompat.GetColor(contex, Resource.Color.colorNoPrenotazione)));
            }



        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.listview_prenotazioni, parent, false);
            PrenotazioneHolder h = new PrenotazioneHolder(itemView, OnItemClick);
            return h;

        }

    }

    public class PrenotazioneHolder : RecyclerView.ViewHolder
    {
        public TextView nome { get; set; }
        public TextView giorno { get; set; }
        public TextView orario { get; set; }
        public TextView istruttore { get; set; }
        public View stato { get; set; }

        public PrenotazioneHolder(View itemview, Action<int> listener) : base(itemview)
        {

            nome = itemview.FindViewById<TextView>(Resource.Id.txtnome);
            giorno = itemview.FindViewById<TextView>(Resource.Id.txtdata);
            orario = itemview.FindViewById<TextView>(Resource.Id.txtorario);
            stato = itemview.FindViewById(Resource.Id.texsstato);
            istruttore = itemview.FindViewById<TextView>(Resource.Id.txtistruttore);

            // AdapterPosition is read when the click happens, so the reported index follows
            // whichever item the recycled row currently shows.
            itemview.Click += (s, e) => listener(base.AdapterPosition);
        }

    }

    /// <summary>
    /// Click listener that walks the checks needed before removing the booking at position p of a
    /// PrenotazioneAttiveAdapter; attesa says whether that entry is a waiting-list place rather
    /// than a booking.
    /// </summary>
    public class Azione : Java.Lang.Object, Android.Views.View.IOnClickListener
    {
        private PrenotazioneAttiveAdapter adapter;
        /// <summary>
        /// Fixed at construction, so it indexes adapter.corsi as laid out when this listener was
        /// created.
        /// </summary>
        private int p;
        private bool attesa;

        public Azione(PrenotazioneAttiveAdapter adapter, int p,bool attesa)
        {
            this.p = p;
            this.adapter = adapter;
            this.attesa = attesa;
        }

        public async void OnClick(View v)
        {
            // Two hours or less before the start, including courses already started (negative
            // hours), deletion is refused. Example: start 10:00, now 08:30 gives 1.5, so the
            // refusal dialog appears.
            if (adapter.corsi[p].StartDate.Subtract(DateTime.Now).TotalHours <= 2)
            {
                var dialog = new AndroidX.AppCompat.App.AlertDialog.Builder(adapter.contex);
                dialog.SetTitle("Attenzione");
                dialog.SetMessage("La prenotazione non può essere cancellata perché sei fuori tempo massimo per procedere all’eliminazione");
                dialog.SetPositiveButton("OK", (senderAlert, args) =>
                {

                });
                dialog.Create().Show();

            }
            else if (!await Service.IsPrenotazioneVisibileTotem(adapter.corsi[p].BookingID.GetValueOrDefault(), adapter.corsi[p].BookingLessonID.GetValueOrDefault(), adapter.corsi[p].StartDate, adapter.corsi[p].EndDate))
            {
                // Reached only with more than two hours left; a false answer from
                // IsPrenotazioneVisibileTotem, asked with the booking and lesson ids (null as 0)
                // and the course times, refers the user to the office instead.
                var dialog = new AndroidX.AppCompat.App.AlertDialog.Builder(adapter.contex);
                dialog.SetTitle("Attenzione");
                dialog.SetMessage("Per eliminare questa prenotazione è necessario rivolgersi alla segreteria");
                dialog.SetPositiveButton("OK", (senderAlert, args) =>
                {

                });
                dialog.Create().Show();

            }

            else
            {



                // An expired certificate does not block deletion: the warning's only button
                // continues to the confirmation, and return ends this method so the confirmation
                // comes only from that callback.
                if (Config.utenteCorrente.GetDataScadenzaCertificato() < DateTime.Now)
                {
                    var alert1 = new AndroidX.AppCompat.App.AlertDialog.Builder(adapter.contex);
                    alert1.SetTitle("Attenzione");
                    alert1.SetMessage("Ti ricordo che il tuo certificato medico è scaduto e per effettuare le lezioni è necessario che venga consegnato alla segreteria un certificato medico valido");
                    alert1.SetNegativeButton("OK", (a, c) =>
                    {
                        EliminazioneAlert();
                    });
                    alert1.Create().Show();
                    return;


                }
                else
                    EliminazioneAlert();
            }

        }

        private void EliminazioneAlert()
        {
            string testo, positivo;
            // attesa picks between the waiting-list wording and the booking wording for the
            // question and the positive button.
            if (attesa)
            {
                testo = "Vuoi davvero uscire dalla lista di attesa?";
                positivo = "Esci";
            }
            else
            {
                testo = "Vuoi davvero eliminare questa prenotazione?";
                positivo = "Elimina";
            }
            var alert = new AndroidX.AppCompat.App.AlertDialog.Builder(adapter.contex);
            alert.SetTitle("Conferma Eliminazione");
            alert.SetMessage(testo);
            // Only the positive button acts, awaiting the adapter's removal for the stored
            // position and waiting flag; "No" just closes the dialog.
            alert.SetPositiveButton(positivo, async (senderAlert, args) =>
            {
                await adapter.eliminaPrenotazione(p, attesa);


            });
            alert.SetNegativeButton("No", (senderAlert, args) =>
            {

            });
            alert.Create().Show();
        }
    }
}
