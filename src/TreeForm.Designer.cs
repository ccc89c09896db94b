using System.Drawing;
using System.Windows.Forms;

partial class TreeForm
{
	#region Windows Form Designer generated code

	/// <summary>
	/// The five trees lie on top of each other; only the one of the view mode is shown. The image
	/// list holds blank placeholders for the missing art: closed folder, open folder, deck, file.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.treeView1 = new System.Windows.Forms.TreeView();
		this.treeView2 = new System.Windows.Forms.TreeView();
		this.treeView3 = new System.Windows.Forms.TreeView();
		this.treeView4 = new System.Windows.Forms.TreeView();
		this.treeView5 = new System.Windows.Forms.TreeView();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.button3 = new System.Windows.Forms.Button();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
		this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
		// 
		// label1
		// 
		this.label1.AutoEllipsis = true;
		this.label1.Location = new System.Drawing.Point(24, 22);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(300, 16);
		this.label1.TabIndex = 0;
		// 
		// treeView1
		// 
		this.treeView1.HideSelection = false;
		this.treeView1.Location = new System.Drawing.Point(24, 42);
		this.treeView1.Name = "treeView1";
		this.treeView1.Size = new System.Drawing.Size(300, 340);
		this.treeView1.TabIndex = 1;
		this.treeView1.Visible = false;
		this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
		this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
		this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
		// 
		// treeView2
		// 
		this.treeView2.HideSelection = false;
		this.treeView2.Location = new System.Drawing.Point(24, 42);
		this.treeView2.Name = "treeView2";
		this.treeView2.Size = new System.Drawing.Size(300, 340);
		this.treeView2.TabIndex = 2;
		this.treeView2.Visible = false;
		this.treeView2.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
		this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
		this.treeView2.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
		// 
		// treeView3
		// 
		this.treeView3.HideSelection = false;
		this.treeView3.Location = new System.Drawing.Point(24, 42);
		this.treeView3.Name = "treeView3";
		this.treeView3.Size = new System.Drawing.Size(300, 340);
		this.treeView3.TabIndex = 3;
		this.treeView3.Visible = false;
		this.treeView3.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
		this.treeView3.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
		this.treeView3.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
		// 
		// treeView4
		// 
		this.treeView4.HideSelection = false;
		this.treeView4.Location = new System.Drawing.Point(24, 42);
		this.treeView4.Name = "treeView4";
		this.treeView4.Size = new System.Drawing.Size(300, 340);
		this.treeView4.TabIndex = 4;
		this.treeView4.Visible = false;
		this.treeView4.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
		this.treeView4.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
		this.treeView4.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
		// 
		// treeView5
		// 
		this.treeView5.HideSelection = false;
		this.treeView5.Location = new System.Drawing.Point(24, 42);
		this.treeView5.Name = "treeView5";
		this.treeView5.Size = new System.Drawing.Size(300, 340);
		this.treeView5.TabIndex = 5;
		this.treeView5.Visible = false;
		this.treeView5.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
		this.treeView5.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
		this.treeView5.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
		// 
		// label2
		// 
		this.label2.AutoEllipsis = true;
		this.label2.Location = new System.Drawing.Point(24, 388);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(300, 16);
		this.label2.TabIndex = 6;
		// 
		// pictureBox2
		// 
		this.pictureBox2.BackColor = System.Drawing.Color.Black;
		this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.pictureBox2.Location = new System.Drawing.Point(336, 42);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new System.Drawing.Size(152, 216);
		this.pictureBox2.TabIndex = 7;
		this.pictureBox2.TabStop = false;
		this.pictureBox2.Visible = false;
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.Color.Black;
		this.pictureBox1.Location = new System.Drawing.Point(344, 50);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(136, 200);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.pictureBox1.TabIndex = 8;
		this.pictureBox1.TabStop = false;
		this.pictureBox1.Visible = false;
		// 
		// button1
		// 
		this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.button1.Enabled = false;
		this.button1.Location = new System.Drawing.Point(248, 416);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(116, 27);
		this.button1.TabIndex = 9;
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// button2
		// 
		this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button2.Location = new System.Drawing.Point(372, 416);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(116, 27);
		this.button2.TabIndex = 10;
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new System.EventHandler(this.button2_Click);
		// 
		// button3
		// 
		this.button3.Location = new System.Drawing.Point(24, 416);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(116, 27);
		this.button3.TabIndex = 11;
		this.button3.UseVisualStyleBackColor = true;
		this.button3.Visible = false;
		// 
		// TreeForm
		// 
		this.AcceptButton = this.button1;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.button2;
		this.ClientSize = new System.Drawing.Size(512, 466);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.treeView1);
		this.Controls.Add(this.treeView2);
		this.Controls.Add(this.treeView3);
		this.Controls.Add(this.treeView4);
		this.Controls.Add(this.treeView5);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.pictureBox2);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.button3);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "TreeForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Load += new System.EventHandler(this.TreeForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
