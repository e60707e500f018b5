/*
 * A form method that takes any number of object arguments and returns an object.
 */
namespace TorsaRen.Extend
{
    public interface IAsynchronousRenewForm
    {
        object   AsynchronousRenew(params object[] args);
    }
}
