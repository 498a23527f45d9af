namespace ElraZo
{
    /// <summary>
    /// serve solo per recuperare gli orari della reception
    /// </summary>
    public class OrariReception
    {
        /// <summary>
        /// One opening-hours string per weekday, Monday to Sunday.
        /// </summary>
        public string Lunedi { get; set; }
        public string Martedi { get; set; }
        public string Mercoledi { get; set; }
        public string Giovedi { get; set; }
        public string Venerdi { get; set; }
        public string Sabato { get; set; }
        public string Domenica { get; set; }
    }
}
