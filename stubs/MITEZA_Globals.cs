// Stand-in for the maker's global library (pglb.MITEZA_GLOBAL_Z03), which no registry serves:
// only the types that fmMain names.
namespace pglb.MITEZA_GLOBAL_Z03
{
    public class MITEZAValue
    {
    }

    public enum TRACEGROUPS
    {
        OCTAVE1,
    }
}
