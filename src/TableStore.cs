/*
 * Keeps one table of int ids with int[] values on top of CachedDataSetBase, and saves after every
 * change. The row methods need table set, which LoadData and ReplaceData do.
 */
using System.Data;

internal sealed class TableStore : CachedDataSetBase
{
 private DataTable table;

 public TableStore()
 {
 }

 internal void AddRow(int id, int[] values)
 {
  object[] row = new object[2];
  row[0] = id;
  row[1] = values;
  table.Rows.Add(row);
  table.AcceptChanges();
  this.Save(true);
 }

 protected override DataSet CreateDataSet()
 {
  DataSet dataSet = new DataSet();
  table = dataSet.Tables.Add("");
  table.Columns.Add("", typeof(int));
  table.Columns.Add("", typeof(int[]));
  table.AcceptChanges();
  return dataSet;
 }

 internal void LoadData(string source)
 {
  this.Create(source);
  table = Store.Tables[0];
 }

 internal void DeleteRow(int id)
 {
  DataView view = new DataView(table);
  view.RowFilter = "" + id.ToString();
  // Deletes only on exactly one match; no match or duplicate ids leave the table unchanged and
  // unsaved.
  if (view.Count == 1)
  {
   view[0].Delete();
   this.Save(true);
  }
 }

 internal void ReplaceData(string source)
 {
  Load(source);
  table = Store.Tables[0];
 }

 internal void UpsertRow(int id, int[] values)
 {
  DataView view = new DataView(table);
  view.RowFilter = "" + id.ToString();
  // One match is updated in place, while zero matches or two or more matches append a new row.
  if (view.Count == 1)
  {
   view[0][""] = values;
   this.Save(true);
   return;
  }
  object[] row = new object[2];
  row[0] = id;
  row[1] = values;
  table.Rows.Add(row);
  this.Save(true);
 }
}
