using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed partial class DocumentForm : RoundedBackgroundForm
{
	public DocumentForm()
	{
		this.InitializeComponent();
	}

	public DocumentForm(IItemOpener itemOpener)
	{
		this.InitializeComponent();
		this.itemOpener = itemOpener;
		this.InitializeState();
		this.shareClient = new ShareHelperClient();
		this.shareClient.AddGetCommentsCompleted(new GetCommentsCompletedEventHandler(this.OnCommentServiceCompleted));
		this.shareClient.AddInsertCommentCompleted(new InsertCommentCompletedEventHandler(this.OnCommentServiceCompleted));
		this.commentTextBox.Enabled = false;
		this.sendCommentButton.Enabled = false;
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

	[DllImport("user32.dll", EntryPoint = "HideCaret")]
	public static extern long HideCaret(IntPtr hWnd);

	private int currentIndex;

	private int previousIndex;

	private long documentId;

	private IItemOpener itemOpener;

	private int rowIndex;

	private int columnIndex;

	private int rowCount;

	private int columnCount;

	private ArrayList entries;

	private int selectedPosition;

	private int[] positions;

	private Bitmap image;

	private DataSet data;

	private ConfigDataStore config;

	private byte[] buffer;

	private DocumentForm.LoadCallback callback;

	private int retryCount;

	private ResultsForm resultsForm;

	private string currentText;

	private ShareHelperClient shareClient;

	private string text1 = string.Empty;

	private string text2 = string.Empty;

	private string text3 = string.Empty;

	private string text4 = string.Empty;

	private string text5 = string.Empty;

	private string text6 = string.Empty;

	private string text7 = string.Empty;

	private string text8 = string.Empty;

	private string text9 = string.Empty;

	private string text10 = string.Empty;

	private string text11 = string.Empty;

	private string text12 = string.Empty;

	private string text13 = string.Empty;

	private string text14 = string.Empty;

	private string text15 = string.Empty;

	private string text16 = string.Empty;

	private string text17 = string.Empty;

	private string text18 = string.Empty;

	private string text19 = string.Empty;

	private string text20 = string.Empty;

	private string text21 = string.Empty;

	private DateTime lastUpdate = DateTime.MinValue;

	private IContainer components;

	private PictureBox pictureBox1;

	private PictureBox pictureBox2;

	private Timer timer;

	private Panel panel1;

	private Label titleLabel;

	private KeyAwarePictureBox pictureBox3;

	private Button button1;

	private Button button2;

	private RichTextBox richTextBox;

	private TextBox commentTextBox;

	private Button sendCommentButton;

	private Panel panel2;

	private Button button3;

	private Label label2;

	private sealed class NodeItem
	{
		internal string nodeText;

		internal int nodeIndex;

		internal bool isExpanded;

		internal byte[] nodeData;

		public NodeItem()
		{
		}

		public override string ToString()
		{
			return this.nodeText;
		}
	}

	private delegate void TableCallback(DataTable table);

	private delegate void TextCallback(string text);
}
