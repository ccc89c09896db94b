using System.Data;

namespace App
{
    /// <summary>
    /// A deck's image settings: one row holding the background image path and the card image
    /// link. The first SetValue adds the row, and every SetValue saves the file.
    /// </summary>
    internal sealed class ConfigFile : CachedDataSetBase
    {
        internal ConfigFile()
        {
        }

        protected override DataSet CreateDataSet()
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add();
            table.Columns.Add(StringLookup.Get(1635248493), typeof(string));
            table.Columns.Add(StringLookup.Get(1635248842), typeof(string));
            table.AcceptChanges();
            return dataSet;
        }

        /// <summary>
        /// The value in the row, or defaultValue when there is no row or the value is DBNull.
        /// </summary>
        internal object GetValue(string column, object defaultValue)
        {
            DataTable table = this.Store.Tables[0];
            if (table.Rows.Count == 0 || table.Rows[0][column] == System.DBNull.Value)
            {
                return defaultValue;
            }
            return table.Rows[0][column];
        }

        internal bool SetValue(string column, object value)
        {
            DataTable table = this.Store.Tables[0];
            if (table.Rows.Count == 0)
            {
                table.Rows.Add(table.NewRow());
            }
            table.Rows[0][column] = value;
            return this.Save();
        }
    }
}
