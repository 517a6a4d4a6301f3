using System.Collections.Generic;
using System.ComponentModel;

namespace LansaNo.TelneTo.Data.Collection
{
    public class PropertyComparer<T> : IComparer<T>
    {
        private PropertyDescriptor property;
        private ListSortDirection direction;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;
        }

        /// <summary>
        /// Comparer&lt;object&gt;.Default needs values that implement IComparable and throws
        /// ArgumentException otherwise; null sorts first when ascending. Descending swaps the
        /// arguments instead of negating the result, so no result can overflow.
        /// </summary>
        public int Compare(T x, T y)
        {
            object xValue = property.GetValue(x);
            object yValue = property.GetValue(y);
            if (direction == ListSortDirection.Ascending)
            {
                return Comparer<object>.Default.Compare(xValue, yValue);
            }
            else
            {
                return Comparer<object>.Default.Compare(yValue, xValue);
            }
        }
    }
}
