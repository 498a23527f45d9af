/*
 * Holds one lesson or booking record that carries two parallel property sets: nullable
 * English-named ones and non-nullable Italian-named ones. The get methods resolve each pair by
 * preferring the English value when it is set and falling back to the Italian one otherwise, so
 * reading through them gives one value whichever set was filled.
 */
using System;

namespace ElraZo
{
    public class Corso
    {
        public int? BookingID { get; set; }

        public int? BookingLessonID { get; set; }

        public DateTime? Date { get; set; }
        
        /// <summary>
        /// StartDate and EndDate are non-nullable and have no fallback getter, so they read as
        /// DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime? StartDateTime { get; set; }

        public DateTime? EndDateTime { get; set; }

        public int? MaxBookings { get; set; }

        public int? BookNumber { get; set; }

        public int? WaitNumber { get; set; }

        public int? AvailablePlaces { get; set; }

        public int? UserBooked { get; set; }

        public int? UserWaiting { get; set; }

        public string Description { get; set; }

        public string Note { get; set; }

        public string CategoryDescription { get; set; }

        public decimal? Price { get; set; }

        public int? ThresholdPlaces { get; set; }

        public int? MaxUserPlaces { get; set; }

        public int? WaitingList { get; set; }

        public int IDPrenotazione { get; set; }

        public int IDPrenotazioneLezione { get; set; }

        public DateTime Data { get; set; }

        public DateTime DataOraInizio { get; set; }

        public DateTime DataOraFine { get; set; }
        
        public string Descrizione { get; set; }

        public int? NumeroIscritti { get; set; }

        public int ListaAttesaPosizione { get; set; }

        /// <summary>
        /// Returns BookingID when it has a value, else IDPrenotazione. For example, BookingID null
        /// and IDPrenotazione 42 gives 42, while a BookingID of 0 still wins because only HasValue
        /// is tested.
        /// </summary>
        public int getBookingID()
        {
            return (BookingID.HasValue) ? BookingID.Value : IDPrenotazione;
        }

        public int getBookingLessonID()
        {
            return (BookingLessonID.HasValue) ? BookingLessonID.Value : IDPrenotazioneLezione;
        }
        
        public DateTime getDate()
        {
            return (Date.HasValue) ? Date.Value : Data;
        }

        public DateTime getStartDateTime()
        {
            return (StartDateTime.HasValue) ? StartDateTime.Value : DataOraInizio;
        }

        public DateTime getEndDateTime()
        {
            return (EndDateTime.HasValue) ? EndDateTime.Value : DataOraFine;
        }

        /// <summary>
        /// Unlike the other getters, the fallback here triggers on null or empty text, so an empty
        /// Description yields Descrizione, which may itself be null.
        /// </summary>
        public string getDescription()
        {
            return (String.IsNullOrEmpty(Description)) ? Descrizione : Description;
        }

        /// <summary>
        /// A two-level fallback ending at 0: BookNumber null with NumeroIscritti 7 gives 7, and
        /// both null gives 0.
        /// </summary>
        public int getBookNumber()
        {
            return (BookNumber.HasValue) ? BookNumber.Value : (NumeroIscritti.HasValue ? NumeroIscritti.Value : 0);
        }
    }
}
