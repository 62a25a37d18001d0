using System;
using System.Collections;

namespace SyreMex
{
    /// <summary>
    /// Orders port names for a combo box: the text before the trailing number alphabetically, then
    /// the number by value, so "COM2" comes before "COM10".
    /// </summary>
    public class ComboBoxComparer : IComparer
    {
        #region Members
        private bool ascending;
        #endregion

        #region Constructor
        public ComboBoxComparer(bool ascending)
        {
            this.ascending = ascending;
        }
        #endregion

        #region IComparer
        public int Compare(object x, object y)
        {
            string a = Convert.ToString(x);
            string b = Convert.ToString(y);
            int result = string.Compare(stem(a), stem(b), StringComparison.OrdinalIgnoreCase);
            if (result == 0)
            {
                result = number(a).CompareTo(number(b));
            }
            if (result == 0)
            {
                result = string.Compare(a, b, StringComparison.Ordinal);
            }
            return ascending ? result : -result;
        }

        private static string stem(string s)
        {
            return s.TrimEnd("0123456789".ToCharArray());
        }

        private static long number(string s)
        {
            long n;
            long.TryParse(s.Substring(stem(s).Length), out n);
            return n;
        }
        #endregion
    }
}
