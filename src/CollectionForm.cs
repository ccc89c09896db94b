/*
 * Hosts an explorer control beside a toolbar and passes the path chosen by double-click to the
 * main window's OpenDeck. The constructor subscribes to one language notification and two
 * data-change notifications, and the closing handler removes the same three, so the two lists must
 * stay paired. The window position is restored on load and saved on every move or resize.
 * Depending on a stored setting, one system command can instead make the window fill its whole
 * screen.
 */
using App;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class CollectionForm : RoundedBackgroundForm
{
    private MainForm mainForm;
    private System.ComponentModel.IContainer components;
    private ExplorerControl explorer;
    private System.Windows.Forms.Integration.ElementHost elementHost;
    private ToolbarControl toolbar;

    internal CollectionForm()
    {
        // InitializeComponent must run first because it creates explorer and toolbar, and every
        // later step here uses them.
        InitializeComponent();
        ResizeRedraw = true;
        mainForm = AppHelper.MainWindow;
        mainForm.GetSpreadForm().AddLanguageChanged(OnLanguageChanged);
        mainForm.GetSettings().GetSettingsPanel().AddCardFolderChangedHandler(OnDataChanged);
        mainForm.AddDecksChangedHandler(OnDataChanged);
        ApplyLanguage();
        explorer.SetDragState(ExplorerControl.DragState.RELATED_PARTIES);
        explorer.SetDoubleClickHandler(OnExplorerItemActivated);
        explorer.LoadItems();
    }

    private void OnExplorerItemActivated(object x, EventArgs y)
    {
        try
        {
            // An empty path means nothing is selected, so the activation is ignored.
            if(explorer.GetSelectedPath() != String.Empty)
            {
                mainForm.OpenDeck(explorer.GetSelectedPath());
            }
        }
        catch(Exception exc)
        {
            // A failure in OpenDeck is shown as an error owned by this form instead of escaping
            // the event handler.
            AppHelper.ShowError(this, exc.Message);
        }
    }



    private void CollectionForm_FormClosing(object x, FormClosingEventArgs y)
    {
        if(this.Visible)
        {
            mainForm.OnChildFormClosed(MainForm.ChildFormReason.LEFT_SIDE_CLOSE_NODES);
        }
        // The handlers the constructor added go, so the closed window is no longer kept and
        // reloaded.
        mainForm.GetSpreadForm().RemoveLanguageChanged(OnLanguageChanged);
        mainForm.GetSettings().GetSettingsPanel().RemoveCardFolderChangedHandler(OnDataChanged);
        mainForm.RemoveDecksChangedHandler(OnDataChanged);
    }


    private void CollectionForm_Load(object x, EventArgs y)
    {
        AppHelper.RestoreWindowPosition(this);
    }


    private void CollectionForm_MoveOrResize(object x, EventArgs y)
    {
        AppHelper.SaveWindowPosition(this);
    }


    private void OnLanguageChanged(object x, EventArgs y)
    {
        this.ApplyLanguage();
    }

private void OnDataChanged(object x, EventArgs y)
{
    // The card-folder and deck notifications share this handler. ApplySettings runs before
    // LoadItems so that the reload uses the updated settings.
    explorer.ApplySettings();
    explorer.LoadItems();
}

protected override bool ProcessCmdKey(ref Message x, Keys y)
{
    // For these two message codes, the key also goes to the shared key handler. Base processing
    // still runs and decides the return value, so the key is not consumed here.
    if((((x.Msg == 256) || (x.Msg == 260))))
    {
        KeyEventArgs keyArgs = new KeyEventArgs(y);
        AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
    }

    return base.ProcessCmdKey(ref x, y);
}



    private void ApplyLanguage()
    {
        if(Program.IsRightToLeftCulture())
        {
            this.RightToLeft = RightToLeft.Yes;
        }
        else
        {
            this.RightToLeft = RightToLeft.No;
        }

        this.Text = Localizer.Translate(StringLookup.Get(1635210533));
        toolbar.SetTitle(this.Text, ToolbarControl.IconKind.COLLECTION_ICON);
        explorer.RefreshTexts();
    }



    protected override void WndProc(ref Message x)
    {
        if(x.Msg == 274)
        {
            if((((int)x.WParam == 61488) || ((int)x.WParam == 61490)))
            {
                // When the stored setting matches, the window takes the full Screen.Bounds of the
                // screen it is on. Returning skips the base handling of the command, so the
                // default response is not applied as well.
                if(System.Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635193734), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585))
                {
                    Screen screen = Screen.FromControl(this);
                    this.SetBounds(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height, BoundsSpecified.All);
                    return;
                }
            }
        }

        base.WndProc(ref x);
    }



    protected override void Dispose(bool x)
    {
        if(x && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(x);
    }

    /// <summary>
    /// The host is anchored top, bottom and left, so only its height changes. The explorer is
    /// anchored on all four sides and grows with the form, keeping the 23-pixel right margin of the
    /// 850-wide client area, since 850 - (129 + 698) = 23. StartPosition is Manual so that
    /// CollectionForm_Load decides where the window appears.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(CollectionForm));
        explorer = new ExplorerControl();
        elementHost = new System.Windows.Forms.Integration.ElementHost();
        toolbar = new ToolbarControl();
        this.SuspendLayout();
        explorer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
        explorer.Font = new Font(StringLookup.Get(1635223584), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        explorer.Location = new Point(129, 23);
        explorer.Name = StringLookup.Get(1635210560);
        explorer.Size = new Size(698, 565);
        explorer.TabIndex = 530;
        elementHost.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
        elementHost.Location = new Point(21, 23);
        elementHost.Name = StringLookup.Get(1635197600);
        elementHost.Size = new Size(100, 565);
        elementHost.TabIndex = 531;
        elementHost.Text = StringLookup.Get(1635197600);
        elementHost.Child = toolbar;
        this.AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(850, 612);
        this.Controls.Add(elementHost);
        this.Controls.Add(explorer);
        Icon = (Icon)resources.GetObject(StringLookup.Get(1635197655));
        this.MinimumSize = new Size(800, 600);
        this.Name = StringLookup.Get(1635191831);
        StartPosition = FormStartPosition.Manual;
        this.Text = StringLookup.Get(1635210615);
        FormClosing += CollectionForm_FormClosing;
        Load += CollectionForm_Load;
        this.Move += CollectionForm_MoveOrResize;
        this.Resize += CollectionForm_MoveOrResize;
        this.ResumeLayout(false);
    }
}
