partial class MainForm
{
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.mainContextMenu = new System.Windows.Forms.ContextMenuStrip();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuIncludeStatistics = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem51 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem52 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem53 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem54 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem55 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem56 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem57 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem58 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem59 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem60 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem61 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem62 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem63 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem64 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem65 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem66 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem67 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem68 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem69 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem70 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem71 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem72 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem73 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem74 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem75 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem76 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem77 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem78 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem79 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem80 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem81 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem82 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem83 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem84 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem85 = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList1 = new System.Windows.Forms.ImageList();
		this.picMain = new System.Windows.Forms.PictureBox();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.picUnchecked = new System.Windows.Forms.PictureBox();
		this.pictureBox4 = new System.Windows.Forms.PictureBox();
		this.pictureBox5 = new System.Windows.Forms.PictureBox();
		this.pictureBox6 = new System.Windows.Forms.PictureBox();
		this.mainContextMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picUnchecked)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
		this.SuspendLayout();
		// 
		// mainContextMenu
		// 
		this.mainContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripMenuItem2,
			this.toolStripMenuItem3,
			this.toolStripMenuItem4,
			this.toolStripMenuItem5,
			this.toolStripSeparator1,
			this.toolStripMenuItem6,
			this.toolStripMenuItem7,
			this.toolStripMenuItem8,
			this.toolStripMenuItem9,
			this.toolStripMenuItem10,
			this.toolStripMenuItem11,
			this.toolStripMenuItem12,
			this.toolStripMenuItem13,
			this.toolStripMenuItem14,
			this.toolStripMenuItem15,
			this.toolStripMenuItem16,
			this.toolStripMenuItem17,
			this.toolStripMenuItem18,
			this.toolStripSeparator2,
			this.toolStripMenuItem19,
			this.toolStripMenuItem20,
			this.toolStripMenuItem21,
			this.toolStripMenuItem22,
			this.toolStripMenuItem23,
			this.toolStripMenuItem24,
			this.toolStripMenuItem25,
			this.toolStripMenuItem26,
			this.toolStripMenuItem27,
			this.toolStripMenuItem28,
			this.toolStripSeparator3,
			this.toolStripMenuItem29,
			this.toolStripMenuItem30,
			this.toolStripMenuItem31,
			this.toolStripMenuItem32,
			this.mnuIncludeStatistics,
			this.toolStripMenuItem33,
			this.toolStripMenuItem34,
			this.toolStripMenuItem35,
			this.toolStripMenuItem36,
			this.toolStripMenuItem37,
			this.toolStripMenuItem38,
			this.toolStripSeparator4,
			this.toolStripMenuItem39,
			this.toolStripMenuItem40,
			this.toolStripMenuItem41,
			this.toolStripMenuItem42,
			this.toolStripMenuItem43,
			this.toolStripMenuItem44,
			this.toolStripMenuItem45,
			this.toolStripMenuItem46,
			this.toolStripMenuItem47,
			this.toolStripMenuItem48,
			this.toolStripMenuItem49,
			this.toolStripMenuItem50,
			this.toolStripMenuItem51,
			this.toolStripMenuItem52,
			this.toolStripMenuItem53,
			this.toolStripSeparator5,
			this.toolStripSeparator6,
			this.toolStripMenuItem54,
			this.toolStripMenuItem55,
			this.toolStripMenuItem56,
			this.toolStripSeparator7,
			this.toolStripSeparator8,
			this.toolStripMenuItem57,
			this.toolStripMenuItem58,
			this.toolStripMenuItem59,
			this.toolStripMenuItem60,
			this.toolStripMenuItem61,
			this.toolStripSeparator9,
			this.toolStripSeparator10,
			this.toolStripMenuItem62,
			this.toolStripMenuItem63,
			this.toolStripMenuItem64,
			this.toolStripMenuItem65,
			this.toolStripMenuItem66,
			this.toolStripMenuItem67,
			this.toolStripMenuItem68,
			this.toolStripSeparator11,
			this.toolStripSeparator12,
			this.toolStripMenuItem69,
			this.toolStripMenuItem70,
			this.toolStripMenuItem71,
			this.toolStripMenuItem72,
			this.toolStripMenuItem73,
			this.toolStripMenuItem74,
			this.toolStripMenuItem75,
			this.toolStripSeparator13,
			this.toolStripMenuItem76,
			this.toolStripMenuItem77,
			this.toolStripMenuItem78,
			this.toolStripMenuItem79,
			this.toolStripMenuItem80,
			this.toolStripMenuItem81,
			this.toolStripMenuItem82,
			this.toolStripMenuItem83,
			this.toolStripMenuItem84,
			this.toolStripSeparator14,
			this.toolStripMenuItem85});
		this.mainContextMenu.Name = "mainContextMenu";
		this.mainContextMenu.Size = new System.Drawing.Size(221, 400);
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem1.Text = "toolStripMenuItem1";
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Name = "toolStripMenuItem2";
		this.toolStripMenuItem2.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem2.Text = "toolStripMenuItem2";
		// 
		// toolStripMenuItem3
		// 
		this.toolStripMenuItem3.Name = "toolStripMenuItem3";
		this.toolStripMenuItem3.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem3.Text = "toolStripMenuItem3";
		// 
		// toolStripMenuItem4
		// 
		this.toolStripMenuItem4.Name = "toolStripMenuItem4";
		this.toolStripMenuItem4.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem4.Text = "toolStripMenuItem4";
		// 
		// toolStripMenuItem5
		// 
		this.toolStripMenuItem5.Name = "toolStripMenuItem5";
		this.toolStripMenuItem5.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem5.Text = "toolStripMenuItem5";
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem6
		// 
		this.toolStripMenuItem6.Name = "toolStripMenuItem6";
		this.toolStripMenuItem6.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem6.Text = "toolStripMenuItem6";
		// 
		// toolStripMenuItem7
		// 
		this.toolStripMenuItem7.Name = "toolStripMenuItem7";
		this.toolStripMenuItem7.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem7.Text = "toolStripMenuItem7";
		// 
		// toolStripMenuItem8
		// 
		this.toolStripMenuItem8.Name = "toolStripMenuItem8";
		this.toolStripMenuItem8.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem8.Text = "toolStripMenuItem8";
		// 
		// toolStripMenuItem9
		// 
		this.toolStripMenuItem9.Name = "toolStripMenuItem9";
		this.toolStripMenuItem9.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem9.Text = "toolStripMenuItem9";
		// 
		// toolStripMenuItem10
		// 
		this.toolStripMenuItem10.Name = "toolStripMenuItem10";
		this.toolStripMenuItem10.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem10.Text = "toolStripMenuItem10";
		// 
		// toolStripMenuItem11
		// 
		this.toolStripMenuItem11.Name = "toolStripMenuItem11";
		this.toolStripMenuItem11.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem11.Text = "toolStripMenuItem11";
		// 
		// toolStripMenuItem12
		// 
		this.toolStripMenuItem12.Name = "toolStripMenuItem12";
		this.toolStripMenuItem12.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem12.Text = "toolStripMenuItem12";
		// 
		// toolStripMenuItem13
		// 
		this.toolStripMenuItem13.Name = "toolStripMenuItem13";
		this.toolStripMenuItem13.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem13.Text = "toolStripMenuItem13";
		// 
		// toolStripMenuItem14
		// 
		this.toolStripMenuItem14.Name = "toolStripMenuItem14";
		this.toolStripMenuItem14.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem14.Text = "toolStripMenuItem14";
		// 
		// toolStripMenuItem15
		// 
		this.toolStripMenuItem15.Name = "toolStripMenuItem15";
		this.toolStripMenuItem15.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem15.Text = "toolStripMenuItem15";
		// 
		// toolStripMenuItem16
		// 
		this.toolStripMenuItem16.Name = "toolStripMenuItem16";
		this.toolStripMenuItem16.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem16.Text = "toolStripMenuItem16";
		// 
		// toolStripMenuItem17
		// 
		this.toolStripMenuItem17.Name = "toolStripMenuItem17";
		this.toolStripMenuItem17.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem17.Text = "toolStripMenuItem17";
		// 
		// toolStripMenuItem18
		// 
		this.toolStripMenuItem18.Name = "toolStripMenuItem18";
		this.toolStripMenuItem18.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem18.Text = "toolStripMenuItem18";
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem19
		// 
		this.toolStripMenuItem19.Name = "toolStripMenuItem19";
		this.toolStripMenuItem19.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem19.Text = "toolStripMenuItem19";
		// 
		// toolStripMenuItem20
		// 
		this.toolStripMenuItem20.Name = "toolStripMenuItem20";
		this.toolStripMenuItem20.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem20.Text = "toolStripMenuItem20";
		// 
		// toolStripMenuItem21
		// 
		this.toolStripMenuItem21.Name = "toolStripMenuItem21";
		this.toolStripMenuItem21.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem21.Text = "toolStripMenuItem21";
		// 
		// toolStripMenuItem22
		// 
		this.toolStripMenuItem22.Name = "toolStripMenuItem22";
		this.toolStripMenuItem22.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem22.Text = "toolStripMenuItem22";
		// 
		// toolStripMenuItem23
		// 
		this.toolStripMenuItem23.Name = "toolStripMenuItem23";
		this.toolStripMenuItem23.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem23.Text = "toolStripMenuItem23";
		// 
		// toolStripMenuItem24
		// 
		this.toolStripMenuItem24.Name = "toolStripMenuItem24";
		this.toolStripMenuItem24.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem24.Text = "toolStripMenuItem24";
		// 
		// toolStripMenuItem25
		// 
		this.toolStripMenuItem25.Name = "toolStripMenuItem25";
		this.toolStripMenuItem25.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem25.Text = "toolStripMenuItem25";
		// 
		// toolStripMenuItem26
		// 
		this.toolStripMenuItem26.Name = "toolStripMenuItem26";
		this.toolStripMenuItem26.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem26.Text = "toolStripMenuItem26";
		// 
		// toolStripMenuItem27
		// 
		this.toolStripMenuItem27.Name = "toolStripMenuItem27";
		this.toolStripMenuItem27.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem27.Text = "toolStripMenuItem27";
		// 
		// toolStripMenuItem28
		// 
		this.toolStripMenuItem28.Name = "toolStripMenuItem28";
		this.toolStripMenuItem28.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem28.Text = "toolStripMenuItem28";
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem29
		// 
		this.toolStripMenuItem29.Name = "toolStripMenuItem29";
		this.toolStripMenuItem29.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem29.Text = "toolStripMenuItem29";
		// 
		// toolStripMenuItem30
		// 
		this.toolStripMenuItem30.Name = "toolStripMenuItem30";
		this.toolStripMenuItem30.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem30.Text = "toolStripMenuItem30";
		// 
		// toolStripMenuItem31
		// 
		this.toolStripMenuItem31.Name = "toolStripMenuItem31";
		this.toolStripMenuItem31.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem31.Text = "toolStripMenuItem31";
		// 
		// toolStripMenuItem32
		// 
		this.toolStripMenuItem32.Name = "toolStripMenuItem32";
		this.toolStripMenuItem32.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem32.Text = "toolStripMenuItem32";
		// 
		// mnuIncludeStatistics
		// 
		this.mnuIncludeStatistics.Name = "mnuIncludeStatistics";
		this.mnuIncludeStatistics.Size = new System.Drawing.Size(220, 22);
		this.mnuIncludeStatistics.Text = "mnuIncludeStatistics";
		// 
		// toolStripMenuItem33
		// 
		this.toolStripMenuItem33.Name = "toolStripMenuItem33";
		this.toolStripMenuItem33.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem33.Text = "toolStripMenuItem33";
		// 
		// toolStripMenuItem34
		// 
		this.toolStripMenuItem34.Name = "toolStripMenuItem34";
		this.toolStripMenuItem34.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem34.Text = "toolStripMenuItem34";
		// 
		// toolStripMenuItem35
		// 
		this.toolStripMenuItem35.Name = "toolStripMenuItem35";
		this.toolStripMenuItem35.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem35.Text = "toolStripMenuItem35";
		// 
		// toolStripMenuItem36
		// 
		this.toolStripMenuItem36.Name = "toolStripMenuItem36";
		this.toolStripMenuItem36.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem36.Text = "toolStripMenuItem36";
		// 
		// toolStripMenuItem37
		// 
		this.toolStripMenuItem37.Name = "toolStripMenuItem37";
		this.toolStripMenuItem37.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem37.Text = "toolStripMenuItem37";
		// 
		// toolStripMenuItem38
		// 
		this.toolStripMenuItem38.Name = "toolStripMenuItem38";
		this.toolStripMenuItem38.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem38.Text = "toolStripMenuItem38";
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		this.toolStripSeparator4.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem39
		// 
		this.toolStripMenuItem39.Name = "toolStripMenuItem39";
		this.toolStripMenuItem39.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem39.Text = "toolStripMenuItem39";
		// 
		// toolStripMenuItem40
		// 
		this.toolStripMenuItem40.Name = "toolStripMenuItem40";
		this.toolStripMenuItem40.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem40.Text = "toolStripMenuItem40";
		// 
		// toolStripMenuItem41
		// 
		this.toolStripMenuItem41.Name = "toolStripMenuItem41";
		this.toolStripMenuItem41.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem41.Text = "toolStripMenuItem41";
		// 
		// toolStripMenuItem42
		// 
		this.toolStripMenuItem42.Name = "toolStripMenuItem42";
		this.toolStripMenuItem42.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem42.Text = "toolStripMenuItem42";
		// 
		// toolStripMenuItem43
		// 
		this.toolStripMenuItem43.Name = "toolStripMenuItem43";
		this.toolStripMenuItem43.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem43.Text = "toolStripMenuItem43";
		// 
		// toolStripMenuItem44
		// 
		this.toolStripMenuItem44.Name = "toolStripMenuItem44";
		this.toolStripMenuItem44.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem44.Text = "toolStripMenuItem44";
		// 
		// toolStripMenuItem45
		// 
		this.toolStripMenuItem45.Name = "toolStripMenuItem45";
		this.toolStripMenuItem45.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem45.Text = "toolStripMenuItem45";
		// 
		// toolStripMenuItem46
		// 
		this.toolStripMenuItem46.Name = "toolStripMenuItem46";
		this.toolStripMenuItem46.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem46.Text = "toolStripMenuItem46";
		// 
		// toolStripMenuItem47
		// 
		this.toolStripMenuItem47.Name = "toolStripMenuItem47";
		this.toolStripMenuItem47.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem47.Text = "toolStripMenuItem47";
		// 
		// toolStripMenuItem48
		// 
		this.toolStripMenuItem48.Name = "toolStripMenuItem48";
		this.toolStripMenuItem48.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem48.Text = "toolStripMenuItem48";
		// 
		// toolStripMenuItem49
		// 
		this.toolStripMenuItem49.Name = "toolStripMenuItem49";
		this.toolStripMenuItem49.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem49.Text = "toolStripMenuItem49";
		// 
		// toolStripMenuItem50
		// 
		this.toolStripMenuItem50.Name = "toolStripMenuItem50";
		this.toolStripMenuItem50.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem50.Text = "toolStripMenuItem50";
		// 
		// toolStripMenuItem51
		// 
		this.toolStripMenuItem51.Name = "toolStripMenuItem51";
		this.toolStripMenuItem51.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem51.Text = "toolStripMenuItem51";
		// 
		// toolStripMenuItem52
		// 
		this.toolStripMenuItem52.Name = "toolStripMenuItem52";
		this.toolStripMenuItem52.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem52.Text = "toolStripMenuItem52";
		// 
		// toolStripMenuItem53
		// 
		this.toolStripMenuItem53.Name = "toolStripMenuItem53";
		this.toolStripMenuItem53.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem53.Text = "toolStripMenuItem53";
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = "toolStripSeparator5";
		this.toolStripSeparator5.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripSeparator6
		// 
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		this.toolStripSeparator6.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem54
		// 
		this.toolStripMenuItem54.Name = "toolStripMenuItem54";
		this.toolStripMenuItem54.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem54.Text = "toolStripMenuItem54";
		// 
		// toolStripMenuItem55
		// 
		this.toolStripMenuItem55.Name = "toolStripMenuItem55";
		this.toolStripMenuItem55.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem55.Text = "toolStripMenuItem55";
		// 
		// toolStripMenuItem56
		// 
		this.toolStripMenuItem56.Name = "toolStripMenuItem56";
		this.toolStripMenuItem56.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem56.Text = "toolStripMenuItem56";
		// 
		// toolStripSeparator7
		// 
		this.toolStripSeparator7.Name = "toolStripSeparator7";
		this.toolStripSeparator7.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripSeparator8
		// 
		this.toolStripSeparator8.Name = "toolStripSeparator8";
		this.toolStripSeparator8.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem57
		// 
		this.toolStripMenuItem57.Name = "toolStripMenuItem57";
		this.toolStripMenuItem57.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem57.Text = "toolStripMenuItem57";
		// 
		// toolStripMenuItem58
		// 
		this.toolStripMenuItem58.Name = "toolStripMenuItem58";
		this.toolStripMenuItem58.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem58.Text = "toolStripMenuItem58";
		// 
		// toolStripMenuItem59
		// 
		this.toolStripMenuItem59.Name = "toolStripMenuItem59";
		this.toolStripMenuItem59.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem59.Text = "toolStripMenuItem59";
		// 
		// toolStripMenuItem60
		// 
		this.toolStripMenuItem60.Name = "toolStripMenuItem60";
		this.toolStripMenuItem60.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem60.Text = "toolStripMenuItem60";
		// 
		// toolStripMenuItem61
		// 
		this.toolStripMenuItem61.Name = "toolStripMenuItem61";
		this.toolStripMenuItem61.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem61.Text = "toolStripMenuItem61";
		// 
		// toolStripSeparator9
		// 
		this.toolStripSeparator9.Name = "toolStripSeparator9";
		this.toolStripSeparator9.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripSeparator10
		// 
		this.toolStripSeparator10.Name = "toolStripSeparator10";
		this.toolStripSeparator10.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem62
		// 
		this.toolStripMenuItem62.Name = "toolStripMenuItem62";
		this.toolStripMenuItem62.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem62.Text = "toolStripMenuItem62";
		// 
		// toolStripMenuItem63
		// 
		this.toolStripMenuItem63.Name = "toolStripMenuItem63";
		this.toolStripMenuItem63.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem63.Text = "toolStripMenuItem63";
		// 
		// toolStripMenuItem64
		// 
		this.toolStripMenuItem64.Name = "toolStripMenuItem64";
		this.toolStripMenuItem64.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem64.Text = "toolStripMenuItem64";
		// 
		// toolStripMenuItem65
		// 
		this.toolStripMenuItem65.Name = "toolStripMenuItem65";
		this.toolStripMenuItem65.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem65.Text = "toolStripMenuItem65";
		// 
		// toolStripMenuItem66
		// 
		this.toolStripMenuItem66.Name = "toolStripMenuItem66";
		this.toolStripMenuItem66.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem66.Text = "toolStripMenuItem66";
		// 
		// toolStripMenuItem67
		// 
		this.toolStripMenuItem67.Name = "toolStripMenuItem67";
		this.toolStripMenuItem67.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem67.Text = "toolStripMenuItem67";
		// 
		// toolStripMenuItem68
		// 
		this.toolStripMenuItem68.Name = "toolStripMenuItem68";
		this.toolStripMenuItem68.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem68.Text = "toolStripMenuItem68";
		// 
		// toolStripSeparator11
		// 
		this.toolStripSeparator11.Name = "toolStripSeparator11";
		this.toolStripSeparator11.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripSeparator12
		// 
		this.toolStripSeparator12.Name = "toolStripSeparator12";
		this.toolStripSeparator12.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem69
		// 
		this.toolStripMenuItem69.Name = "toolStripMenuItem69";
		this.toolStripMenuItem69.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem69.Text = "toolStripMenuItem69";
		// 
		// toolStripMenuItem70
		// 
		this.toolStripMenuItem70.Name = "toolStripMenuItem70";
		this.toolStripMenuItem70.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem70.Text = "toolStripMenuItem70";
		// 
		// toolStripMenuItem71
		// 
		this.toolStripMenuItem71.Name = "toolStripMenuItem71";
		this.toolStripMenuItem71.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem71.Text = "toolStripMenuItem71";
		// 
		// toolStripMenuItem72
		// 
		this.toolStripMenuItem72.Name = "toolStripMenuItem72";
		this.toolStripMenuItem72.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem72.Text = "toolStripMenuItem72";
		// 
		// toolStripMenuItem73
		// 
		this.toolStripMenuItem73.Name = "toolStripMenuItem73";
		this.toolStripMenuItem73.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem73.Text = "toolStripMenuItem73";
		// 
		// toolStripMenuItem74
		// 
		this.toolStripMenuItem74.Name = "toolStripMenuItem74";
		this.toolStripMenuItem74.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem74.Text = "toolStripMenuItem74";
		// 
		// toolStripMenuItem75
		// 
		this.toolStripMenuItem75.Name = "toolStripMenuItem75";
		this.toolStripMenuItem75.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem75.Text = "toolStripMenuItem75";
		// 
		// toolStripSeparator13
		// 
		this.toolStripSeparator13.Name = "toolStripSeparator13";
		this.toolStripSeparator13.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem76
		// 
		this.toolStripMenuItem76.Name = "toolStripMenuItem76";
		this.toolStripMenuItem76.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem76.Text = "toolStripMenuItem76";
		// 
		// toolStripMenuItem77
		// 
		this.toolStripMenuItem77.Name = "toolStripMenuItem77";
		this.toolStripMenuItem77.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem77.Text = "toolStripMenuItem77";
		// 
		// toolStripMenuItem78
		// 
		this.toolStripMenuItem78.Name = "toolStripMenuItem78";
		this.toolStripMenuItem78.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem78.Text = "toolStripMenuItem78";
		// 
		// toolStripMenuItem79
		// 
		this.toolStripMenuItem79.Name = "toolStripMenuItem79";
		this.toolStripMenuItem79.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem79.Text = "toolStripMenuItem79";
		// 
		// toolStripMenuItem80
		// 
		this.toolStripMenuItem80.Name = "toolStripMenuItem80";
		this.toolStripMenuItem80.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem80.Text = "toolStripMenuItem80";
		// 
		// toolStripMenuItem81
		// 
		this.toolStripMenuItem81.Name = "toolStripMenuItem81";
		this.toolStripMenuItem81.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem81.Text = "toolStripMenuItem81";
		// 
		// toolStripMenuItem82
		// 
		this.toolStripMenuItem82.Name = "toolStripMenuItem82";
		this.toolStripMenuItem82.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem82.Text = "toolStripMenuItem82";
		// 
		// toolStripMenuItem83
		// 
		this.toolStripMenuItem83.Name = "toolStripMenuItem83";
		this.toolStripMenuItem83.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem83.Text = "toolStripMenuItem83";
		// 
		// toolStripMenuItem84
		// 
		this.toolStripMenuItem84.Name = "toolStripMenuItem84";
		this.toolStripMenuItem84.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem84.Text = "toolStripMenuItem84";
		// 
		// toolStripSeparator14
		// 
		this.toolStripSeparator14.Name = "toolStripSeparator14";
		this.toolStripSeparator14.Size = new System.Drawing.Size(217, 6);
		// 
		// toolStripMenuItem85
		// 
		this.toolStripMenuItem85.Name = "toolStripMenuItem85";
		this.toolStripMenuItem85.Size = new System.Drawing.Size(220, 22);
		this.toolStripMenuItem85.Text = "toolStripMenuItem85";
		// 
		// imageList1
		// 
		this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// picMain
		// 
		this.picMain.BackColor = System.Drawing.Color.Black;
		this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.picMain.Location = new System.Drawing.Point(0, 0);
		this.picMain.Size = new System.Drawing.Size(800, 300);
		this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.picMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseClick);
		this.picMain.Name = "picMain";
		this.picMain.TabIndex = 0;
		this.picMain.TabStop = false;
		// 
		// pictureBox1
		// 
		this.pictureBox1.Location = new System.Drawing.Point(16, 0);
		this.pictureBox1.Size = new System.Drawing.Size(16, 16);
		this.pictureBox1.Visible = false;
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.TabIndex = 1;
		this.pictureBox1.TabStop = false;
		// 
		// pictureBox2
		// 
		this.pictureBox2.Location = new System.Drawing.Point(32, 0);
		this.pictureBox2.Size = new System.Drawing.Size(16, 16);
		this.pictureBox2.Visible = false;
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.TabIndex = 2;
		this.pictureBox2.TabStop = false;
		// 
		// pictureBox3
		// 
		this.pictureBox3.Location = new System.Drawing.Point(48, 0);
		this.pictureBox3.Size = new System.Drawing.Size(16, 16);
		this.pictureBox3.Visible = false;
		this.pictureBox3.Name = "pictureBox3";
		this.pictureBox3.TabIndex = 3;
		this.pictureBox3.TabStop = false;
		// 
		// picUnchecked
		// 
		this.picUnchecked.Location = new System.Drawing.Point(64, 0);
		this.picUnchecked.Size = new System.Drawing.Size(16, 16);
		this.picUnchecked.Visible = false;
		this.picUnchecked.Name = "picUnchecked";
		this.picUnchecked.TabIndex = 4;
		this.picUnchecked.TabStop = false;
		// 
		// pictureBox4
		// 
		this.pictureBox4.Location = new System.Drawing.Point(80, 0);
		this.pictureBox4.Size = new System.Drawing.Size(16, 16);
		this.pictureBox4.Visible = false;
		this.pictureBox4.Name = "pictureBox4";
		this.pictureBox4.TabIndex = 5;
		this.pictureBox4.TabStop = false;
		// 
		// pictureBox5
		// 
		this.pictureBox5.Location = new System.Drawing.Point(96, 0);
		this.pictureBox5.Size = new System.Drawing.Size(16, 16);
		this.pictureBox5.Visible = false;
		this.pictureBox5.Name = "pictureBox5";
		this.pictureBox5.TabIndex = 6;
		this.pictureBox5.TabStop = false;
		// 
		// pictureBox6
		// 
		this.pictureBox6.Location = new System.Drawing.Point(112, 0);
		this.pictureBox6.Size = new System.Drawing.Size(16, 16);
		this.pictureBox6.Visible = false;
		this.pictureBox6.Name = "pictureBox6";
		this.pictureBox6.TabIndex = 7;
		this.pictureBox6.TabStop = false;
		// 
		// MainForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.Black;
		this.ClientSize = new System.Drawing.Size(800, 300);
		this.Controls.Add(this.pictureBox6);
		this.Controls.Add(this.pictureBox5);
		this.Controls.Add(this.pictureBox4);
		this.Controls.Add(this.picUnchecked);
		this.Controls.Add(this.pictureBox3);
		this.Controls.Add(this.pictureBox2);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.picMain);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "MainForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.mainContextMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picUnchecked)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
		this.ResumeLayout(false);
	}
}
