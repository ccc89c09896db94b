/*
 * A dialog form holding five tree views that share one image list, along with labels, buttons and
 * two picture boxes. Its fields track the active tree, the selected path and text, and a preview
 * bitmap. The constructor assigns the shared image list after the designer code has created the
 * trees.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class TreeForm : RoundedBackgroundForm
{
	private TreeView treeView1;

	private Label label1;

	private Button button1;

	private Button button2;

	private IContainer components;

	private TreeView treeView2;

	private Button button3;

	private ImageList imageList;

	private TreeView treeView3;

	private TreeView treeView4;

	private TreeView treeView5;

	private PictureBox pictureBox1;

	private PictureBox pictureBox2;

	private Label label2;

	private Bitmap previewBitmap;

	private bool previewVisible;

	private TreeViewMode viewMode;

	private TreeView activeTree;

	private string selectedPath = string.Empty;

	private string selectedText = string.Empty;

	/// <summary>
	/// Constructor
	/// </summary>
	internal TreeForm()
	{
		this.InitializeComponent();

		this.treeView1.ImageList = this.imageList;
		this.treeView2.ImageList = this.imageList;
		this.treeView3.ImageList = this.imageList;
		this.treeView4.ImageList = this.imageList;
		this.treeView5.ImageList = this.imageList;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}

			// SetPreview(null, false) runs only on explicit disposal, together with the components
			// container, so the preview is cleared before the base form is disposed.
			this.SetPreview(null, false);
		}

		base.Dispose(disposing);
	}
}
