using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

internal sealed partial class ExplorerForm : RoundedBackgroundForm
{
	private MainForm mainForm;

	private Label infoLabel;

	private bool isInitializing;

	private bool isRefreshing;

	internal ExplorerForm.NavigationState navigationState;

	private ArrayList items;

	private IContainer components;

	private TreeView treeView1;

	private PictureBox dropPictureBox;

	private Panel panel1;

	private Button button1;

	private GroupBox groupBox1;

	private PictureBox pictureBox1;

	private PictureBox pictureBox2;

	private ImageList imageList;

	private Button button2;

	private PictureBox pictureBox3;

	private Button button3;

	private Button button4;

	private Button button5;

	private ToolTip toolTip;

	private SplitContainer splitContainer;

	private TreeView treeView2;

	private ComboBox filterComboBox;

	private Label label2;

	private PictureBox pictureBox4;

	private Label label3;

	private Label label4;

	private Button button6;

	private ElementHost elementHost;

	private ToolbarControl toolbar;

	private string currentText = string.Empty;

	public ExplorerForm()
	{
		this.InitializeComponent();
		this.mainForm = AppHelper.MainWindow;
		this.treeView1.ImageList = this.imageList;
		this.treeView2.ImageList = this.imageList;
		this.dropPictureBox.AllowDrop = true;
		this.LoadTree();
		this.mainForm.AddDecksChangedHandler(delegate { this.LoadTree(); });
		try
		{
			this.isInitializing = true;
			this.filterComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635210899)));
			this.filterComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635210894)));
			this.filterComboBox.SelectedIndex = 0;
		}
		finally
		{
			this.isInitializing = false;
		}
		if (!AppHelper.IsOfflineMode())
		{
			this.items = this.mainForm.GetItems(string.Empty);
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys key)
	{
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs e = new KeyEventArgs(key);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
		}
		return base.ProcessCmdKey(ref msg, key);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private sealed class ItemInfo
	{
		internal int itemId;

		internal string itemName;

		internal string itemPath;

		internal string itemType;

		internal int itemSize;

		public ItemInfo()
		{
		}
	}
}
