// Replacement of the club's servers: Account
namespace ElraZo.Server
{
    public static partial class ServerReplacement
    {
        static void MapAccount(Srv s)
        {
        }
    }
}
