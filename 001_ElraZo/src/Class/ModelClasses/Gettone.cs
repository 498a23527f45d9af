/*
 * Token record placed in the nested ElraZo.Model namespace, so callers need that namespace, as
 * Funzioni imports it. Unlike most models here, its start and end dates are typed DateTime rather
 * than strings.
 */
using System;

namespace ElraZo
{
    namespace Model
    {
        public class Gettone
        {
            public int IDIscrizioneOmaggio { get; set; }
            public int IDUtente { get; set; }
            public int IDGettone { get; set; }
            public int? IDIscrizione { get; set; }
            public int IDCategoriaGettone { get; set; }
            public DateTime DataInizio { get; set; }
            public DateTime DataFine { get; set; }
            public int GettoniTotale { get; set; }
            public int GettoniUsati { get; set; }
            public string Note { get; set; }
            public string NomeGettone { get; set; }
            public string NomeCategoria { get; set; }
            /// <summary>
            /// Computed on every read, not stored: GettoniTotale 5 minus GettoniUsati 2 gives 3,
            /// and more used than total gives a negative count.
            /// </summary>
            public int GettoniRimanenti
            {
                get
                {
                    return (GettoniTotale - GettoniUsati);
                }
            }
        }
    }
}
