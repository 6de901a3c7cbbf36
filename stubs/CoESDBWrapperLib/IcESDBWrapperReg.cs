// Stand-in for the licence and registration component (COM library CoESDBWrapperLib, interface IcESDBWrapperReg).
// The real component can't be had here; this one refuses every call: it grants no licence, feature level or registration and makes no key.
namespace CoESDBWrapperLib
{
    public interface IcESDBWrapperReg
    {
        int errNumber { get; }
        string errDescription { get; }
        /// <summary>Checks the server's registration (main window at login).</summary>
        bool B2F8176(string server, int port, string db, string token, int dbmsType, int driverType, int option, int flag, string text, string version);
        /// <summary>Shows the server's registration in the about window.</summary>
        bool D7BD26C4C(string server, int port, string db, string user, string token, int dbmsType, int driverType, int option, int flag, string culture, string sessionId, string version, int iconHandle, int bannerHandle);
        /// <summary>Takes the values of a licence file to export.</summary>
        void CC231(string name, bool unlimited, int count, string detail1, string detail2, string detail3, string detail4, string detail5, string detail6, string detail7, bool option, string modules, string systemCode, int level);
        /// <summary>Writes the licence file.</summary>
        bool F34FD409(string path);
        /// <summary>Imports a licence file.</summary>
        bool BD26C4(string path);
    }
}
