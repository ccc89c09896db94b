/*
 * Dialog form that holds one record's file path, key, index and flag, stored by the path-based
 * constructor before it shows the file name. That constructor also subscribes OnLanguageChanged on
 * the main window's spread form. When disposing, Dispose releases the designer components, calls
 * AddClosedHandler(null) and removes the subscription before the base class cleans up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class RecordEditorDialog : RoundedBackgroundForm
{
	private int recordIndex;

	private bool recordFlag;

	private string recordKey = string.Empty;

	private string filePath = string.Empty;

	private EventHandler changedHandler;

	private ShareHelperClient shareClient;

	private DataSourceProvider dataSource;

	private string value1 = string.Empty;

	private string value2 = string.Empty;

	private string value3 = string.Empty;

	private string value4 = string.Empty;

	private string value5 = string.Empty;

	private string value6 = string.Empty;

	private string value7 = string.Empty;

	private string value8 = string.Empty;

	private Image previewImage;

	private bool isLoading;

	private bool isModified;

	private IContainer components;

	private GroupBox groupBox1;

	private ComboBox comboBox1;

	private Label label1;

	private CheckBox checkBox1;

	private Label label2;

	private TextBox textBox1;

	private Label label3;

	private PictureBox pictureBox1;

	private PictureBox pictureBox2;

	private Button button1;

	private ToolTip toolTip;

	private TextBox textBox2;

	private GroupBox groupBox2;

	private Label label4;

	private Button button2;

	private CheckBox checkBox2;

	private CheckBox checkBox3;

	private TextBox fileNameTextBox;

	public RecordEditorDialog()
	{
		// This constructor leaves the path and key empty, index 0 and flag false, and skips the
		// OnLanguageChanged registration.
		this.InitializeComponent();
	}

	/// <summary>
	/// Key, index and flag default to empty, 0 and false when omitted.
	/// </summary>
	public RecordEditorDialog(string path, string key = "", int index = 0, bool flag = false)
	{
		this.InitializeComponent();
		this.recordKey = key;
		this.recordIndex = index;
		this.recordFlag = flag;
		this.filePath = path;
		this.fileNameTextBox.Text = Path.GetFileName(this.filePath);
		// OnLanguageChanged is registered here on every path-based construction. Dispose later calls
		// AddClosedHandler(null) only when disposing is true.
		AppHelper.MainWindow.GetSpreadForm().AddLanguageChanged(this.OnLanguageChanged);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			this.AddClosedHandler(null);
			// Pairs with the AddLanguageChanged call of the path-based constructor.
			if (AppHelper.MainWindow != null)
			{
				AppHelper.MainWindow.GetSpreadForm().RemoveLanguageChanged(this.OnLanguageChanged);
			}
		}
		base.Dispose(disposing);
	}
}
