/*
 * A dialog on the rounded-border base form that shows a DataTable in a results grid and sends key
 * presses to the application's shared key handler. The table constructor hooks custom cell
 * painting, passes the table to LoadTable and ShowCount, and then applies language settings. The
 * parameterless constructor only builds the controls.
 */
using System.Windows.Forms;

public sealed partial class TableEditDialog : RoundedBackgroundForm
{
 private Em2013SoapClient soapClient;
 private ChangeHandler pendingCallback;

 private global::System.ComponentModel.IContainer components;

 private global::System.Windows.Forms.Button button1;
 private ResultsGrid resultsGrid;
 private global::System.Windows.Forms.Label label1;
 private global::System.Windows.Forms.TextBox textBox1;
 private global::System.Windows.Forms.Label label2;
 private global::System.Windows.Forms.Button button2;
 private global::System.Windows.Forms.PictureBox pictureBox1;
 private global::System.Windows.Forms.PictureBox pictureBox2;
 private global::System.Windows.Forms.GroupBox groupBox1;
 private global::System.Windows.Forms.PictureBox pictureBox3;
 private global::System.Windows.Forms.PictureBox pictureBox4;
 private global::System.Windows.Forms.PictureBox pictureBox5;
 internal TableEditDialog()
 {
  InitializeComponent();
 }

 /// <summary>
 /// With a null table the two loading steps are skipped, but ApplyLanguage still runs.
 /// </summary>
 internal TableEditDialog(System.Data.DataTable table)
 {
  InitializeComponent();
  // Registered before the table is loaded, so PaintCellContent is in place for the first painting
  // of the table's cells.
  resultsGrid.AddCellContentPainting(new System.Windows.Forms.DataGridViewCellPaintingEventHandler(PaintCellContent));

  if(table != null)
  {
   LoadTable(table);
   ShowCount(table);
  }

  ApplyLanguage();
 }

 protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
 {
  // Messages 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN, so Alt combinations are included. The
  // key still goes on to base processing afterwards, so it is not consumed here.
  if (msg.Msg == 256 || msg.Msg == 260)
  {
   KeyEventArgs e = new KeyEventArgs(keyData);
   AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
  }

  return base.ProcessCmdKey(ref msg, keyData);
 }

 protected override void Dispose(bool disposing)
 {
	  if (disposing && components != null)
  {
		  components.Dispose();
	  }
	  base.Dispose(disposing);
 }
 private delegate void StatusHandler(string text);

 private delegate void RefreshHandler();

 private delegate void IndexHandler(int index);
 private delegate void MessageHandler(string message);

 private delegate void TableHandler(System.Data.DataTable table);

 private delegate void ActionHandler();
}
