// Replacement of the club's servers: Contenuti
namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapContenuti(Srv s)
        {
        }
    }
}
