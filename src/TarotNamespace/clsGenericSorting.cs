using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace TarotNamespace
{
    /// <summary>
    /// Compares objects by one of their properties or fields, named without regard to case
    /// ("cardid" finds CardID). The order "descending" reverses the result; any other order is
    /// ascending. Values that compare themselves are compared so, others by their text; a type
    /// without such a member is compared by the objects' own text. Nulls come first.
    /// </summary>
    internal sealed class clsGenericSorting : IComparer
    {
        private const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;

        private readonly string memberName;

        private readonly bool descending;

        internal clsGenericSorting(string memberName, string order)
        {
            this.memberName = memberName;
            this.descending = string.Equals(order, "descending", StringComparison.OrdinalIgnoreCase);
        }

        public int Compare(object x, object y)
        {
            int result = CompareValues(GetValue(x), GetValue(y));
            return this.descending ? -result : result;
        }

        private object GetValue(object item)
        {
            if (item == null)
            {
                return null;
            }
            Type type = item.GetType();
            PropertyInfo property = type.GetProperty(this.memberName, MemberFlags);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                return property.GetValue(item, null);
            }
            FieldInfo field = type.GetField(this.memberName, MemberFlags);
            if (field != null)
            {
                return field.GetValue(item);
            }
            return item.ToString();
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }
            if (x.GetType() == y.GetType() && x is IComparable)
            {
                return ((IComparable)x).CompareTo(y);
            }
            return string.Compare(Convert.ToString(x, CultureInfo.InvariantCulture), Convert.ToString(y, CultureInfo.InvariantCulture), StringComparison.CurrentCulture);
        }
    }
}
