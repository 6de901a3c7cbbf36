// Stand-in for the licence and registration component (COM library CoESDBWrapperLib, class cESDBWrapperRegClass).
// Every call is refused: false, with errNumber and errDescription saying so; nothing is written, granted or registered.
namespace CoESDBWrapperLib
{
    public class cESDBWrapperRegClass : cESDBWrapperReg
    {
        public int errNumber { get; private set; }
        public string errDescription { get; private set; } = "";

        public bool B2F8176(string server, int port, string db, string token, int dbmsType, int driverType, int option, int flag, string text, string version) { return Refuse(); }

        public bool D7BD26C4C(string server, int port, string db, string user, string token, int dbmsType, int driverType, int option, int flag, string culture, string sessionId, string version, int iconHandle, int bannerHandle) { return Refuse(); }

        public void CC231(string name, bool unlimited, int count, string detail1, string detail2, string detail3, string detail4, string detail5, string detail6, string detail7, bool option, string modules, string systemCode, int level) { Refuse(); }

        public bool F34FD409(string path) { return Refuse(); }

        public bool BD26C4(string path) { return Refuse(); }

        private bool Refuse()
        {
            errNumber = -1;
            errDescription = "The licence component is a stand-in: no licence or registration is available.";
            return false;
        }
    }
}
