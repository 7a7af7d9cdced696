// Stand-in for the host's plugin API: the host sets the log before it creates the plugin.
namespace Resto.Front.Api
{
    /// <summary>
    /// What the host hands to the plugin.
    /// </summary>
    public static class PluginContext
    {
        public static ILog Log { get; set; }
    }
}
