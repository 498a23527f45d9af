namespace ElraZo
{
    namespace Model
    {
        public enum ServiceResults
        {
            Success,
            Fail,
            Error
        }
    }
}
