/*
 * Dictionary structure kinds; Invalid is zero, so unset values read Invalid.
 */
namespace TorsaRen.Develop.CommDictionary
{
    public enum eDictStructure
    {
        Invalid,

        Small,

        Abundance,

        Tree
    }
}
