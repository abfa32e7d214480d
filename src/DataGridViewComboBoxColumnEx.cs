/*
 * Adds a DropDownStyle setting to the grid's combo-box column. It starts as DropDown, and the
 * class only stores the value without applying it to any cell or editor.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ObleTix {
    public class DataGridViewComboBoxColumnEx : DataGridViewComboBoxColumn {
        [DefaultValue(ComboBoxStyle.DropDown)]
        [Description( "控制組合框的外觀和功能")]
        public ComboBoxStyle DropDownStyle {
            get { return this.dropDownStyle; }
            set { this.dropDownStyle = value; }
        }
        ComboBoxStyle dropDownStyle;
        public DataGridViewComboBoxColumnEx() : base() {
            this.dropDownStyle = ComboBoxStyle.DropDown;

        }
    }
}
