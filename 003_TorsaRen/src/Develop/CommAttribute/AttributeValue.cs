/*
 * An ORM entity, mapped to TAttributeValue, that records one stored value. It links an entity id,
 * an attribute id and an item id, and adds free text in Append. With no constructor, every id
 * starts at 0 and Append starts null.
 */
using System;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Develop.CommAttribute
{
	[Serializable]
	[OrmEntity(TableName = "TAttributeValue", Title = "值")]
	public class AttributeValue
	{
        private long id;
        private long entityId;
        private long attributeId;
        private long itemId;
        private string append;

        /// <summary>
        /// A shallow copy, but all fields are longs or a string, so the copy shares nothing that
        /// can change.
        /// </summary>
        public AttributeValue GetClone()
        {
            return this.MemberwiseClone() as AttributeValue;
        }

        [OrmPK(FieldName="Id")]
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        [OrmValue(FieldName = "FEntityId")]
        public long EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }

        [OrmValue(FieldName = "FAttributeId")]
        public long AttributeId
        {
            get { return attributeId; }
            set { attributeId = value; }
        }

        [OrmValue(FieldName = "FItemId")]
        public long ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }

        /// <summary>
        /// Append holds text stored in FAppend and stays null until it is set.
        /// </summary>
        [OrmValue(FieldName = "FAppend")]
        public string Append
        {
            get { return append; }
            set { append = value; }
        }

		
	}
}
