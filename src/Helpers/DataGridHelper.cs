#region

using System;
using Syncfusion.Windows.Forms.Grid.Grouping;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    internal static class DataGridHelper
    {
        /// <summary>
        /// The lists are for reading and picking a row only.
        /// </summary>
        public static void FormatTable(GridGroupingControl dataGrid)
        {
            dataGrid.TableDescriptor.AllowEdit = false;
            dataGrid.TableDescriptor.AllowNew = false;
        }

        /// <summary>
        /// Value of a column of the selected row; the type's default when no row is selected or
        /// the value is empty.
        /// </summary>
        public static T GetCellValue<T>(GridGroupingControl dataGrid, string kolom)
        {
            var nilai = dataGrid.Table.CurrentRecord?.GetValue(kolom);
            return nilai == null ? default : (T)Convert.ChangeType(nilai, typeof(T));
        }
    }
}
