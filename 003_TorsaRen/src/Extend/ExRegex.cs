/*
 * Holds a regex pattern matching digits only, and it also matches the empty string.
 */
namespace TorsaRen.Extend
{
    public static class ExRegex
    {
        public const string  cOnlyNumber = "^[0-9]*$";
    }
}
