// Stand-in for WebView2.DevTools.Dom, which the NuGet registry here does not serve: the settings
// form imports its namespace and calls nothing in it.
namespace WebView2.DevTools.Dom
{
}
