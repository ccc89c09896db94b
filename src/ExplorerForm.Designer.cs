using System.Drawing;
using System.Windows.Forms;
using App;

partial class ExplorerForm
{
	#region Windows Form Designer generated code

	/// <summary>
	/// Left the title strip; then the filter, the folder tree and the deck list side by side; on the
	/// right the selected deck's first card and card count. The image list holds blank placeholders
	/// for the missing art: closed folder, open folder, deck.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.toolbar = new App.ToolbarControl();
		this.panel1 = new System.Windows.Forms.Panel();
		this.filterComboBox = new System.Windows.Forms.ComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.splitContainer = new System.Windows.Forms.SplitContainer();
		this.treeView1 = new System.Windows.Forms.TreeView();
		this.treeView2 = new System.Windows.Forms.TreeView();
		this.infoLabel = new System.Windows.Forms.Label();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.pictureBox4 = new System.Windows.Forms.PictureBox();
		this.dropPictureBox = new System.Windows.Forms.PictureBox();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.button3 = new System.Windows.Forms.Button();
		this.button4 = new System.Windows.Forms.Button();
		this.button5 = new System.Windows.Forms.Button();
		this.button6 = new System.Windows.Forms.Button();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
		this.splitContainer.Panel1.SuspendLayout();
		this.splitContainer.Panel2.SuspendLayout();
		this.splitContainer.SuspendLayout();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dropPictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// imageList
		// 
		this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
		this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
		this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
		// 
		// elementHost
		// 
		this.elementHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
		this.elementHost.Location = new System.Drawing.Point(22, 22);
		this.elementHost.Name = "elementHost";
		this.elementHost.Size = new System.Drawing.Size(100, 572);
		this.elementHost.TabIndex = 0;
		this.elementHost.Child = this.toolbar;
		// 
		// panel1
		// 
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.panel1.Controls.Add(this.filterComboBox);
		this.panel1.Controls.Add(this.label2);
		this.panel1.Controls.Add(this.splitContainer);
		this.panel1.Controls.Add(this.infoLabel);
		this.panel1.Location = new System.Drawing.Point(130, 22);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(523, 572);
		this.panel1.TabIndex = 1;
		// 
		// filterComboBox
		// 
		this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.filterComboBox.FormattingEnabled = true;
		this.filterComboBox.Location = new System.Drawing.Point(0, 0);
		this.filterComboBox.Name = "filterComboBox";
		this.filterComboBox.Size = new System.Drawing.Size(240, 21);
		this.filterComboBox.TabIndex = 0;
		this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.filterComboBox_SelectedIndexChanged);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(248, 3);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(100, 16);
		this.label2.TabIndex = 1;
		this.label2.Visible = false;
		// 
		// splitContainer
		// 
		this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.splitContainer.Location = new System.Drawing.Point(0, 28);
		this.splitContainer.Name = "splitContainer";
		this.splitContainer.Panel1.Controls.Add(this.treeView1);
		this.splitContainer.Panel2.Controls.Add(this.treeView2);
		this.splitContainer.Size = new System.Drawing.Size(523, 516);
		this.splitContainer.SplitterDistance = 240;
		this.splitContainer.TabIndex = 2;
		// 
		// treeView1
		// 
		this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.treeView1.HideSelection = false;
		this.treeView1.Location = new System.Drawing.Point(0, 0);
		this.treeView1.Name = "treeView1";
		this.treeView1.Size = new System.Drawing.Size(240, 516);
		this.treeView1.TabIndex = 0;
		this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
		// 
		// treeView2
		// 
		this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.treeView2.HideSelection = false;
		this.treeView2.Location = new System.Drawing.Point(0, 0);
		this.treeView2.Name = "treeView2";
		this.treeView2.ShowLines = false;
		this.treeView2.ShowRootLines = false;
		this.treeView2.Size = new System.Drawing.Size(279, 516);
		this.treeView2.TabIndex = 0;
		this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
		this.treeView2.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseDoubleClick);
		// 
		// infoLabel
		// 
		this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.infoLabel.AutoEllipsis = true;
		this.infoLabel.Location = new System.Drawing.Point(0, 552);
		this.infoLabel.Name = "infoLabel";
		this.infoLabel.Size = new System.Drawing.Size(523, 16);
		this.infoLabel.TabIndex = 3;
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox1.Controls.Add(this.pictureBox1);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Location = new System.Drawing.Point(661, 44);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(200, 300);
		this.groupBox1.TabIndex = 2;
		this.groupBox1.TabStop = false;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.Color.Black;
		this.pictureBox1.Location = new System.Drawing.Point(16, 24);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(168, 216);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.pictureBox1.TabIndex = 0;
		this.pictureBox1.TabStop = false;
		// 
		// label3
		// 
		this.label3.AutoEllipsis = true;
		this.label3.Location = new System.Drawing.Point(16, 248);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(168, 16);
		this.label3.TabIndex = 1;
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(16, 268);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(168, 16);
		this.label4.TabIndex = 2;
		// 
		// pictureBox2
		// 
		this.pictureBox2.Location = new System.Drawing.Point(661, 352);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new System.Drawing.Size(16, 16);
		this.pictureBox2.TabIndex = 3;
		this.pictureBox2.TabStop = false;
		this.pictureBox2.Visible = false;
		// 
		// pictureBox3
		// 
		this.pictureBox3.Location = new System.Drawing.Point(685, 352);
		this.pictureBox3.Name = "pictureBox3";
		this.pictureBox3.Size = new System.Drawing.Size(16, 16);
		this.pictureBox3.TabIndex = 4;
		this.pictureBox3.TabStop = false;
		this.pictureBox3.Visible = false;
		// 
		// pictureBox4
		// 
		this.pictureBox4.Location = new System.Drawing.Point(709, 352);
		this.pictureBox4.Name = "pictureBox4";
		this.pictureBox4.Size = new System.Drawing.Size(16, 16);
		this.pictureBox4.TabIndex = 5;
		this.pictureBox4.TabStop = false;
		this.pictureBox4.Visible = false;
		// 
		// dropPictureBox
		// 
		this.dropPictureBox.Location = new System.Drawing.Point(733, 352);
		this.dropPictureBox.Name = "dropPictureBox";
		this.dropPictureBox.Size = new System.Drawing.Size(16, 16);
		this.dropPictureBox.TabIndex = 6;
		this.dropPictureBox.TabStop = false;
		this.dropPictureBox.Visible = false;
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(661, 376);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(96, 25);
		this.button1.TabIndex = 7;
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Visible = false;
		// 
		// button2
		// 
		this.button2.Location = new System.Drawing.Point(765, 376);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(96, 25);
		this.button2.TabIndex = 8;
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Visible = false;
		// 
		// button3
		// 
		this.button3.Location = new System.Drawing.Point(661, 409);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(96, 25);
		this.button3.TabIndex = 9;
		this.button3.UseVisualStyleBackColor = true;
		this.button3.Visible = false;
		// 
		// button4
		// 
		this.button4.Location = new System.Drawing.Point(765, 409);
		this.button4.Name = "button4";
		this.button4.Size = new System.Drawing.Size(96, 25);
		this.button4.TabIndex = 10;
		this.button4.UseVisualStyleBackColor = true;
		this.button4.Visible = false;
		// 
		// button5
		// 
		this.button5.Location = new System.Drawing.Point(661, 442);
		this.button5.Name = "button5";
		this.button5.Size = new System.Drawing.Size(96, 25);
		this.button5.TabIndex = 11;
		this.button5.UseVisualStyleBackColor = true;
		this.button5.Visible = false;
		// 
		// button6
		// 
		this.button6.Location = new System.Drawing.Point(765, 442);
		this.button6.Name = "button6";
		this.button6.Size = new System.Drawing.Size(96, 25);
		this.button6.TabIndex = 12;
		this.button6.UseVisualStyleBackColor = true;
		this.button6.Visible = false;
		// 
		// ExplorerForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(885, 617);
		this.Controls.Add(this.elementHost);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.pictureBox2);
		this.Controls.Add(this.pictureBox3);
		this.Controls.Add(this.pictureBox4);
		this.Controls.Add(this.dropPictureBox);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.button3);
		this.Controls.Add(this.button4);
		this.Controls.Add(this.button5);
		this.Controls.Add(this.button6);
		this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.MinimumSize = new System.Drawing.Size(800, 600);
		this.Name = StringLookup.Get(1635191857);
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Load += new System.EventHandler(this.ExplorerForm_Load);
		this.Move += new System.EventHandler(this.ExplorerForm_MoveOrResize);
		this.Resize += new System.EventHandler(this.ExplorerForm_MoveOrResize);
		this.panel1.ResumeLayout(false);
		this.splitContainer.Panel1.ResumeLayout(false);
		this.splitContainer.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
		this.splitContainer.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dropPictureBox)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
