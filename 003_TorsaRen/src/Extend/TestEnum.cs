/*
 * Test enum with Invalid first at zero, then three test values.
 */
namespace TorsaRen.Extend
{
    public enum TestEnum
    {
        Invalid, 
        test1, 
        test2,
        test3
    }
}
