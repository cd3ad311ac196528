/*
 * Supports reordering fields in a list view: a holder pairs a cloned ListViewItem with its current
 * and default positions and a checked flag, a comparer sorts holders ascending by default
 * position, and a helper maps three group names to localized labels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GarveNix.Revit.Extentions.Common.Controls;

namespace GarveNix.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        public int defaultIndex;
        public bool check;
        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }

    public class ListViewFieldsTranslation
    {
        /// <summary>
        /// Only non-English UI languages translate, and only the three group names below; anything
        /// else, including null, comes back unchanged.
        /// </summary>
        public static string TranslateGroupField(string value)
        {
            if (Ac.Mui.Localization.Language == "en")
            {
                return value;
            }
            if (value == "Identity Data")
            {
                return Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
            }
            if (value == "Other")
            {
                return Ac.Mui.Localization.GetString("labelOther", "Other.");
            }
            if (value == "Graphics")
            {
                return Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");
            }

            return value;
        }
    }

    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // Equal defaultIndex values compare as 0; List.Sort is unstable, so such items may
            // swap.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
