// Stand-in for the MetroFramework control library.
namespace MetroFramework
{
    public enum MetroThemeStyle { Default, Light }
}
