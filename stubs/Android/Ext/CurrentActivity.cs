// Stand-in of Plugin.CurrentActivity (Plugin.CurrentActivity NuGet): only the namespace is imported (OrariActivity), nothing is called.
namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
    }
}
