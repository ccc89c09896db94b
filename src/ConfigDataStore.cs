/*
 * Keeps a single settings row in a one-table DataSet and reads and writes its fields by column
 * name. CreateDataSet defines fifteen typed columns, and the other methods work only on the first
 * row of that table. The save methods create that row if the table is empty and update it in place
 * otherwise. Readers return fallbacks or throw when no row exists yet. SaveRow and WriteValue
 * accept their changes and then call Save.
 */
using System;
using System.Drawing;

internal sealed class ConfigDataStore : CachedDataSetBase {
    internal ConfigDataStore() {
    }

    protected override System.Data.DataSet CreateDataSet() {
        // Builds one table whose column order must match the fifteen-slot array in SaveRow,
        // because Rows.Add maps values by position.
        var dataSet = new System.Data.DataSet(StringLookup.Get(1635203152));
        var table = dataSet.Tables.Add(StringLookup.Get(1635203144));
        table.Columns.Add(StringLookup.Get(1635225801), typeof(string));
        table.Columns.Add(StringLookup.Get(1635225848), typeof(string));
        table.Columns.Add(StringLookup.Get(1635225832), typeof(string));
        table.Columns.Add(StringLookup.Get(1635225621), typeof(string));
        table.Columns.Add(StringLookup.Get(1635229001), typeof(int));
        table.Columns.Add(StringLookup.Get(1635229030), typeof(int));
        table.Columns.Add(StringLookup.Get(1635225611), typeof(string));
        table.Columns.Add(StringLookup.Get(1635225649), typeof(string));
        table.Columns.Add(StringLookup.Get(1635240196), typeof(bool));
        table.Columns.Add(StringLookup.Get(1635250660), typeof(int));
        table.Columns.Add(StringLookup.Get(1635239565), typeof(int));
        table.Columns.Add(StringLookup.Get(1635239540), typeof(bool));
        table.Columns.Add(StringLookup.Get(1635248887), typeof(int));
        table.Columns.Add(StringLookup.Get(1635248831), typeof(string));
        table.Columns.Add(StringLookup.Get(1635190205), typeof(string));
        // Marks the empty schema as unchanged, so only later edits count as pending.
        table.AcceptChanges();
        return dataSet;
    }

    internal System.Data.DataTable GetTable() {
        // Index 0 is the single table added by CreateDataSet.
        return Store.Tables[0];
    }

    internal bool GetSettings(out bool enabled, out int count, out bool option, out int level) {
        System.Data.DataView view = Store.Tables[StringLookup.Get(1635203144)].DefaultView;
        if (view.Count > 0) {
            System.Data.DataRowView row = view[0];
            // The flag is stored as an int column, so only the value 1 counts as true and 0 or any
            // other value reads as false.
            enabled = CachedDataSetBase.ToInt(row[StringLookup.Get(1635229001)]) == 1;
            count = CachedDataSetBase.ToInt(row[StringLookup.Get(1635229030)]);
            option = CachedDataSetBase.ToBool(row[StringLookup.Get(1635240196)]);
            level = CachedDataSetBase.ToInt(row[StringLookup.Get(1635250660)]);
            return true;
        }
        // With no row there is nothing to fill the out values from, so the caller gets an
        // exception instead of a false result.
        throw new Exception(StringLookup.Get(1635203198));
    }

    internal object GetValue(string column, object defaultValue) {
        System.Data.DataView view = Store.Tables[StringLookup.Get(1635203144)].DefaultView;
        if (view.Count > 0) {
            try {
                System.Data.DataRowView row = view[0];
                // A DBNull cell, a null cell or any exception, such as an unknown column name, all
                // yield defaultValue.
                if (row[column] == System.DBNull.Value) {
                    return defaultValue;
                } else if (row[column] == null) {
                    return defaultValue;
                }

                return row[column];
            } catch {
                return defaultValue;
            }
        } else {
            return defaultValue;
        }
    }

    internal bool SetValue(string column, object value) {
        System.Data.DataView view = Store.Tables[StringLookup.Get(1635203144)].DefaultView;
        if (view.Count > 0) {
            System.Data.DataRowView row = view[0];
            // Edits through the row view and then passes true to Commit. The result of that Commit
            // call becomes the method's result.
            row.BeginEdit();
            row[column] = value;
            return Commit(true);
        }

        // With no row, nothing is created and false is returned.
        return false;
    }

    internal bool SaveSettings(string first, int count, bool enabled, int level) {
        // Fills the second to sixth strings with empty values and sets option to false, so any
        // values already stored there are overwritten.
        return SaveRow(first, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, count, enabled, false, level);
    }

    internal bool SaveAllSettings(string first, string second, string third, string fourth, string fifth, string sixth, int count, bool enabled, bool option, int level) {
        return SaveRow(first, second, third, fourth, fifth, sixth, count, enabled, option, level);
    }

    private bool SaveRow(string first, string second, string third, string fourth, string fifth, string sixth, int count, bool enabled, bool option, int level) {
        System.Data.DataTable table = Store.Tables[StringLookup.Get(1635203144)];
        if (table.Rows.Count > 0) {
            // Updates only ten of the fifteen columns in place. The last five keep whatever they
            // already hold.
            System.Data.DataRow row = table.Rows[0];
            row[StringLookup.Get(1635225801)] = first;
            row[StringLookup.Get(1635225848)] = second;
            row[StringLookup.Get(1635225832)] = third;
            row[StringLookup.Get(1635225621)] = fourth;
            row[StringLookup.Get(1635225611)] = fifth;
            row[StringLookup.Get(1635225649)] = sixth;
            row[StringLookup.Get(1635229030)] = count;
            row[StringLookup.Get(1635229001)] = enabled ? 1 : 0;
            row[StringLookup.Get(1635240196)] = option;
            row[StringLookup.Get(1635250660)] = level;
        } else {
            // A new row takes positional values. For example, SaveSettings("a", 3, true, 2) gives
            // slot 4 = 1 and slot 5 = 3, empty strings in slots 1–3, 6 and 7, false in slot 8, and
            // 2 in slot 9, followed by the defaults -1, false and black.
            object[] values = new object[15];
            values[0] = first;
            values[1] = second;
            values[2] = third;
            values[3] = fourth;
            values[4] = enabled ? 1 : 0;
            values[5] = count;
            values[6] = fifth;
            values[7] = sixth;
            values[8] = option;
            values[9] = level;
            values[10] = -1;
            values[11] = false;
            // Stores the colour as a 32-bit ARGB int, which matches the int type of column 12.
            values[12] = Color.Black.ToArgb();
            values[13] = StringLookup.Get(1635248857);
            values[14] = string.Empty;
            table.Rows.Add(values);
        }
        table.AcceptChanges();
        return Save();
    }

    internal bool WriteValue(string column, object value) {
        System.Data.DataTable table = Store.Tables[StringLookup.Get(1635203144)];
        if (table.Rows.Count > 0) {
            // Writes straight into the DataRow and skips the view edit and Commit path that
            // SetValue uses.
            table.Rows[0][column] = value;
            table.AcceptChanges();
            return Save();
        }

        return false;
    }

    /// <summary>
    /// Reads the same int-encoded flag as GetSettings and also throws when the table has no row.
    /// </summary>
    internal bool IsEnabled() {
        System.Data.DataView view = Store.Tables[StringLookup.Get(1635203144)].DefaultView;
        if (view.Count > 0) {
            return CachedDataSetBase.ToInt(view[0][StringLookup.Get(1635229001)]) == 1;
        }

        throw new Exception(StringLookup.Get(1635203198));
    }
}
