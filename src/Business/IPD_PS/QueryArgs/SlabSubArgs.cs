/*
 * Declares an empty argument class with internal access, usable only within this assembly.
 */
namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    class SlabSubArgs
    {
    }
}
