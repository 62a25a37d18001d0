namespace SyreMex
{
    /// <summary>
    /// A register data type as the register editor's type column offers it: the type code and its
    /// display name. The instances are the ones in sfReg and are compared by reference.
    /// </summary>
    public class mbtype
    {
        #region Members
        private TYPE_CODE type;
        private string name;
        #endregion

        #region Constructor
        public mbtype(TYPE_CODE type, string name)
        {
            this.type = type;
            this.name = name;
        }
        #endregion

        #region Properties
        public TYPE_CODE Type
        {
            get { return type; }
        }

        /// <summary>
        /// Shown in the type column (its DisplayMember).
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// The type itself, as the type column's ValueMember, so a row's cell value is its mbtype.
        /// </summary>
        public mbtype This
        {
            get { return this; }
        }

        /// <summary>
        /// The display name, also where a grid shows the cell value as text.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
        #endregion
    }
}
