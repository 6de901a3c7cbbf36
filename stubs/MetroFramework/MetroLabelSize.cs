// Stand-in for the MetroFramework control library.
namespace MetroFramework
{
    public enum MetroLabelSize { Small, Medium, Tall }
}
