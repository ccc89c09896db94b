/*
 * Hosts an ImageSelectionPanel and a ToolbarControl side by side through two ElementHost controls
 * in a window of fixed layout. The internal constructor loads the panel's items for a path and
 * sets the window title. Load restores the saved window position and subscribes to the spread
 * form's language change, and FormClosing asks about unsaved changes before removing that
 * subscription. Moving or resizing the window saves its position, and key-down messages go to
 * AppHelper before normal key processing.
 */
using App;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

public sealed class MainForm5
    : Form
{
    private IContainer components;
    private ElementHost panelHost;
    private ImageSelectionPanel selectionPanel;
    private ElementHost toolbarHost;
    private ToolbarControl toolbar;

    public MainForm5()
    {
        InitializeComponent();
    }

    internal MainForm5(MainForm owner, String path)
        : this()
    {
        this.selectionPanel.LoadItemSource(owner, path);

        // Items are loaded first. The title is the file name without extension when path is
        // non-empty and names an existing file, e.g. a path ending in set.txt gives set; otherwise
        // it is the same localized caption the toolbar shows.
        String title = String.Empty;
        if (path != String.Empty && File.Exists(path))
        {
            title = Path.GetFileNameWithoutExtension(path);
        }
        else
        {
            title = Localizer.Translate("U*_ͭ朏⮟㒗æ礵㏓逹譽곛ཛྷ휿䱁넃坅𰉇놉涋쵍䱏৑ᣓ㩕");
        }
        this.Text = title;
        this.toolbar.SetTitle(Localizer.Translate("U*_ͭ朏⮟㒗æ礵㏓逹譽곛ཛྷ휿䱁넃坅𰉇놉涋쵍䱏৑ᣓ㩕"), ToolbarControl.IconKind.SUBSET_ICON);
    }

    internal String GetQueryText()
    {
        return this.selectionPanel.PathText.Text;
    }

    void MainForm5_FormClosing(Object sender, FormClosingEventArgs e)
    {
        // Only a close by the user prompts. If ConfirmUnsavedChanges returns false, the close is
        // cancelled and the language subscription stays in place.
        if (e.CloseReason == CloseReason.UserClosing && this.selectionPanel.HasChanges())
        {
            if (!this.selectionPanel.ConfirmUnsavedChanges())
            {
                e.Cancel = true;
                return;
            }
        }

        if (AppHelper.MainWindow != null && AppHelper.MainWindow.GetSpreadForm() != null)
        {
            // A new delegate for the same method and target compares equal to the one given to
            // AddLanguageChanged in Load, so this call pairs with that one.
            AppHelper.MainWindow.GetSpreadForm().RemoveLanguageChanged(new EventHandler(OnRefreshRequested));
        }
    }

    void MainForm5_Load(Object sender, EventArgs e)
    {
        try
        {
            AppHelper.RestoreWindowPosition(this);
            AppHelper.MainWindow.GetSpreadForm().AddLanguageChanged(new EventHandler(OnRefreshRequested));
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    void OnRefreshRequested(Object sender, EventArgs e)
    {
        try
        {
            this.toolbar.SetTitle(Localizer.Translate("U*_ͭ朏⮟㒗æ礵㏓逹譽곛ཛྷ휿䱁넃坅𰉇놉涋쵍䱏৑ᣓ㩕"), ToolbarControl.IconKind.SUBSET_ICON);
            this.selectionPanel.RefreshLabels();
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    void MainForm5_Move(Object sender, EventArgs e)
    {
        AppHelper.SaveWindowPosition(this);
    }

    void MainForm5_Resize(Object sender, EventArgs e)
    {
        AppHelper.SaveWindowPosition(this);
    }

    protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // 0x0100 and 0x0104 are the Win32 key-down and system-key-down messages, so AppHelper sees
        // each key press, Alt combinations included, before the base class handles it.
        if (msg.Msg == 0x0100 || msg.Msg == 0x0104)
        {
            KeyEventArgs keyArgs = new KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    internal void SetTitle(String title)
    {
        this.Text = title;
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm5));
        this.panelHost = new System.Windows.Forms.Integration.ElementHost();
        this.selectionPanel = new App.ImageSelectionPanel();
        this.toolbarHost = new System.Windows.Forms.Integration.ElementHost();
        this.toolbar = new App.ToolbarControl();
        this.SuspendLayout();
        // 
        // elementHost1
        // 
        this.panelHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.panelHost.Location = new System.Drawing.Point(106, 12);
        this.panelHost.Name = "elementHost1";
        this.panelHost.Size = new System.Drawing.Size(572, 496);
        this.panelHost.TabIndex = 0;
        this.panelHost.Text = "elementHost1";
        this.panelHost.Child = this.selectionPanel;
        // 
        // elementHost2
        // 
        this.toolbarHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
        this.toolbarHost.Location = new System.Drawing.Point(0, -1);
        this.toolbarHost.Name = "elementHost2";
        this.toolbarHost.Size = new System.Drawing.Size(100, 525);
        this.toolbarHost.TabIndex = 1;
        this.toolbarHost.Text = "elementHost2";
        this.toolbarHost.Child = this.toolbar;
        // 
        // OfxForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(690, 520);
        this.Controls.Add(this.toolbarHost);
        this.Controls.Add(this.panelHost);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(650, 550);
        this.Name = "OfxForm";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.Text = "OFX";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm5_FormClosing);
        this.Load += new System.EventHandler(this.MainForm5_Load);
        this.Move += new System.EventHandler(this.MainForm5_Move);
        this.Resize += new System.EventHandler(this.MainForm5_Resize);
        this.ResumeLayout(false);
    }
}
