// Stand-in for the module interface's own interop assembly, which is not available here: it holds
// only the one type that RTXCAPILib uses from it. No member is named by its users, so values pass
// through as numbers.
namespace RTXCMODULEINTERFACELib {
    
    public enum RTXC_MODULE_SEND_DATA_RESULT {
    }
}
