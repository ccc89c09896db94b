using System.Data;
using System.Windows.Forms;

public sealed partial class TableEditDialog
{
 /// <summary>
 /// Shows the table in the grid, headed by its name.
 /// </summary>
 private void LoadTable(DataTable table)
 {
  label1.Text = table.TableName;
  resultsGrid.DataSource = table;
 }

 private void ShowCount(DataTable table)
 {
  label2.Text = table.Rows.Count.ToString();
 }

 /// <summary>
 /// Leaves every cell to the grid's own text painting.
 /// </summary>
 private void PaintCellContent(object sender, DataGridViewCellPaintingEventArgs e)
 {
  e.Handled = false;
 }

 private void ApplyLanguage()
 {
  Text = AppHelper.GetAppTitle();
  button1.Text = Localizer.Translate(button1.Text);
  button2.Text = Localizer.Translate(button2.Text);
 }
}
