using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Documents;
using System.Data;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using App;

/// <summary>
/// Editor window for the current card. It holds lwb, personal and universal texts and notes in
/// three data stores, all indexed by the same zero-based card number.
/// </summary>
internal sealed class MainForm8 : RoundedBackgroundForm
{
	private TabControl tabControl;

	private Label lwbHeaderLabel;

	private TabPage lwbTabPage;

	private TabPage personalTabPage;

	private Label pageCountLabel;

	private TextBox pageTextBox;

	private Button lastButton;

	private Button nextButton;

	private Button previousButton;

	private Button firstButton;

	private Panel lwbPanel;

	private PictureBox lwbNotesPicture;

	private PictureBox lwbTextPicture;

	private Label personalHeaderLabel;

	private Panel personalPanel;

	private SplitContainer personalSplit;

	private PictureBox personalTextPicture;

	private PictureBox personalNotesPicture;

	private CheckBox syncCheckBox;

	private Button saveButton;

	private ImageList navigationImages;

	private IContainer components;

	private CheckBox singleLineCheckBox;

	private Label titleLabel;

	private TextBox titleTextBox;

	private ComboBox listSourceComboBox;

	private GroupBox listGroupBox;

	private Button loadListButton;

	private SplitContainer lwbSplit;

	private SplitContainer lwbTextSplit;

	private SplitContainer lwbNotesSplit;

	private SplitContainer personalTextSplit;

	private SplitContainer personalNotesSplit;

	private TabPage universalTabPage;

	private Panel universalPanel;

	private SplitContainer universalSplit;

	private SplitContainer universalTextSplit;

	private PictureBox universalTextPicture;

	private SplitContainer universalNotesSplit;

	private PictureBox universalNotesPicture;

	private Label universalHeaderLabel;

	private System.Windows.Forms.Integration.ElementHost lwbTextHost;

	private ContentPane lwbTextEditor;

	private System.Windows.Forms.Integration.ElementHost lwbNotesHost;

	private ContentPane lwbNotesEditor;

	private System.Windows.Forms.Integration.ElementHost personalTextHost;

	private ContentPane personalTextEditor;

	private System.Windows.Forms.Integration.ElementHost personalNotesHost;

	private ContentPane personalNotesEditor;

	private System.Windows.Forms.Integration.ElementHost universalTextHost;

	private ContentPane universalTextEditor;

	private System.Windows.Forms.Integration.ElementHost universalNotesHost;

	private ContentPane universalNotesEditor;

	private DataStore lwbStore;

	private DataStore personalStore;

	private DataStore universalStore;

	private MainForm mainForm;

	private bool isDirty;

	private bool lwbDirty;

	private bool personalDirty;

	private bool universalDirty;

	private int currentPage;

	private bool isLoading;

	private TextBox lastTextBox;

	private string currentTitle = string.Empty;

	public MainForm8()
	{
		InitializeComponent();
	}

	internal MainForm8(MainForm owner)
	{
		mainForm = owner;
		InitializeComponent();
		mainForm.GetSpreadForm().AddNotifiedHandler(OnOwnerNotified);
		mainForm.GetSpreadForm().AddLanguageChanged(OnOwnerLanguageChanged);
		mainForm.AddSavingHandler(OnOwnerSaving);
		mainForm.AddSessionChangedHandler(OnOwnerSessionChanged);
		mainForm.AddSelectionChangedHandler(OnOwnerSelectionChanged);
		lwbStore = new DataStore();
		personalStore = new DataStore();
		universalStore = new DataStore();
		currentPage = 0;
		ApplyLocalization();
		lwbTabPage.ImageIndex = 0;
		personalTabPage.ImageIndex = 1;
		tabControl.SelectedTab = lwbTabPage;
		listSourceComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635228144)));
		listSourceComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635228156)));
		listSourceComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635198297)));
		listSourceComboBox.SelectedIndex = 0;
		firstButton.Image = navigationImages.Images[StringLookup.Get(1635198286)];
		lastButton.Image = navigationImages.Images[StringLookup.Get(1635198334)];
		nextButton.Image = navigationImages.Images[StringLookup.Get(1635198313)];
		previousButton.Image = navigationImages.Images[StringLookup.Get(1635198616)];
		// The sync state is restored from settings. Assigning Checked raises CheckedChanged, which
		// writes the same value back.
		syncCheckBox.Checked = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635198607), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585);
		// These handlers are attached after InitializeComponent, so the editors exist and the form
		// is not yet visible.
		lwbTextEditor.GetTextBox().TextChanged += Editor_TextChanged;
		lwbNotesEditor.GetTextBox().TextChanged += Editor_TextChanged;
		personalTextEditor.GetTextBox().TextChanged += Editor_TextChanged;
		personalNotesEditor.GetTextBox().TextChanged += Editor_TextChanged;
		universalTextEditor.GetTextBox().TextChanged += Editor_TextChanged;
		universalNotesEditor.GetTextBox().TextChanged += Editor_TextChanged;
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm8));
		tabControl = new TabControl();
		lwbTabPage = new TabPage();
		lwbPanel = new Panel();
		lwbSplit = new SplitContainer();
		lwbTextSplit = new SplitContainer();
		lwbTextPicture = new PictureBox();
		lwbTextHost = new System.Windows.Forms.Integration.ElementHost();
		lwbTextEditor = new ContentPane();
		lwbNotesSplit = new SplitContainer();
		lwbNotesPicture = new PictureBox();
		lwbNotesHost = new System.Windows.Forms.Integration.ElementHost();
		lwbNotesEditor = new ContentPane();
		lwbHeaderLabel = new Label();
		personalTabPage = new TabPage();
		personalPanel = new Panel();
		personalSplit = new SplitContainer();
		personalTextSplit = new SplitContainer();
		personalTextHost = new System.Windows.Forms.Integration.ElementHost();
		personalTextEditor = new ContentPane();
		personalTextPicture = new PictureBox();
		personalNotesSplit = new SplitContainer();
		personalNotesHost = new System.Windows.Forms.Integration.ElementHost();
		personalNotesEditor = new ContentPane();
		personalNotesPicture = new PictureBox();
		personalHeaderLabel = new Label();
		universalTabPage = new TabPage();
		universalPanel = new Panel();
		universalSplit = new SplitContainer();
		universalTextSplit = new SplitContainer();
		universalTextPicture = new PictureBox();
		universalTextHost = new System.Windows.Forms.Integration.ElementHost();
		universalTextEditor = new ContentPane();
		universalNotesSplit = new SplitContainer();
		universalNotesPicture = new PictureBox();
		universalNotesHost = new System.Windows.Forms.Integration.ElementHost();
		universalNotesEditor = new ContentPane();
		universalHeaderLabel = new Label();
		pageCountLabel = new Label();
		pageTextBox = new TextBox();
		lastButton = new Button();
		nextButton = new Button();
		previousButton = new Button();
		firstButton = new Button();
		syncCheckBox = new CheckBox();
		saveButton = new Button();
		navigationImages = new ImageList(components);
		singleLineCheckBox = new CheckBox();
		titleLabel = new Label();
		titleTextBox = new TextBox();
		listSourceComboBox = new ComboBox();
		listGroupBox = new GroupBox();
		loadListButton = new Button();
		tabControl.SuspendLayout();
		lwbTabPage.SuspendLayout();
		lwbPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)lwbSplit).BeginInit();
		lwbSplit.Panel1.SuspendLayout();
		lwbSplit.Panel2.SuspendLayout();
		lwbSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)lwbTextSplit).BeginInit();
		lwbTextSplit.Panel1.SuspendLayout();
		lwbTextSplit.Panel2.SuspendLayout();
		lwbTextSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)lwbTextPicture).BeginInit();
		((System.ComponentModel.ISupportInitialize)lwbNotesSplit).BeginInit();
		lwbNotesSplit.Panel1.SuspendLayout();
		lwbNotesSplit.Panel2.SuspendLayout();
		lwbNotesSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)lwbNotesPicture).BeginInit();
		personalTabPage.SuspendLayout();
		personalPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)personalSplit).BeginInit();
		personalSplit.Panel1.SuspendLayout();
		personalSplit.Panel2.SuspendLayout();
		personalSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)personalTextSplit).BeginInit();
		personalTextSplit.Panel1.SuspendLayout();
		personalTextSplit.Panel2.SuspendLayout();
		personalTextSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)personalTextPicture).BeginInit();
		((System.ComponentModel.ISupportInitialize)personalNotesSplit).BeginInit();
		personalNotesSplit.Panel1.SuspendLayout();
		personalNotesSplit.Panel2.SuspendLayout();
		personalNotesSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)personalNotesPicture).BeginInit();
		universalTabPage.SuspendLayout();
		universalPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)universalSplit).BeginInit();
		universalSplit.Panel1.SuspendLayout();
		universalSplit.Panel2.SuspendLayout();
		universalSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)universalTextSplit).BeginInit();
		universalTextSplit.Panel1.SuspendLayout();
		universalTextSplit.Panel2.SuspendLayout();
		universalTextSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)universalTextPicture).BeginInit();
		((System.ComponentModel.ISupportInitialize)universalNotesSplit).BeginInit();
		universalNotesSplit.Panel1.SuspendLayout();
		universalNotesSplit.Panel2.SuspendLayout();
		universalNotesSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)universalNotesPicture).BeginInit();
		listGroupBox.SuspendLayout();
		SuspendLayout();
		tabControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		tabControl.Controls.Add(lwbTabPage);
		tabControl.Controls.Add(personalTabPage);
		tabControl.Controls.Add(universalTabPage);
		tabControl.Location = new Point(21, 69);
		tabControl.Name = StringLookup.Get(1635198625);
		tabControl.SelectedIndex = 0;
		tabControl.Size = new Size(912, 672);
		tabControl.TabIndex = 9;
		lwbTabPage.Controls.Add(lwbPanel);
		lwbTabPage.Controls.Add(lwbHeaderLabel);
		lwbTabPage.Location = new Point(4, 23);
		lwbTabPage.Name = StringLookup.Get(1635198675);
		lwbTabPage.Size = new Size(904, 645);
		lwbTabPage.TabIndex = 0;
		lwbTabPage.Text = StringLookup.Get(1635198684);
		lwbPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		lwbPanel.BackColor = SystemColors.Control;
		lwbPanel.Controls.Add(lwbSplit);
		lwbPanel.Location = new Point(8, 51);
		lwbPanel.Name = StringLookup.Get(1635198666);
		lwbPanel.Size = new Size(888, 575);
		lwbPanel.TabIndex = 21;
		lwbSplit.Dock = DockStyle.Fill;
		lwbSplit.Location = new Point(0, 0);
		lwbSplit.Name = StringLookup.Get(1635198708);
		lwbSplit.Orientation = Orientation.Horizontal;
		lwbSplit.Panel1.Controls.Add(lwbTextSplit);
		lwbSplit.Panel2.Controls.Add(lwbNotesSplit);
		lwbSplit.Size = new Size(888, 575);
		lwbSplit.SplitterDistance = 285;
		lwbSplit.TabIndex = 25;
		lwbSplit.TabStop = false;
		lwbTextSplit.Dock = DockStyle.Fill;
		lwbTextSplit.Location = new Point(0, 0);
		lwbTextSplit.Name = StringLookup.Get(1635198688);
		lwbTextSplit.Panel1.Controls.Add(lwbTextPicture);
		lwbTextSplit.Panel2.Controls.Add(lwbTextHost);
		lwbTextSplit.Size = new Size(888, 285);
		lwbTextSplit.SplitterDistance = 206;
		lwbTextSplit.TabIndex = 26;
		lwbTextSplit.TabStop = false;
		lwbTextPicture.BackColor = Color.Black;
		lwbTextPicture.BorderStyle = BorderStyle.Fixed3D;
		lwbTextPicture.Dock = DockStyle.Fill;
		lwbTextPicture.Location = new Point(0, 0);
		lwbTextPicture.Name = StringLookup.Get(1635198483);
		lwbTextPicture.Size = new Size(206, 285);
		lwbTextPicture.TabIndex = 14;
		lwbTextPicture.TabStop = false;
		lwbTextPicture.Paint += Picture_Paint;
		lwbTextPicture.Resize += LwbTextPicture_Resize;
		lwbTextHost.Dock = DockStyle.Fill;
		lwbTextHost.Location = new Point(0, 0);
		lwbTextHost.Name = StringLookup.Get(1635197600);
		lwbTextHost.Size = new Size(678, 285);
		lwbTextHost.TabIndex = 0;
		lwbTextHost.Text = StringLookup.Get(1635197600);
		lwbTextHost.Child = lwbTextEditor;
		lwbNotesSplit.Dock = DockStyle.Fill;
		lwbNotesSplit.Location = new Point(0, 0);
		lwbNotesSplit.Name = StringLookup.Get(1635198471);
		lwbNotesSplit.Panel1.Controls.Add(lwbNotesPicture);
		lwbNotesSplit.Panel2.Controls.Add(lwbNotesHost);
		lwbNotesSplit.Size = new Size(888, 286);
		lwbNotesSplit.SplitterDistance = 209;
		lwbNotesSplit.TabIndex = 26;
		lwbNotesSplit.TabStop = false;
		lwbNotesPicture.BackColor = Color.Black;
		lwbNotesPicture.BorderStyle = BorderStyle.Fixed3D;
		lwbNotesPicture.Dock = DockStyle.Fill;
		lwbNotesPicture.Location = new Point(0, 0);
		lwbNotesPicture.Name = StringLookup.Get(1635198517);
		lwbNotesPicture.Size = new Size(209, 286);
		lwbNotesPicture.TabIndex = 15;
		lwbNotesPicture.TabStop = false;
		lwbNotesPicture.Paint += Picture_Paint;
		lwbNotesPicture.Resize += LwbNotesPicture_Resize;
		lwbNotesHost.Dock = DockStyle.Fill;
		lwbNotesHost.Location = new Point(0, 0);
		lwbNotesHost.Name = StringLookup.Get(1635198510);
		lwbNotesHost.Size = new Size(675, 286);
		lwbNotesHost.TabIndex = 0;
		lwbNotesHost.Text = StringLookup.Get(1635198510);
		lwbNotesHost.Child = lwbNotesEditor;
		lwbHeaderLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		lwbHeaderLabel.BackColor = Color.Blue;
		lwbHeaderLabel.BorderStyle = BorderStyle.Fixed3D;
		lwbHeaderLabel.Font = new Font(StringLookup.Get(1635223584), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lwbHeaderLabel.ForeColor = Color.White;
		lwbHeaderLabel.Location = new Point(8, 8);
		lwbHeaderLabel.Name = StringLookup.Get(1635198557);
		lwbHeaderLabel.Size = new Size(888, 32);
		lwbHeaderLabel.TabIndex = 1;
		lwbHeaderLabel.Text = StringLookup.Get(1635198578);
		lwbHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
		personalTabPage.Controls.Add(personalPanel);
		personalTabPage.Controls.Add(personalHeaderLabel);
		personalTabPage.Location = new Point(4, 23);
		personalTabPage.Name = StringLookup.Get(1635198571);
		personalTabPage.Size = new Size(904, 645);
		personalTabPage.TabIndex = 1;
		personalTabPage.Text = StringLookup.Get(1635198873);
		personalPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		personalPanel.BackColor = SystemColors.Control;
		personalPanel.Controls.Add(personalSplit);
		personalPanel.Location = new Point(8, 49);
		personalPanel.Name = StringLookup.Get(1635198856);
		personalPanel.Size = new Size(831, 533);
		personalPanel.TabIndex = 22;
		personalSplit.Dock = DockStyle.Fill;
		personalSplit.Location = new Point(0, 0);
		personalSplit.Name = StringLookup.Get(1635198901);
		personalSplit.Orientation = Orientation.Horizontal;
		personalSplit.Panel1.Controls.Add(personalTextSplit);
		personalSplit.Panel2.Controls.Add(personalNotesSplit);
		personalSplit.Size = new Size(831, 533);
		personalSplit.SplitterDistance = 282;
		personalSplit.TabIndex = 24;
		personalSplit.TabStop = false;
		personalTextSplit.Dock = DockStyle.Fill;
		personalTextSplit.Location = new Point(0, 0);
		personalTextSplit.Name = StringLookup.Get(1635198890);
		personalTextSplit.Panel1.Controls.Add(personalTextHost);
		personalTextSplit.Panel2.Controls.Add(personalTextPicture);
		personalTextSplit.Size = new Size(831, 282);
		personalTextSplit.SplitterDistance = 633;
		personalTextSplit.TabIndex = 25;
		personalTextSplit.TabStop = false;
		personalTextHost.Dock = DockStyle.Fill;
		personalTextHost.Location = new Point(0, 0);
		personalTextHost.Name = StringLookup.Get(1635198942);
		personalTextHost.Size = new Size(633, 282);
		personalTextHost.TabIndex = 0;
		personalTextHost.Text = StringLookup.Get(1635198942);
		personalTextHost.Child = personalTextEditor;
		personalTextPicture.BackColor = Color.Black;
		personalTextPicture.BorderStyle = BorderStyle.Fixed3D;
		personalTextPicture.Dock = DockStyle.Fill;
		personalTextPicture.Location = new Point(0, 0);
		personalTextPicture.Name = StringLookup.Get(1635198925);
		personalTextPicture.Size = new Size(194, 282);
		personalTextPicture.TabIndex = 14;
		personalTextPicture.TabStop = false;
		personalTextPicture.Paint += Picture_Paint;
		personalTextPicture.Resize += PersonalTextPicture_Resize;
		personalNotesSplit.Dock = DockStyle.Fill;
		personalNotesSplit.Location = new Point(0, 0);
		personalNotesSplit.Name = StringLookup.Get(1635198954);
		personalNotesSplit.Panel1.Controls.Add(personalNotesHost);
		personalNotesSplit.Panel2.Controls.Add(personalNotesPicture);
		personalNotesSplit.Size = new Size(831, 247);
		personalNotesSplit.SplitterDistance = 633;
		personalNotesSplit.TabIndex = 0;
		personalNotesSplit.TabStop = false;
		personalNotesHost.Dock = DockStyle.Fill;
		personalNotesHost.Location = new Point(0, 0);
		personalNotesHost.Name = StringLookup.Get(1635198749);
		personalNotesHost.Size = new Size(633, 247);
		personalNotesHost.TabIndex = 0;
		personalNotesHost.Text = StringLookup.Get(1635198749);
		personalNotesHost.Child = personalNotesEditor;
		personalNotesPicture.BackColor = Color.Black;
		personalNotesPicture.BorderStyle = BorderStyle.Fixed3D;
		personalNotesPicture.Dock = DockStyle.Fill;
		personalNotesPicture.Location = new Point(0, 0);
		personalNotesPicture.Name = StringLookup.Get(1635198768);
		personalNotesPicture.Size = new Size(194, 247);
		personalNotesPicture.TabIndex = 15;
		personalNotesPicture.TabStop = false;
		personalNotesPicture.Paint += Picture_Paint;
		personalNotesPicture.Resize += PersonalNotesPicture_Resize;
		personalHeaderLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		personalHeaderLabel.BackColor = Color.Blue;
		personalHeaderLabel.BorderStyle = BorderStyle.Fixed3D;
		personalHeaderLabel.Font = new Font(StringLookup.Get(1635223584), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		personalHeaderLabel.ForeColor = Color.White;
		personalHeaderLabel.Location = new Point(8, 8);
		personalHeaderLabel.Name = StringLookup.Get(1635198766);
		personalHeaderLabel.Size = new Size(831, 32);
		personalHeaderLabel.TabIndex = 2;
		personalHeaderLabel.Text = StringLookup.Get(1635198784);
		personalHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
		universalTabPage.Controls.Add(universalPanel);
		universalTabPage.Controls.Add(universalHeaderLabel);
		universalTabPage.Location = new Point(4, 23);
		universalTabPage.Name = StringLookup.Get(1635198826);
		universalTabPage.Size = new Size(904, 645);
		universalTabPage.TabIndex = 2;
		universalTabPage.Text = StringLookup.Get(1635199129);
		universalTabPage.UseVisualStyleBackColor = true;
		universalPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		universalPanel.BackColor = SystemColors.Control;
		universalPanel.Controls.Add(universalSplit);
		universalPanel.Location = new Point(8, 49);
		universalPanel.Name = StringLookup.Get(1635199113);
		universalPanel.Size = new Size(845, 531);
		universalPanel.TabIndex = 23;
		universalSplit.Dock = DockStyle.Fill;
		universalSplit.Location = new Point(0, 0);
		universalSplit.Name = StringLookup.Get(1635199162);
		universalSplit.Orientation = Orientation.Horizontal;
		universalSplit.Panel1.Controls.Add(universalTextSplit);
		universalSplit.Panel2.Controls.Add(universalNotesSplit);
		universalSplit.Size = new Size(845, 531);
		universalSplit.SplitterDistance = 285;
		universalSplit.TabIndex = 25;
		universalSplit.TabStop = false;
		universalTextSplit.Dock = DockStyle.Fill;
		universalTextSplit.Location = new Point(0, 0);
		universalTextSplit.Name = StringLookup.Get(1635199144);
		universalTextSplit.Panel1.Controls.Add(universalTextPicture);
		universalTextSplit.Panel2.Controls.Add(universalTextHost);
		universalTextSplit.Size = new Size(845, 285);
		universalTextSplit.SplitterDistance = 199;
		universalTextSplit.TabIndex = 26;
		universalTextSplit.TabStop = false;
		universalTextPicture.BackColor = Color.Black;
		universalTextPicture.BorderStyle = BorderStyle.Fixed3D;
		universalTextPicture.Dock = DockStyle.Fill;
		universalTextPicture.Location = new Point(0, 0);
		universalTextPicture.Name = StringLookup.Get(1635199197);
		universalTextPicture.Size = new Size(199, 285);
		universalTextPicture.TabIndex = 14;
		universalTextPicture.TabStop = false;
		universalTextPicture.Paint += Picture_Paint;
		universalTextPicture.Resize += UniversalTextPicture_Resize;
		universalTextHost.Dock = DockStyle.Fill;
		universalTextHost.Location = new Point(0, 0);
		universalTextHost.Name = StringLookup.Get(1635199227);
		universalTextHost.Size = new Size(642, 285);
		universalTextHost.TabIndex = 0;
		universalTextHost.Text = StringLookup.Get(1635199227);
		universalTextHost.Child = universalTextEditor;
		universalNotesSplit.Dock = DockStyle.Fill;
		universalNotesSplit.Location = new Point(0, 0);
		universalNotesSplit.Name = StringLookup.Get(1635199214);
		universalNotesSplit.Panel1.Controls.Add(universalNotesPicture);
		universalNotesSplit.Panel2.Controls.Add(universalNotesHost);
		universalNotesSplit.Size = new Size(845, 242);
		universalNotesSplit.SplitterDistance = 199;
		universalNotesSplit.TabIndex = 26;
		universalNotesSplit.TabStop = false;
		universalNotesPicture.BackColor = Color.Black;
		universalNotesPicture.BorderStyle = BorderStyle.Fixed3D;
		universalNotesPicture.Dock = DockStyle.Fill;
		universalNotesPicture.Location = new Point(0, 0);
		universalNotesPicture.Name = StringLookup.Get(1635198982);
		universalNotesPicture.Size = new Size(199, 242);
		universalNotesPicture.TabIndex = 15;
		universalNotesPicture.TabStop = false;
		universalNotesPicture.Paint += Picture_Paint;
		universalNotesPicture.Resize += UniversalNotesPicture_Resize;
		universalNotesHost.Dock = DockStyle.Fill;
		universalNotesHost.Location = new Point(0, 0);
		universalNotesHost.Name = StringLookup.Get(1635199037);
		universalNotesHost.Size = new Size(642, 242);
		universalNotesHost.TabIndex = 0;
		universalNotesHost.Text = StringLookup.Get(1635199037);
		universalNotesHost.Child = universalNotesEditor;
		universalHeaderLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		universalHeaderLabel.BackColor = Color.Blue;
		universalHeaderLabel.BorderStyle = BorderStyle.Fixed3D;
		universalHeaderLabel.Font = new Font(StringLookup.Get(1635223584), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		universalHeaderLabel.ForeColor = Color.White;
		universalHeaderLabel.Location = new Point(8, 6);
		universalHeaderLabel.Name = StringLookup.Get(1635199056);
		universalHeaderLabel.Size = new Size(845, 32);
		universalHeaderLabel.TabIndex = 22;
		universalHeaderLabel.Text = StringLookup.Get(1635199051);
		universalHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
		pageCountLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		pageCountLabel.AutoSize = true;
		pageCountLabel.Location = new Point(154, 784);
		pageCountLabel.Name = StringLookup.Get(1635199376);
		pageCountLabel.Size = new Size(32, 14);
		pageCountLabel.TabIndex = 38;
		pageCountLabel.Text = StringLookup.Get(1635199360);
		pageTextBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		pageTextBox.Location = new Point(95, 782);
		pageTextBox.Name = StringLookup.Get(1635199372);
		pageTextBox.Size = new Size(51, 20);
		pageTextBox.TabIndex = 37;
		pageTextBox.TextChanged += PageTextBox_TextChanged;
		lastButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lastButton.Location = new Point(258, 780);
		lastButton.Name = StringLookup.Get(1635199420);
		lastButton.Size = new Size(29, 24);
		lastButton.TabIndex = 36;
		lastButton.UseVisualStyleBackColor = true;
		lastButton.Click += NavigationButton_Click;
		nextButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		nextButton.Location = new Point(223, 780);
		nextButton.Name = StringLookup.Get(1635199406);
		nextButton.Size = new Size(29, 24);
		nextButton.TabIndex = 35;
		nextButton.UseVisualStyleBackColor = true;
		nextButton.Click += NavigationButton_Click;
		previousButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		previousButton.Location = new Point(56, 780);
		previousButton.Name = StringLookup.Get(1635199448);
		previousButton.Size = new Size(29, 24);
		previousButton.TabIndex = 34;
		previousButton.UseVisualStyleBackColor = true;
		previousButton.Click += NavigationButton_Click;
		firstButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		firstButton.Location = new Point(21, 780);
		firstButton.Name = StringLookup.Get(1635199438);
		firstButton.Size = new Size(29, 24);
		firstButton.TabIndex = 33;
		firstButton.UseVisualStyleBackColor = true;
		firstButton.Click += NavigationButton_Click;
		syncCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		syncCheckBox.Location = new Point(646, 772);
		syncCheckBox.Name = StringLookup.Get(1635199481);
		syncCheckBox.Size = new Size(282, 32);
		syncCheckBox.TabIndex = 39;
		syncCheckBox.Text = StringLookup.Get(1635199254);
		syncCheckBox.UseVisualStyleBackColor = true;
		syncCheckBox.CheckedChanged += SyncCheckBox_CheckedChanged;
		saveButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		saveButton.Enabled = false;
		saveButton.Image = (Image)resources.GetObject(StringLookup.Get(1635199267));
		saveButton.ImageAlign = ContentAlignment.MiddleLeft;
		saveButton.Location = new Point(56, 743);
		saveButton.Name = StringLookup.Get(1635199316);
		saveButton.Size = new Size(165, 33);
		saveButton.TabIndex = 40;
		saveButton.Text = StringLookup.Get(1635241348);
		saveButton.UseVisualStyleBackColor = true;
		saveButton.Click += SaveButton_Click;
		navigationImages.ImageStream = (ImageListStreamer)resources.GetObject(StringLookup.Get(1635199303));
		navigationImages.TransparentColor = Color.Transparent;
		navigationImages.Images.SetKeyName(0, StringLookup.Get(1635198286));
		navigationImages.Images.SetKeyName(1, StringLookup.Get(1635198334));
		navigationImages.Images.SetKeyName(2, StringLookup.Get(1635198313));
		navigationImages.Images.SetKeyName(3, StringLookup.Get(1635198616));
		singleLineCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		singleLineCheckBox.Location = new Point(646, 747);
		singleLineCheckBox.Name = StringLookup.Get(1635199340);
		singleLineCheckBox.Size = new Size(282, 26);
		singleLineCheckBox.TabIndex = 41;
		singleLineCheckBox.Text = StringLookup.Get(1635199626);
		singleLineCheckBox.UseVisualStyleBackColor = true;
		titleLabel.Location = new Point(22, 24);
		titleLabel.Name = StringLookup.Get(1635199651);
		titleLabel.Size = new Size(165, 22);
		titleLabel.TabIndex = 42;
		titleLabel.Text = StringLookup.Get(1635199697);
		titleLabel.TextAlign = ContentAlignment.MiddleLeft;
		titleTextBox.Location = new Point(22, 46);
		titleTextBox.Name = StringLookup.Get(1635199681);
		titleTextBox.Size = new Size(260, 20);
		titleTextBox.TabIndex = 43;
		titleTextBox.TextChanged += TitleTextBox_TextChanged;
		titleTextBox.Leave += TitleTextBox_Leave;
		listSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		listSourceComboBox.FormattingEnabled = true;
		listSourceComboBox.Location = new Point(18, 26);
		listSourceComboBox.Name = StringLookup.Get(1635199735);
		listSourceComboBox.Size = new Size(192, 22);
		listSourceComboBox.TabIndex = 538;
		listGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		listGroupBox.Controls.Add(loadListButton);
		listGroupBox.Controls.Add(listSourceComboBox);
		listGroupBox.Location = new Point(584, 24);
		listGroupBox.Name = StringLookup.Get(1635199719);
		listGroupBox.Size = new Size(344, 59);
		listGroupBox.TabIndex = 540;
		listGroupBox.TabStop = false;
		listGroupBox.Text = StringLookup.Get(1635199512);
		loadListButton.Location = new Point(216, 24);
		loadListButton.Name = StringLookup.Get(1635199536);
		loadListButton.Size = new Size(114, 26);
		loadListButton.TabIndex = 539;
		loadListButton.Text = StringLookup.Get(1635199520);
		loadListButton.UseVisualStyleBackColor = true;
		loadListButton.Click += LoadListButton_Click;
		base.AutoScaleMode = AutoScaleMode.None;
		ClientSize = new Size(948, 825);
		base.Controls.Add(listGroupBox);
		base.Controls.Add(titleTextBox);
		base.Controls.Add(titleLabel);
		base.Controls.Add(singleLineCheckBox);
		base.Controls.Add(saveButton);
		base.Controls.Add(syncCheckBox);
		base.Controls.Add(pageCountLabel);
		base.Controls.Add(pageTextBox);
		base.Controls.Add(lastButton);
		base.Controls.Add(nextButton);
		base.Controls.Add(previousButton);
		base.Controls.Add(firstButton);
		base.Controls.Add(tabControl);
		base.Font = new Font(StringLookup.Get(1635223584), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		Icon = (Icon)resources.GetObject(StringLookup.Get(1635197655));
		KeyPreview = true;
		base.MinimumSize = new Size(680, 448);
		Name = StringLookup.Get(1635199533);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		FormClosing += Form_Closing;
		Load += Form_Load;
		VisibleChanged += Form_VisibleChanged;
		KeyDown += Form_KeyDown;
		Move += Form_MoveOrResize;
		Resize += Form_MoveOrResize;
		tabControl.ResumeLayout(false);
		lwbTabPage.ResumeLayout(false);
		lwbPanel.ResumeLayout(false);
		lwbSplit.Panel1.ResumeLayout(false);
		lwbSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)lwbSplit).EndInit();
		lwbSplit.ResumeLayout(false);
		lwbTextSplit.Panel1.ResumeLayout(false);
		lwbTextSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)lwbTextSplit).EndInit();
		lwbTextSplit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)lwbTextPicture).EndInit();
		lwbNotesSplit.Panel1.ResumeLayout(false);
		lwbNotesSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)lwbNotesSplit).EndInit();
		lwbNotesSplit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)lwbNotesPicture).EndInit();
		personalTabPage.ResumeLayout(false);
		personalPanel.ResumeLayout(false);
		personalSplit.Panel1.ResumeLayout(false);
		personalSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)personalSplit).EndInit();
		personalSplit.ResumeLayout(false);
		personalTextSplit.Panel1.ResumeLayout(false);
		personalTextSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)personalTextSplit).EndInit();
		personalTextSplit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)personalTextPicture).EndInit();
		personalNotesSplit.Panel1.ResumeLayout(false);
		personalNotesSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)personalNotesSplit).EndInit();
		personalNotesSplit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)personalNotesPicture).EndInit();
		universalTabPage.ResumeLayout(false);
		universalPanel.ResumeLayout(false);
		universalSplit.Panel1.ResumeLayout(false);
		universalSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)universalSplit).EndInit();
		universalSplit.ResumeLayout(false);
		universalTextSplit.Panel1.ResumeLayout(false);
		universalTextSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)universalTextSplit).EndInit();
		universalTextSplit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)universalTextPicture).EndInit();
		universalNotesSplit.Panel1.ResumeLayout(false);
		universalNotesSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)universalNotesSplit).EndInit();
		universalNotesSplit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)universalNotesPicture).EndInit();
		listGroupBox.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		try
		{
			CommitEdits();
			mainForm.RefreshNotes();
			// Save stays enabled if committing or the owner's save throws.
			saveButton.Enabled = false;
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void LoadListButton_Click(object sender, EventArgs e)
	{
		try
		{
			PageListDialog dialog = null;
			string[] array;
			if (listSourceComboBox.SelectedIndex == 2)
			{
				TreeForm tree = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Up);
				tree.ShowDialog();
				Application.DoEvents();
				// An empty selection from the tree dialog cancels the load.
				if (tree.GetSelectedPath() != string.Empty)
				{
					array = CardCatalog.GetDeckCardNames(tree.GetSelectedPath());
				}
				else
				{
					return;
				}
			}
			else if (listSourceComboBox.SelectedIndex == 0)
			{
				array = CardCatalog.GetStandardNames();
			}
			else
			{
				// Only the three sources added in the constructor are valid. Any other index is
				// reported as an error.
				if (listSourceComboBox.SelectedIndex != 1)
				{
					throw new Exception(StringLookup.Get(1635199555));
				}
				array = CardCatalog.GetTraditionalNames();
			}
			dialog = new PageListDialog(lwbStore, mainForm);
			dialog.SetNames(array);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// On OK the dialog's store replaces lwbStore, and the current card is redisplayed
				// from it.
				lwbStore = dialog.GetStore();
				ShowPage(currentPage);
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void NavigationButton_Click(object sender, EventArgs e)
	{
		try
		{
			Button button = (Button)sender;
			int num = currentPage;
			string name = button.Name;
			if (name == StringLookup.Get(1635199438))
			{
				num = 0;
			}
			else if (name == StringLookup.Get(1635199420))
			{
				// Last is the card count minus one. Next and previous are not bounded here;
				// ShowPage handles the result.
				num = mainForm.GetCardCount() - 1;
			}
			else if (name == StringLookup.Get(1635199406))
			{
				num++;
			}
			else if (name == StringLookup.Get(1635199448))
			{
				num--;
			}
			ShowPage(num);
			// lastTextBox is set only when the title box loses focus. Navigation then returns
			// focus there with the caret at the end.
			if (lastTextBox != null)
			{
				lastTextBox.SelectionStart = lastTextBox.Text.Length;
				lastTextBox.SelectionLength = 0;
				lastTextBox.Focus();
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void OpenEditor_Click(object sender, EventArgs e)
	{
		try
		{
			// When this check fails, the browser dialog opens instead. If the check itself throws,
			// the record editor still opens below.
			if (!AppHelper.ghf())
			{
				BrowserDialog browser = new BrowserDialog();
				AddOwnedForm(browser);
				browser.Show();
				return;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
		try
		{
			string text = AppHelper.GetDecksFolder();
			RecordEditorDialog editor = new RecordEditorDialog(text + Path.DirectorySeparatorChar + mainForm.GetDeckFolderName(), string.Empty, 0, false);
			mainForm.GetSpreadForm().AddOwnedForm(editor);
			editor.AddClosedHandler(Editor_Closed);
			editor.Show();
		}
		catch (Exception ex2)
		{
			AppHelper.ShowError(this, ex2.Message);
		}
	}

	private void SyncCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SettingsStore.SetValue(StringLookup.Get(1635198607), syncCheckBox.Checked ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605));
	}

	internal void ClearImages()
	{
		try
		{
			isLoading = true;
			lwbTextEditor.Clear();
			lwbNotesEditor.Clear();
			personalTextEditor.Clear();
			personalNotesEditor.Clear();
			universalTextEditor.Clear();
			universalNotesEditor.Clear();
			lwbTextPicture.Image = null;
			lwbNotesPicture.Image = null;
			lwbTextPicture.Refresh();
			lwbNotesPicture.Refresh();
			personalTextPicture.Image = null;
			personalNotesPicture.Image = null;
			personalTextPicture.Refresh();
			personalNotesPicture.Refresh();
			universalTextPicture.Image = null;
			universalNotesPicture.Image = null;
			universalTextPicture.Refresh();
			universalNotesPicture.Refresh();
		}
		finally
		{
			isLoading = false;
		}
	}

	internal void LoadThumbnails()
	{
		lwbTextPicture.Tag = RenderThumbnail(lwbTextPicture, false, ColorProfile.Lwb);
		lwbNotesPicture.Tag = RenderThumbnail(lwbNotesPicture, true, ColorProfile.Lwb);
		personalTextPicture.Tag = RenderThumbnail(personalTextPicture, false, ColorProfile.Personal);
		personalNotesPicture.Tag = RenderThumbnail(personalNotesPicture, true, ColorProfile.Personal);
		universalTextPicture.Tag = RenderThumbnail(universalTextPicture, false, ColorProfile.Universal);
		universalNotesPicture.Tag = RenderThumbnail(universalNotesPicture, true, ColorProfile.Universal);
		lwbTextPicture.Refresh();
		lwbNotesPicture.Refresh();
		personalTextPicture.Refresh();
		personalNotesPicture.Refresh();
		universalTextPicture.Refresh();
		universalNotesPicture.Refresh();
	}

	private Image RenderThumbnail(PictureBox box, bool notes, ColorProfile profile)
	{
		// The bitmap matches the box's current size. On any failure the empty bitmap is still
		// returned, so Paint always has something to draw.
		Bitmap bitmap = new Bitmap(box.Width, box.Height);
		try
		{
			Image image = AppHelper.LoadCardImage(currentPage, mainForm, notes, true, false);
			Color color = ((profile == ColorProfile.Lwb) ? AppHelper.GetLwbColour() : ((profile == ColorProfile.Personal) ? AppHelper.GetPersonalColour() : AppHelper.GetUniversalColour()));
			if (mainForm.UsesBackgroundColor())
			{
				image = AppHelper.FillBackground(new Bitmap(image), color);
			}
			else
			{
				bool flag = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635229300), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585);
				// Corner masking runs only when the corner percentage is nonzero and the setting
				// read above does not match the compared value. The radius is the width times that
				// percentage / 100. For example, 300 px at 5 gives 15 px.
				if (mainForm.GetCardOpacity() != 0 && !flag)
				{
					using (Graphics graphics = Graphics.FromImage(image))
					{
						Rectangle bounds = new Rectangle(Point.Empty, image.Size);
						RectangleF boundsF = new RectangleF(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
						using (GraphicsPath rounded = RoundedPathFactory.CreateRoundedRectangle(boundsF, (float)bounds.Width * (float)mainForm.GetCardOpacity() / 100f))
						{
							using (GraphicsPath corners = new GraphicsPath())
							{
								// Under the path's default alternate fill mode, the rectangle and
								// the rounded path cancel where they overlap. Only the four corner
								// areas get painted in the background colour.
								corners.AddRectangle(boundsF);
								corners.AddPath(rounded, false);
								using (Brush brush = new SolidBrush(color))
								{
									graphics.FillPath(brush, corners);
								}
							}
						}
					}
				}
			}
			Graphics canvas = Graphics.FromImage(bitmap);
			canvas.Clear(color);
			RectangleF rectangleF = new RectangleF(0f, 0f, image.Width, image.Height);
			float num = rectangleF.Width / rectangleF.Height;
			float num2 = 0f;
			float num3 = 0f;
			float num4 = 0f;
			float num5 = 0f;
			// The image is scaled to the box width or the box height, depending on the helper's
			// result, keeping its aspect ratio. Take a 400×700 image in a 200×280 box, fitted by
			// height. It becomes 160×280, then 144×252 after the 0.9 factor. It is centred at (28,
			// 14) and drawn at (25, 11) after the -3 shift.
			if (AppHelper.FitsByWidth(new RectangleF(0f, 0f, box.Width, box.Height), rectangleF))
			{
				num2 = box.Width;
				num3 = num2 / num;
			}
			else
			{
				num3 = box.Height;
				num2 = num3 * num;
			}
			num2 *= 0.9f;
			num3 *= 0.9f;
			num4 = box.Width - num2;
			num4 *= 0.5f;
			num5 = box.Height - num3;
			num5 *= 0.5f;
			RectangleF target = new RectangleF(num4, num5, num2, num3);
			target.Offset(-3f, -3f);
			canvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			canvas.DrawImage(image, target, rectangleF, GraphicsUnit.Pixel);
			canvas.Dispose();
		}
		catch
		{
		}
		return bitmap;
	}

	internal int GetCurrentPage()
	{
		return currentPage;
	}

	private void Form_Closing(object sender, FormClosingEventArgs e)
	{
		// Pending edits are stored before the form hides. The Store methods write nothing once
		// Visible is false.
		if (isDirty)
		{
			CommitEdits();
		}
		if (Visible && e.CloseReason == CloseReason.UserClosing)
		{
			Visible = false;
			Application.DoEvents();
			// Closing only hides the form and keeps this instance alive. A hidden form that is
			// closed again is disposed normally.
			e.Cancel = true;
		}
	}

	private void Form_KeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			Keys modifierKeys = Control.ModifierKeys;
			bool flag = false;
			// Only Control on its own counts. Ctrl+C/X/V and the plus/minus keys stay with the
			// focused editor. Every other key goes to the shared key handler.
			if (modifierKeys == Keys.Control)
			{
				Keys keyCode = e.KeyCode;
				if (keyCode == Keys.C || keyCode == Keys.X || keyCode == Keys.V)
				{
					flag = true;
				}
			}
			switch (e.KeyCode)
			{
			case Keys.Add:
			case Keys.Subtract:
			case Keys.OemMinus:
			case Keys.Oemplus:
				flag = true;
				break;
			}
			if (!flag)
			{
				AppHelper.HandleKeyDown(mainForm, this, e);
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void Form_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
		Application.DoEvents();
		// DoEvents lets pending layout finish first, so the splitter distances come from final
		// sizes. Lwb and universal give the picture the left quarter. Personal puts its editor
		// first and gives it three quarters.
		personalSplit.SplitterDistance = personalSplit.Height / 2;
		universalSplit.SplitterDistance = universalSplit.Height / 2;
		lwbSplit.SplitterDistance = lwbSplit.Height / 2;
		lwbTextSplit.SplitterDistance = lwbTextSplit.Width / 4;
		lwbNotesSplit.SplitterDistance = lwbNotesSplit.Width / 4;
		personalTextSplit.SplitterDistance = (int)((double)personalTextSplit.Width * 0.75);
		personalNotesSplit.SplitterDistance = (int)((double)personalNotesSplit.Width * 0.75);
		universalTextSplit.SplitterDistance = universalTextSplit.Width / 4;
		universalNotesSplit.SplitterDistance = universalNotesSplit.Width / 4;
	}

	private void Form_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	private void Form_VisibleChanged(object sender, EventArgs e)
	{
	}

	private void Editor_Closed(object sender, EventArgs e)
	{
	}

	internal string GetPageText(int index, bool notes, ColorProfile profile, out string caption)
	{
		caption = string.Empty;
		string text = string.Empty;
		try
		{
			DataStore store;
			if (profile == ColorProfile.Lwb)
			{
				store = lwbStore;
			}
			else if (profile == ColorProfile.Personal)
			{
				store = personalStore;
			}
			else
			{
				if (profile != ColorProfile.Universal)
				{
					return null;
				}
				store = universalStore;
			}
			DataRowView row = store.GetCard(index);
			currentTitle = Convert.ToString(row[StringLookup.Get(1635196186)]).Trim();
			caption = currentTitle;
			string text2 = Convert.ToString(row[StringLookup.Get(1635227688)]);
			string text3 = Convert.ToString(row[StringLookup.Get(1635196165)]);
			// For notes, the notes column is preferred. When it has no visible text, the card's
			// main text is shown instead, and the caption gets a suffix marking it.
			if (notes)
			{
				if (XamlTextHelper.HasVisibleText(text3))
				{
					text = text3;
				}
				else if (XamlTextHelper.HasVisibleText(text2))
				{
					text = text2;
					caption = caption + StringLookup.Get(1635250987) + Localizer.Translate(StringLookup.Get(1635199611)) + StringLookup.Get(1635251024);
				}
			}
			else if (XamlTextHelper.HasVisibleText(text2))
			{
				text = text2;
			}
			// The caption is cleared whenever neither column gave text to show.
			if (text == string.Empty)
			{
				caption = string.Empty;
			}
			return XamlTextHelper.BuildXamlDocument(text, false);
		}
		catch (Exception ex)
		{
			// On failure the caller receives a prefixed error message instead of XAML.
			return StringLookup.Get(1635199594) + ex.Message;
		}
	}

	internal void ShowPage(int index)
	{
		try
		{
			mainForm.GetCardCount();
			// Previous on card 0 sends -1. It only rewrites the page box with the current index,
			// which undoes a bad typed value.
			if (index < 0)
			{
				UpdatePageBox();
				return;
			}
			// If any store rejects this index and throws, the catch skips everything below.
			// currentPage, the editors and the thumbnails then stay on the old card.
			lwbStore.GetCard(index);
			personalStore.GetCard(index);
			universalStore.GetCard(index);
			// The commit has to run before currentPage changes. CommitEdits writes to currentPage,
			// so the pending edits land on the card being left, not the one being opened.
			if (isDirty)
			{
				CommitEdits();
			}
			currentPage = index;
			LoadEditors(ColorProfile.Lwb);
			LoadEditors(ColorProfile.Personal);
			LoadEditors(ColorProfile.Universal);
			LoadThumbnails();
			UpdatePageBox();
			UpdateNavigation();
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError(StringLookup.Get(1635199883) + ex.Message);
		}
	}

	private void OpenDataFile(ColorProfile profile)
	{
		// Without a current deck name there is no per-deck folder to open.
		if (mainForm.GetDeckFolderName() == string.Empty)
		{
			return;
		}
		string text = string.Empty;
		string text2;
		try
		{
			string text3 = AppHelper.GetDecksFolder();
			text = text3 + Path.DirectorySeparatorChar + mainForm.GetDeckFolderName();
			DataStore store;
			if (profile == ColorProfile.Personal)
			{
				text = text + Path.DirectorySeparatorChar + StringLookup.Get(1635199914);
				store = personalStore;
			}
			else if (profile == ColorProfile.Lwb)
			{
				text = text + Path.DirectorySeparatorChar + StringLookup.Get(1635226753);
				store = lwbStore;
			}
			else
			{
				// The universal file sits directly under the base folder rather than in the deck
				// folder. That makes it one file shared by every deck.
				text3 = AppHelper.GetDecksFolder();
				text = text3 + Path.DirectorySeparatorChar + StringLookup.Get(1635199937);
				store = universalStore;
			}
			// An existing file is opened. Otherwise one is created at that path.
			if (File.Exists(text))
			{
				store.Load(text);
			}
			else
			{
				store.Create(text);
			}
		}
		catch (Exception ex)
		{
			text2 = Localizer.Translate(StringLookup.Get(1635199997));
			text2 = text2.Replace(StringLookup.Get(1635226022), text);
			AppHelper.ShowError(this, text2);
			text2 = StringLookup.Get(1635199772) + ex.Message;
			ErrorReporter.LogError(text2);
			// After the error is shown and reported, the owner is told to use
			// ColorProfile.SuppressAll.
			AppHelper.MainWindow.SetProfile(ColorProfile.SuppressAll);
		}
	}

	private void OnOwnerNotified(object sender, EventArgs e)
	{
	}

	private void OnOwnerLanguageChanged(object sender, EventArgs e)
	{
		ApplyLocalization();
	}

	private void OnOwnerSelectionChanged(object sender, EventArgs e)
	{
		if (syncCheckBox.Checked)
		{
			int num = mainForm.GetSelectedCardIndex();
			// -1 from the owner means nothing is selected, so the first card is shown.
			if (num == -1)
			{
				num = 0;
			}
			ShowPage(num);
		}
	}

	private void OnOwnerSaving(object sender, EventArgs e)
	{
		if (isDirty)
		{
			CommitEdits();
		}
	}

	private void OnOwnerSessionChanged(object sender, EventArgs e)
	{
		ReloadSession();
	}

	internal void LoadEditors(ColorProfile profile)
	{
		try
		{
			DataStore store;
			ContentPane textEditor;
			ContentPane notesEditor;
			if (profile == ColorProfile.Personal)
			{
				store = personalStore;
				textEditor = personalTextEditor;
				notesEditor = personalNotesEditor;
			}
			else if (profile == ColorProfile.Lwb)
			{
				store = lwbStore;
				textEditor = lwbTextEditor;
				notesEditor = lwbNotesEditor;
			}
			else
			{
				store = universalStore;
				textEditor = universalTextEditor;
				notesEditor = universalNotesEditor;
			}
			// This suppresses the TextChanged handlers, so filling the editors from the store does
			// not mark anything dirty or enable Save.
			isLoading = true;
			string text = string.Empty;
			string text2 = string.Empty;
			try
			{
				DataRowView row = store.GetCard(currentPage);
				text = Convert.ToString(row[StringLookup.Get(1635227688)]);
				text2 = Convert.ToString(row[StringLookup.Get(1635196165)]);
				if (profile == ColorProfile.Lwb)
				{
					titleTextBox.Text = Convert.ToString(row[StringLookup.Get(1635196186)]);
				}
			}
			catch (Exception ex)
			{
				text = StringLookup.Get(1635199778) + ex.Message;
			}
			try
			{
				SetEditorText(text, textEditor);
			}
			catch
			{
			}
			try
			{
				SetEditorText(text2, notesEditor);
			}
			catch
			{
			}
		}
		finally
		{
			isLoading = false;
		}
	}

	private void Picture_Paint(object sender, PaintEventArgs e)
	{
		PictureBox box = (PictureBox)sender;
		if (box.Tag != null)
		{
			// Tag only ever holds a bitmap from RenderThumbnail. It is drawn unscaled at the
			// origin, so each box's Resize handler rebuilds it at the new size.
			Bitmap bitmap = (Bitmap)box.Tag;
			e.Graphics.DrawImage(bitmap, new Point(0, 0));
		}
	}

	private void LwbNotesPicture_Resize(object sender, EventArgs e)
	{
		lwbNotesPicture.Tag = RenderThumbnail(lwbNotesPicture, true, ColorProfile.Lwb);
		lwbNotesPicture.Refresh();
	}

	private void LwbTextPicture_Resize(object sender, EventArgs e)
	{
		lwbTextPicture.Tag = RenderThumbnail(lwbTextPicture, false, ColorProfile.Lwb);
		lwbTextPicture.Refresh();
	}

	private void PersonalNotesPicture_Resize(object sender, EventArgs e)
	{
		personalNotesPicture.Tag = RenderThumbnail(personalNotesPicture, true, ColorProfile.Personal);
		personalNotesPicture.Refresh();
	}

	private void PersonalTextPicture_Resize(object sender, EventArgs e)
	{
		personalTextPicture.Tag = RenderThumbnail(personalTextPicture, false, ColorProfile.Personal);
		personalTextPicture.Refresh();
	}

	private void UniversalNotesPicture_Resize(object sender, EventArgs e)
	{
		universalNotesPicture.Tag = RenderThumbnail(universalNotesPicture, true, ColorProfile.Universal);
		universalNotesPicture.Refresh();
	}

	private void UniversalTextPicture_Resize(object sender, EventArgs e)
	{
		universalTextPicture.Tag = RenderThumbnail(universalTextPicture, false, ColorProfile.Universal);
		universalTextPicture.Refresh();
	}

	internal void ImportPages(DataTable dataTable)
	{
		try
		{
			int count = dataTable.Rows.Count;
			int num = lwbStore.GetTable().Rows.Count;
			// Only as many cards as both tables hold are imported. For example, 80 imported rows
			// into a 78-card store updates cards 0–77.
			int num2 = Math.Min(count, num);
			string text = string.Empty;
			string translatedText = string.Empty;
			string translatedNotes = string.Empty;
			DataView view = new DataView(dataTable);
			for (int i = 0; i < num2; i++)
			{
				// Rows are matched by the index in the filter column, not by position. A card with
				// no matching row is left unchanged.
				view.RowFilter = StringLookup.Get(1635203243) + i.ToString();
				if (view.Count > 0)
				{
					DataRowView row = view[0];
					// The title is read only when the source table has that column.
					if (dataTable.Columns.Contains(StringLookup.Get(1635196186)))
					{
						text = Convert.ToString(row[StringLookup.Get(1635196186)]);
					}
					translatedText = Convert.ToString(row[StringLookup.Get(1635227688)]);
					translatedNotes = Convert.ToString(row[StringLookup.Get(1635196165)]);
					lwbStore.SetCardText(i, translatedText, text);
					lwbStore.SetCardNotes(i, translatedNotes, text);
				}
			}
			ShowPage(currentPage);
			mainForm.RefreshNotes();
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError(StringLookup.Get(1635199818) + ex.Message);
		}
	}

	internal void EnsureDataFile(ColorProfile profile)
	{
		try
		{
			string text = AppHelper.GetDecksFolder();
			string text2 = text + Path.DirectorySeparatorChar + mainForm.GetDeckFolderName();
			DataStore store;
			if (profile == ColorProfile.Personal)
			{
				text2 = text2 + Path.DirectorySeparatorChar + StringLookup.Get(1635199914);
				store = personalStore;
			}
			else if (profile == ColorProfile.Lwb)
			{
				text2 = text2 + Path.DirectorySeparatorChar + StringLookup.Get(1635226753);
				store = lwbStore;
			}
			else
			{
				text = AppHelper.GetDecksFolder();
				text2 = text + Path.DirectorySeparatorChar + StringLookup.Get(1635199937);
				store = universalStore;
			}
			if (File.Exists(text2))
			{
				store.Load(text2);
			}
			else
			{
				store.Create(text2);
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError(StringLookup.Get(1635199853) + ex.Message);
		}
	}

	private void StoreLwbPage(int index, string translatedText, string translatedNotes)
	{
		try
		{
			// Writes happen only while the form is shown and the index is real. CommitEdits still
			// clears every dirty flag afterwards.
			if (Visible && index != -1 && lwbStore != null)
			{
				// In single-line mode every Environment.NewLine in both texts is replaced before
				// storing.
				if (singleLineCheckBox.Checked)
				{
					translatedText = translatedText.Replace(Environment.NewLine, StringLookup.Get(1635225698));
					translatedNotes = translatedNotes.Replace(Environment.NewLine, StringLookup.Get(1635225698));
				}
				lwbStore.SetCardText(index, translatedText, titleTextBox.Text);
				lwbStore.SetCardNotes(index, translatedNotes, titleTextBox.Text);
				isDirty = false;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void StorePersonalPage(int index, string translatedText, string translatedNotes)
	{
		try
		{
			if (Visible && index != -1 && personalStore != null)
			{
				if (singleLineCheckBox.Checked)
				{
					translatedText = translatedText.Replace(Environment.NewLine, StringLookup.Get(1635225698));
					translatedNotes = translatedNotes.Replace(Environment.NewLine, StringLookup.Get(1635225698));
				}
				personalStore.SetCardText(index, translatedText, titleTextBox.Text);
				personalStore.SetCardNotes(index, translatedNotes, titleTextBox.Text);
				isDirty = false;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void StoreUniversalPage(int index, string translatedText, string translatedNotes)
	{
		try
		{
			if (Visible && index != -1 && universalStore != null)
			{
				if (singleLineCheckBox.Checked)
				{
					translatedText = translatedText.Replace(Environment.NewLine, StringLookup.Get(1635225698));
					translatedNotes = translatedNotes.Replace(Environment.NewLine, StringLookup.Get(1635225698));
				}
				universalStore.SetCardText(index, translatedText, titleTextBox.Text);
				universalStore.SetCardNotes(index, translatedNotes, titleTextBox.Text);
				isDirty = false;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void ApplyLocalization()
	{
		if (Program.IsRightToLeftCulture())
		{
			RightToLeft = RightToLeft.Yes;
			tabControl.RightToLeftLayout = true;
		}
		else
		{
			RightToLeft = RightToLeft.No;
			tabControl.RightToLeftLayout = false;
		}
		lwbTabPage.Text = Localizer.Translate(StringLookup.Get(1635253130));
		personalTabPage.Text = Localizer.Translate(StringLookup.Get(1635253173));
		universalTabPage.Text = Localizer.Translate(StringLookup.Get(1635228528));
		lwbHeaderLabel.Text = Localizer.Translate(StringLookup.Get(1635198684)) + StringLookup.Get(1635200177);
		personalHeaderLabel.Text = Localizer.Translate(StringLookup.Get(1635198873)) + StringLookup.Get(1635200171);
		universalHeaderLabel.Text = Localizer.Translate(StringLookup.Get(1635199129)) + StringLookup.Get(1635200197);
		titleLabel.Text = Localizer.Translate(StringLookup.Get(1635196186));
		saveButton.Text = Localizer.Translate(StringLookup.Get(1635241348));
		singleLineCheckBox.Text = Localizer.Translate(StringLookup.Get(1635200228));
		syncCheckBox.Text = Localizer.Translate(StringLookup.Get(1635200031));
		listGroupBox.Text = Localizer.Translate(StringLookup.Get(1635200061));
		loadListButton.Text = Localizer.Translate(StringLookup.Get(1635199520));
	}

	private void SetEditorText(string content, ContentPane editor)
	{
		string text = null;
		text = ((!XamlTextHelper.HasVisibleText(content)) ? XamlTextHelper.BuildXamlDocument(string.Empty, false) : XamlTextHelper.BuildXamlDocument(content, false));
		// Substring(0, 13) throws when the XAML is shorter than 13 characters. LoadEditors
		// swallows that, so the editor keeps its previous content. A document without the expected
		// lowercase prefix is wrapped in a section carrying the configured font.
		if (text.Substring(0, 13).ToLower() != StringLookup.Get(1635230163))
		{
			Font font = AppHelper.GetCardFont();
			// Convert.ToInt16 rounds the point size to the nearest integer, ties to even. For
			// example, 8.25 becomes 8 and 9.5 becomes 10.
			text = StringLookup.Get(1635200086) + font.Name + StringLookup.Get(1635245418) + Convert.ToInt16(font.Size) + StringLookup.Get(1635223435) + text + StringLookup.Get(1635230200);
		}
		FlowDocument document = XamlTextHelper.ParseFlowDocument(text);
		editor.SetDocument(document);
	}

	private void UpdateNavigation()
	{
		// lastIndex is zero-based. With 78 cards, lastIndex is 77, Next stays enabled through card
		// 76, and the label shows 77.
		int lastIndex = mainForm.GetCardCount() - 1;
		firstButton.Enabled = currentPage != 0;
		lastButton.Enabled = currentPage != lastIndex;
		nextButton.Enabled = currentPage <= lastIndex - 1;
		previousButton.Enabled = currentPage >= 1;
		pageCountLabel.Text = StringLookup.Get(1635200442) + Convert.ToString(lastIndex);
	}

	internal void SaveAllData()
	{
		try
		{
			lwbStore.Save();
			personalStore.Save();
			universalStore.Save();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void TitleTextBox_Leave(object sender, EventArgs e)
	{
		lastTextBox = (TextBox)sender;
	}

	private void TitleTextBox_TextChanged(object sender, EventArgs e)
	{
		// Changes are counted only when the user makes them. Loads set isLoading, and a hidden
		// form does not count changes.
		if (!isLoading && Visible)
		{
			lwbDirty = true;
			isDirty = true;
			saveButton.Enabled = true;
		}
	}

	private void Editor_TextChanged(object sender, EventArgs e)
	{
		if (!isLoading && Visible)
		{
			// Each editor is matched through its inner control returned by GetTextBox(). That is the
			// object the handler was attached to in the constructor. An unmatched sender marks all
			// three collections dirty.
			if (sender == lwbTextEditor.GetTextBox() || sender == lwbNotesEditor.GetTextBox())
			{
				lwbDirty = true;
			}
			else if (sender == personalTextEditor.GetTextBox() || sender == personalNotesEditor.GetTextBox())
			{
				personalDirty = true;
			}
			else if (sender == universalTextEditor.GetTextBox() || sender == universalNotesEditor.GetTextBox())
			{
				universalDirty = true;
			}
			else
			{
				lwbDirty = true;
				personalDirty = true;
				universalDirty = true;
			}
			isDirty = true;
			saveButton.Enabled = true;
		}
	}

	private void CommitEdits()
	{
		if (lwbDirty)
		{
			string translatedText = lwbTextEditor.GetXaml();
			string translatedNotes = lwbNotesEditor.GetXaml();
			StoreLwbPage(currentPage, translatedText, translatedNotes);
		}
		if (personalDirty)
		{
			string translatedText2 = personalTextEditor.GetXaml();
			string translatedNotes2 = personalNotesEditor.GetXaml();
			StorePersonalPage(currentPage, translatedText2, translatedNotes2);
		}
		if (universalDirty)
		{
			string translatedText3 = universalTextEditor.GetXaml();
			string translatedNotes3 = universalNotesEditor.GetXaml();
			StoreUniversalPage(currentPage, translatedText3, translatedNotes3);
		}
		isDirty = false;
		lwbDirty = false;
		personalDirty = false;
		universalDirty = false;
	}

	private void PageTextBox_TextChanged(object sender, EventArgs e)
	{
		// This skips changes made by UpdatePageBox. Text that is not a number fails
		// Convert.ToInt32 and is ignored.
		if (isLoading)
		{
			return;
		}
		try
		{
			int cardIndex = Convert.ToInt32(pageTextBox.Text);
			ShowPage(cardIndex);
		}
		catch
		{
		}
	}

	internal void ReloadSession()
	{
		if (!(mainForm.GetDeckFolderName() != string.Empty))
		{
			return;
		}
		try
		{
			Text = mainForm.GetDeckFolderName();
			try
			{
				// The editors are cleared under isLoading so that clearing does not count as a
				// user edit.
				isLoading = true;
				lwbTextEditor.Clear();
				lwbNotesEditor.Clear();
				personalTextEditor.Clear();
				personalNotesEditor.Clear();
				universalTextEditor.Clear();
				universalNotesEditor.Clear();
			}
			finally
			{
				isLoading = false;
			}
			OpenDataFile(ColorProfile.Lwb);
			OpenDataFile(ColorProfile.Personal);
			OpenDataFile(ColorProfile.Universal);
			// This clamps the remembered card to the new deck's last index. An empty deck yields
			// -1, which ShowPage treats as a page-box reset.
			int num = mainForm.GetCardCount() - 1;
			int num2 = currentPage;
			if (num2 > num)
			{
				num2 = num;
			}
			ShowPage(num2);
			// Right after reloading, the editors match the files, so Save starts disabled.
			saveButton.Enabled = false;
		}
		catch (Exception ex)
		{
			string text = StringLookup.Get(1635200423) + ex.Message;
			ErrorReporter.ShowError(this, text);
		}
	}

	private void UpdatePageBox()
	{
		try
		{
			// isLoading stops PageTextBox_TextChanged from calling ShowPage again for this
			// programmatic change.
			isLoading = true;
			pageTextBox.Text = Convert.ToString(currentPage);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
		finally
		{
			isLoading = false;
		}
	}
}
