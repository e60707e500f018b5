/*
 * Contract for reading, adding, updating and deleting attribute depictions; adding returns a list,
 * while updating returns a single depiction.
 */
using System.Collections.Generic;

namespace TorsaRen.Develop.CommAttribute
{
    public interface ICommAttributeBizFacade
    {
        IList<AttributeDepict> GetAllBabyAttribute();

        void DeleteAttribute(AttributeDepict attributeDepict);

        IList<AttributeDepict> AddAttributeDepict(AttributeDepict attributeDepict);

        AttributeDepict UpdateAttributeDepict(AttributeDepict attributeDepict);
    }
}
