/*
 * Defines a button column whose cells are created from the DataGridViewDisableButtonCell template.
 */
using System.Windows.Forms;

namespace KCF600
{
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }
}
