/*
 * Declares a public request-argument class with no members, so instances carry no data.
 */
namespace dorrodor.IPD.Entity.IPD_PS.RequestArgs
{
    public class OrderRequestArgs
    {
    }
}
