using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    public partial class frmGW_mbedit
    {
        #region MONO_EDITING
        /// <summary>
        /// Mono's DataGridView never raises CurrentCellDirtyStateChanged, and its combo cell cannot
        /// parse a type name back into an mbtype. So the editing controls report here what
        /// registerTable_CurrentCellDirtyStateChanged handles on .NET: a type picked in the combo,
        /// and an edited value (marked yellow until written or read). On .NET the handler has
        /// already run by then, and these find nothing left to change.
        /// </summary>
        private void registerTable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.TextChanged -= valueBox_TextChanged;
            if (e.Control is ComboBox)
            {
                ((ComboBox)e.Control).SelectionChangeCommitted -= typeCombo_SelectionChangeCommitted;
                ((ComboBox)e.Control).SelectionChangeCommitted += typeCombo_SelectionChangeCommitted;
            }
            else if (registerTable.CurrentCell.ColumnIndex == COLUMN_REGISTER_VALUE)
            {
                e.Control.TextChanged += valueBox_TextChanged;
            }
        }

        private void typeCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int row = registerTable.CurrentCell.RowIndex;
            mbreg before = new mbreg(MB_Regs[row]);
            MB_Regs[row].Type = (mbtype)((ComboBox)sender).SelectedItem;

            if (before.Type != MB_Regs[row].Type)
                registerTable_ChangetoNewType(row, before, MB_Regs[row]);

            // Leaving the edit shows the row's type, the old one if the change was refused.
            registerTable.CancelEdit();
        }

        private void valueBox_TextChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Text != MB_Regs[registerTable.CurrentCell.RowIndex].Value)
            {
                registerTable.CurrentCell.Style.BackColor = Color.Yellow;
            }
        }
        #endregion
    }
}
