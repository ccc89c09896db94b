/*
 * Keeps a most-recent list of up to ten entries in one table created by CreateDataSet, with an
 * integer position column and a text column. SaveRecentItem moves the given entry to the top,
 * shifts the others down and then persists through the base class Save.
 */
using System.Data;

internal sealed class RecentItemList : CachedDataSetBase {
    internal RecentItemList() {
    }

    protected override DataSet CreateDataSet() {
        System.Data.DataSet dataSet = new System.Data.DataSet();
        System.Data.DataTable table = dataSet.Tables.Add(StringLookup.Get(1635222287));
        table.Columns.Add(StringLookup.Get(1635196626), typeof(int));
        table.Columns.Add(StringLookup.Get(1635247212), typeof(string));
        table.AcceptChanges();
        return dataSet;
    }
    internal DataView GetView() {
        return new System.Data.DataView(Store.Tables[StringLookup.Get(1635222287)]);
    }
    /// <summary>
    /// Example: with rows A, B, C, saving B gives previousItems A, C and then empty strings; row 0
    /// becomes B, row 1 A, row 2 C, and rows 3 to 9 are added holding empty strings. Only nine
    /// earlier entries survive, since previousItems[9] is never written back.
    /// </summary>
    internal bool SaveRecentItem(string item) {
        int position;
        System.Data.DataTable table;
        int index;
        string[] previousItems = new string[10];
        table = Store.Tables[StringLookup.Get(1635222287)];
        System.Data.DataRow row = null;
        int count = 0;
        for (index = 0; index < 10; index++) {
            previousItems[index] = string.Empty;
            // Reading past the last row throws; the empty catch lets a table with fewer than ten
            // rows still be read.
            try {
                row = table.Rows[index];
                if (System.Convert.ToString(row[StringLookup.Get(1635247212)]) != item) {
                    previousItems[count] = System.Convert.ToString(row[StringLookup.Get(1635247212)]);
                    count++;
                }
            } catch {
            }
        }
        if (table.Rows.Count > 0) {
            // Row 0 keeps its position value; rows 1 to 9 are renumbered below.
            table.Rows[0][StringLookup.Get(1635247212)] = (object)item;
        } else {
            table.Rows.Add(0, item);
        }
        for (position = 1; position < 10; position++) {
            if (table.Rows.Count > position) {
                table.Rows[position][StringLookup.Get(1635196626)] = (object)position;
                table.Rows[position][StringLookup.Get(1635247212)] = (object)previousItems[position - 1];
            } else {
                table.Rows.Add(position, previousItems[position - 1]);
            }
        }
        return Save(false);
    }
}
