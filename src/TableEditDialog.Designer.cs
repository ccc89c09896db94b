public sealed partial class TableEditDialog
{
 private void InitializeComponent()
 {
  this.components = new global::System.ComponentModel.Container();
  this.button1 = new global::System.Windows.Forms.Button();
  this.resultsGrid = new ResultsGrid();
  this.label1 = new global::System.Windows.Forms.Label();
  this.textBox1 = new global::System.Windows.Forms.TextBox();
  this.label2 = new global::System.Windows.Forms.Label();
  this.button2 = new global::System.Windows.Forms.Button();
  this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
  this.pictureBox2 = new global::System.Windows.Forms.PictureBox();
  this.groupBox1 = new global::System.Windows.Forms.GroupBox();
  this.pictureBox3 = new global::System.Windows.Forms.PictureBox();
  this.pictureBox4 = new global::System.Windows.Forms.PictureBox();
  this.pictureBox5 = new global::System.Windows.Forms.PictureBox();
  ((global::System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
  this.groupBox1.SuspendLayout();
  this.SuspendLayout();
  //
  // label1
  //
  this.label1.Location = new global::System.Drawing.Point(20, 20);
  this.label1.Name = "label1";
  this.label1.Size = new global::System.Drawing.Size(480, 20);
  this.label1.TabIndex = 0;
  //
  // textBox1
  //
  this.textBox1.Location = new global::System.Drawing.Point(20, 44);
  this.textBox1.Multiline = true;
  this.textBox1.Name = "textBox1";
  this.textBox1.ReadOnly = true;
  this.textBox1.Size = new global::System.Drawing.Size(480, 40);
  this.textBox1.TabIndex = 1;
  //
  // resultsGrid
  //
  this.resultsGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
  this.resultsGrid.Location = new global::System.Drawing.Point(3, 16);
  this.resultsGrid.Name = "resultsGrid";
  this.resultsGrid.Size = new global::System.Drawing.Size(474, 221);
  this.resultsGrid.TabIndex = 0;
  //
  // groupBox1
  //
  this.groupBox1.Controls.Add(this.resultsGrid);
  this.groupBox1.Location = new global::System.Drawing.Point(20, 90);
  this.groupBox1.Name = "groupBox1";
  this.groupBox1.Size = new global::System.Drawing.Size(480, 240);
  this.groupBox1.TabIndex = 2;
  this.groupBox1.TabStop = false;
  //
  // label2
  //
  this.label2.Location = new global::System.Drawing.Point(20, 340);
  this.label2.Name = "label2";
  this.label2.Size = new global::System.Drawing.Size(250, 24);
  this.label2.TabIndex = 3;
  //
  // button1
  //
  this.button1.DialogResult = global::System.Windows.Forms.DialogResult.OK;
  this.button1.Location = new global::System.Drawing.Point(320, 340);
  this.button1.Name = "button1";
  this.button1.Size = new global::System.Drawing.Size(88, 26);
  this.button1.TabIndex = 4;
  this.button1.Text = "OK";
  //
  // button2
  //
  this.button2.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
  this.button2.Location = new global::System.Drawing.Point(412, 340);
  this.button2.Name = "button2";
  this.button2.Size = new global::System.Drawing.Size(88, 26);
  this.button2.TabIndex = 5;
  this.button2.Text = "Cancel";
  //
  // pictureBox1
  //
  this.pictureBox1.Location = new global::System.Drawing.Point(0, 0);
  this.pictureBox1.Name = "pictureBox1";
  this.pictureBox1.Size = new global::System.Drawing.Size(16, 16);
  this.pictureBox1.TabIndex = 6;
  this.pictureBox1.TabStop = false;
  this.pictureBox1.Visible = false;
  //
  // pictureBox2
  //
  this.pictureBox2.Location = new global::System.Drawing.Point(16, 0);
  this.pictureBox2.Name = "pictureBox2";
  this.pictureBox2.Size = new global::System.Drawing.Size(16, 16);
  this.pictureBox2.TabIndex = 7;
  this.pictureBox2.TabStop = false;
  this.pictureBox2.Visible = false;
  //
  // pictureBox3
  //
  this.pictureBox3.Location = new global::System.Drawing.Point(32, 0);
  this.pictureBox3.Name = "pictureBox3";
  this.pictureBox3.Size = new global::System.Drawing.Size(16, 16);
  this.pictureBox3.TabIndex = 8;
  this.pictureBox3.TabStop = false;
  this.pictureBox3.Visible = false;
  //
  // pictureBox4
  //
  this.pictureBox4.Location = new global::System.Drawing.Point(48, 0);
  this.pictureBox4.Name = "pictureBox4";
  this.pictureBox4.Size = new global::System.Drawing.Size(16, 16);
  this.pictureBox4.TabIndex = 9;
  this.pictureBox4.TabStop = false;
  this.pictureBox4.Visible = false;
  //
  // pictureBox5
  //
  this.pictureBox5.Location = new global::System.Drawing.Point(64, 0);
  this.pictureBox5.Name = "pictureBox5";
  this.pictureBox5.Size = new global::System.Drawing.Size(16, 16);
  this.pictureBox5.TabIndex = 10;
  this.pictureBox5.TabStop = false;
  this.pictureBox5.Visible = false;
  //
  // TableEditDialog
  //
  this.AcceptButton = this.button1;
  this.CancelButton = this.button2;
  this.ClientSize = new global::System.Drawing.Size(520, 380);
  this.Controls.Add(this.pictureBox5);
  this.Controls.Add(this.pictureBox4);
  this.Controls.Add(this.pictureBox3);
  this.Controls.Add(this.pictureBox2);
  this.Controls.Add(this.pictureBox1);
  this.Controls.Add(this.button2);
  this.Controls.Add(this.button1);
  this.Controls.Add(this.label2);
  this.Controls.Add(this.groupBox1);
  this.Controls.Add(this.textBox1);
  this.Controls.Add(this.label1);
  this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
  this.Name = "TableEditDialog";
  this.ShowInTaskbar = false;
  this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
  ((global::System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
  this.groupBox1.ResumeLayout(false);
  this.ResumeLayout(false);
 }
}
