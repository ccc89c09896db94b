partial class MainForm3
{
    /// <summary>
    /// Designer variables
    /// </summary>

	private System.ComponentModel.IContainer components;
    private ElementHostKeyForwarder mVisualizationHost;

	#region Windows Form Designer generated code

	/// <summary>
	/// Initialize the form.
	/// </summary>

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
		mVisualizationHost = new ElementHostKeyForwarder();
		SuspendLayout();
		// 
		// mVisualizationHost
		// 
		mVisualizationHost.Dock = System.Windows.Forms.DockStyle.Fill;
		mVisualizationHost.Location = new System.Drawing.Point(0, 0);
		mVisualizationHost.Name = "mVisualizationHost";
		mVisualizationHost.Size = new System.Drawing.Size(1354, 777);
		mVisualizationHost.TabIndex = 0;
		mVisualizationHost.Text = "elementHost1";
		mVisualizationHost.Child = null;
		// 
		// AnalyzeCopyForm
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(1354, 777);
		Controls.Add(mVisualizationHost);
		Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		KeyPreview = true;
		MinimumSize = new System.Drawing.Size(800, 600);
		Name = "AnalyzeCopyForm";
		Text = "Analyze Copy";
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(AnalyzeCopyForm_FormClosing);
		Load += new System.EventHandler(AnalyzeCopyForm_Load);
		Shown += new System.EventHandler(AnalyzeCopyForm_Shown);
		Move += new System.EventHandler(AnalyzeCopyForm_Move);
		Resize += new System.EventHandler(AnalyzeCopyForm_Move);
		ResumeLayout(false);
	}

	#endregion
}
