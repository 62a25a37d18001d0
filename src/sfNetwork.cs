using System.Collections.Generic;

namespace SyreMex
{
    /// <summary>
    /// Radio network group choices; the item index is the group number.
    /// </summary>
    public static class sfNetwork
    {
        /// <summary>Groups 0 to 7.</summary>
        public static List<string> NetworkGroupSelections = groups(8);

        /// <summary>With expanded groups (0 to 8189) the first 16 are listed and others are typed.</summary>
        public static List<string> NetworkGroupSelections_Expanded = groups(16);

        private static List<string> groups(int count)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < count; i++)
            {
                list.Add(i.ToString());
            }
            return list;
        }
    }
}
