/*
 * Records pairs that link a related Revit element to an inserted element, added either from two
 * elements or as a prebuilt item, and removes a pair by matching the inserted element's UniqueId.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace GarveNix.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        /// <summary>
        /// May be null even after construction; AddItem recreates the list in that case, while
        /// Delete then does nothing.
        /// </summary>
        public List<InsertedElementDataItem>? Items;

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }

        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            InsertedElementDataItem item = new InsertedElementDataItem();
            item.RelatedElement = RelatedElement;
            item.InsertedElement = InsertedElement;
            AddItem(item);
            return item;
        }

        public void AddItem(InsertedElementDataItem item)
        {
            if (this.Items == null)
            {
                this.Items = new List<InsertedElementDataItem>();
            }
            this.Items.Add(item);
        }

        public void Delete(Element Inserted)
        {
            if (this.Items != null)
            {
                foreach (InsertedElementDataItem element in this.Items)
                {
                    // Only the first pair whose inserted element matches is removed, and returning
                    // right after Remove stops the foreach from continuing over the changed list.
                    if (element.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        this.Items.Remove(element);
                        return;
                    }
                }
            }
        }
    }
}
