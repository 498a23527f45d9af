// Replacement of the club's servers: Abbonamenti
namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapAbbonamenti(Srv s)
        {
        }
    }
}
