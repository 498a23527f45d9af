// Replacement of the club's servers: Borsellini
namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapBorsellini(Srv s)
        {
        }
    }
}
