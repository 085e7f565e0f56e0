// Stand-in for Microsoft.SqlServer.Management.Smo.Wmi: src/Jukebox.cs imports the namespace and uses nothing
// from it, so it only needs to exist.
namespace Microsoft.SqlServer.Management.Smo.Wmi
{
    internal static class SmoWmiPlaceholder { }
}
