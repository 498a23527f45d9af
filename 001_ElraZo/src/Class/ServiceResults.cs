/*
 * Every member aliases Success, Fail or Error, so KO equals ConnectionError and a switch cannot
 * tell them apart.
 */
namespace ElraZo
{
    namespace Model
    {
        public enum ServiceResults
        {
            Success,
            Fail,
            Error,
            ConnectionError = Error,
            No_Connection = Error,
            NULLA = Error,
            KO = Error,
            SERVER_DOWN = Error,
            LoginFailed = Fail,
            OK = Success,
            SUCCESS = Success
        }
    }
}
