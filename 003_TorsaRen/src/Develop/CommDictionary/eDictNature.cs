/*
 * Dictionary nature kinds, with Invalid as zero, the default value.
 */
namespace TorsaRen.Develop.CommDictionary
{
    public enum eDictNature
    {
        Invalid,
        Fixed,
        System,
        User
    }
}
