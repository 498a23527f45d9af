// Replacement of the club's servers: Portale
namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapPortale(Srv s)
        {
        }
    }
}
