// Stand-in for the licence and registration component (COM library CoESDBWrapperLib, coclass interface cESDBWrapperReg).
namespace CoESDBWrapperLib
{
    public interface cESDBWrapperReg : IcESDBWrapperReg
    {
    }
}
