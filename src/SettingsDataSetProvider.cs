/// <summary>
/// Keeps one settings row in a twenty-column table that it reads through the base class's Store.
/// CreateDataSet builds the empty typed schema. SaveRecord inserts the row when the table is empty
/// and overwrites it otherwise. SetBounds rewrites four integer columns of an existing row. Each
/// write calls AcceptChanges and then Save(true). CreateView returns a DataView over the same
/// table.
/// </summary>
internal sealed class SettingsDataSetProvider : CachedDataSetBase {
    
    internal SettingsDataSetProvider() {
    }

    /// <summary>
    /// Column order matters because SaveRecord's insert passes values by position. A column added
    /// here needs a value at the matching place in that object array.
    /// </summary>
    protected override System.Data.DataSet CreateDataSet() {
        System.Data.DataSet clone = new System.Data.DataSet();
        System.Data.DataTable data = clone.Tables.Add(StringLookup.Get(1635203724));
        // Set to 1 on insert and never changed by either update path.
        data.Columns.Add(StringLookup.Get(1635227538), typeof(int));
        data.Columns.Add(StringLookup.Get(1635252316), typeof(string));
        data.Columns.Add(StringLookup.Get(1635252332), typeof(string));
        data.Columns.Add(StringLookup.Get(1635228550), typeof(int));
        data.Columns.Add(StringLookup.Get(1635228578), typeof(string));
        data.Columns.Add(StringLookup.Get(1635228593), typeof(bool));
        data.Columns.Add(StringLookup.Get(1635228626), typeof(bool));
        data.Columns.Add(StringLookup.Get(1635228608), typeof(int));
        data.Columns.Add(StringLookup.Get(1635228650), typeof(string));
        data.Columns.Add(StringLookup.Get(1635228660), typeof(bool));
        data.Columns.Add(StringLookup.Get(1635228447), typeof(bool));
        data.Columns.Add(StringLookup.Get(1635228470), typeof(int));
        data.Columns.Add(StringLookup.Get(1635228510), typeof(string));
        data.Columns.Add(StringLookup.Get(1635228459), typeof(bool));
        data.Columns.Add(StringLookup.Get(1635228517), typeof(bool));
        data.Columns.Add(StringLookup.Get(1635228829), typeof(int));
        data.Columns.Add(StringLookup.Get(1635252668), typeof(string));
        data.Columns.Add(StringLookup.Get(1635228851), typeof(string));
        data.Columns.Add(StringLookup.Get(1635228838), typeof(bool));
        // Set to false on insert and never written by SaveRecord's update or SetBounds.
        data.Columns.Add(StringLookup.Get(1635203749), typeof(bool));
        data.AcceptChanges();
        return clone;
    }
    
    /// <summary>
    /// Each call makes a new DataView over the live table, so it shows later SaveRecord and
    /// SetBounds changes.
    /// </summary>
    internal System.Data.DataView CreateView() {
        return new System.Data.DataView(this.Store.Tables[StringLookup.Get(1635203724)]);
    }

    /// <summary>
    /// The argument order differs from the column order. SetBounds(10, 20, 30, 40) stores 20, 30
    /// and 40 in the fourth, eighth and twelfth columns and 10 in the sixteenth. These are the
    /// columns SaveRecord fills from number1 to number4.
    /// </summary>
    internal void SetBounds(int number4, int number1, int number2, int number3) {
        System.Data.DataTable data = this.Store.Tables[StringLookup.Get(1635203724)];
        // With zero rows or more than one row nothing is written or saved.
        if ((data.Rows.Count == 1)) {
            data.Rows[0][StringLookup.Get(1635228550)] = (object)number1;
            data.Rows[0][StringLookup.Get(1635228608)] = (object)number2;
            data.Rows[0][StringLookup.Get(1635228470)] = (object)number3;
            data.Rows[0][StringLookup.Get(1635228829)] = (object)number4;
            data.AcceptChanges();
            this.Save(true);
        }
    }

    /// <summary>
    /// A row is only added when the table is empty, so this method alone never makes more than one
    /// row. Its update path writes every column except the first and the last.
    /// </summary>
    internal void SaveRecord(string text1, string text2, int number1, string text3, bool flag1, bool flag2, int number2, string text4, bool flag3, bool flag4, int number3, string text5, bool flag5, bool flag6, int number4, string text6, string text7, bool 
            flag7) {
        System.Data.DataTable data = this.Store.Tables[StringLookup.Get(1635203724)];
        if ((data.Rows.Count == 0)) {
            // text1 lands in the second column and flag7 in the nineteenth.
            data.Rows.Add(new object[] {
                        1,
                        text1,
                        text2,
                        number1,
                        text3,
                        flag1,
                        flag2,
                        number2,
                        text4,
                        flag3,
                        flag4,
                        number3,
                        text5,
                        flag5,
                        flag6,
                        number4,
                        text6,
                        text7,
                        flag7,
                        false});
            data.AcceptChanges();
            this.Save(true);
        }
        else {
            data.Rows[0][StringLookup.Get(1635252316)] = (object)text1;
            data.Rows[0][StringLookup.Get(1635252332)] = (object)text2;
            data.Rows[0][StringLookup.Get(1635228550)] = (object)number1;
            data.Rows[0][StringLookup.Get(1635228578)] = (object)text3;
            data.Rows[0][StringLookup.Get(1635228593)] = (object)flag1;
            data.Rows[0][StringLookup.Get(1635228626)] = (object)flag2;
            data.Rows[0][StringLookup.Get(1635228608)] = (object)number2;
            data.Rows[0][StringLookup.Get(1635228650)] = (object)text4;
            data.Rows[0][StringLookup.Get(1635228660)] = (object)flag3;
            data.Rows[0][StringLookup.Get(1635228447)] = (object)flag4;
            data.Rows[0][StringLookup.Get(1635228470)] = (object)number3;
            data.Rows[0][StringLookup.Get(1635228510)] = (object)text5;
            data.Rows[0][StringLookup.Get(1635228459)] = (object)flag5;
            data.Rows[0][StringLookup.Get(1635228517)] = (object)flag6;
            data.Rows[0][StringLookup.Get(1635228829)] = (object)number4;
            data.Rows[0][StringLookup.Get(1635252668)] = (object)text6;
            data.Rows[0][StringLookup.Get(1635228851)] = (object)text7;
            data.Rows[0][StringLookup.Get(1635228838)] = (object)flag7;
            data.AcceptChanges();
            this.Save(true);
        }
    }
}
