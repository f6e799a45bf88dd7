/*
 * Holds named static uint values. The fields are neither const nor readonly, so code may reassign
 * them.
 */
namespace Braveren.NGStudio.ElromexTools
{
    static class RD
    {
        static public uint User = 804;
        static public uint CriticalError = 0;
        static public uint Error = 1;
        static public uint Warning = 2;
        static public uint Info = 3;
        static public uint Perf = 4;
    }
}
