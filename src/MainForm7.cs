/*
 * Shows a tree of deck folders found under the decks folder, lets the user check decks, and draws
 * one card image from each checked deck into a scrollable grid on a second tab. ReloadTree and
 * LoadFolderNode build the tree from the file system. LayoutThumbnails sizes the grid from the
 * number of checked decks, and BuildThumbnails fills one bitmap per row plus three parallel lists
 * that PictureBoxDecks_Paint, the mouse handlers and PushSelectedPathsToHost read by index. The
 * status panel, the shared note popup and the language-change subscription are set up in
 * OnFirstLoad, so the grid and hover code need the form to have loaded first. The grid is rebuilt
 * on switching to the decks tab, after a resize through a timer, and on request from outside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Integration = System.Windows.Forms.Integration;
using App;

/// <summary>
/// A window that is hidden rather than closed when the user closes it. It holds the deck folder
/// tree, the spread preview of the selected deck, and the thumbnail grid of checked decks.
/// </summary>
internal sealed class MainForm7 : RoundedBackgroundForm
{
    /// <summary>
    /// Indices into imageListTree. A node's ImageIndex is also how the walks tell its kind:
    /// ClosedFolderImage or OpenFolderImage marks a plain folder that is recursed into, and
    /// SealedFolderImage marks a deck leaf whose check state counts toward the grid.
    /// </summary>
    private const int ClosedFolderImage = 0;
    private const int OpenFolderImage = 1;
    private const int SealedFolderImage = 2;

    private TreeView treeCategories;
    private IContainer components;
    private TabControl tabControlMain;
    private TabPage tabPageFolders;
    private TabPage tabPageDecks;
    private PictureBox pictureBoxDecks;
    private Timer timerDelayRefreshDecksTab;
    private ImageList imageListTree;
    private ImageList imageListDecks;
    private MouseWheelPanel panelDecks;
    private Integration.ElementHost elementHostTreeControlButtons;
    private ToolbarControl ctlTreeControlButtons;
    private Integration.ElementHost elementHostDeckLayout;
    private SpreadView deckLayout;
    private Integration.ElementHost elementHostStatusArea;
    private SplitContainer splitContainerDecks;

#region -- Private Fields --

    /// <summary>
    /// Columns per grid row, taken from the status panel's selected mode at each layout. Cell width
    /// and the row count are divided by it.
    /// </summary>
    private int _layoutMaxCol;
    /// <summary>
    /// One bitmap per grid row, each as wide as the picture box and one cell high. Paint stacks
    /// them vertically. Null or empty means nothing is drawn.
    /// </summary>
    private Image[] _layoutImages;
    /// <summary>
    /// Note popup owned by the spread form and shared with it. It is fetched in OnFirstLoad, so it
    /// is null before Load.
    /// </summary>
    private StartupForm cardImageToolTip;
    /// <summary>
    /// Card index used to pick each deck's thumbnail image and the notes row. It is set from the
    /// spread selection at each layout and reused when a cell is clicked.
    /// </summary>
    private int _selectedIndex;
    private int _layoutColumn;
    private int _layoutRow;
    /// <summary>
    /// Number of checked deck nodes counted by RecordCheckedNodes. It is used only to size the row
    /// bitmaps.
    /// </summary>
    private int _layoutItemsCount;
    private MainForm _app;
    /// <summary>
    /// Hit rectangles in picture box coordinates, one per drawn cell. Entry i matches
    /// _layoutCards[i] and _layoutCardList[i], because BuildThumbnails adds to all three only when
    /// a cell is actually drawn.
    /// </summary>
    private System.Collections.ArrayList        _layoutImageRectangles;
    /// <summary>
    /// Full-size copies of each drawn card image. They are shown in the note popup and disposed by
    /// DisposeCardLists.
    /// </summary>
    private List<Image> _layoutCardList;
    /// <summary>
    /// Tree FullPath strings of the drawn decks, in grid order. They start with the root node's
    /// name.
    /// </summary>
    private System.Collections.ArrayList        _layoutCards;
    private int _layoutWidth;
    private int _layoutHeight;
    private bool _isSettingDeckLayout;
    private DeckNavigationPanel statusArea;
    /// <summary>
    /// Index of the grid cell under the mouse, or -1 when none is. It lets MouseMove show the popup
    /// only when the hovered cell changes.
    /// </summary>
    private int selectedCardImageIndex = -1;
    private string _currentTabText = string.Empty;

#endregion

    /// <summary>
    /// Only captures the main window, builds controls and hooks OnFirstLoad. Setup that needs the
    /// main window's spread form waits for Load.
    /// </summary>
    internal MainForm7()
    {
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        // This is captured before InitializeComponent so later handlers can reach the host window.
        // Dispose checks it for null.
        this._app = AppHelper.MainWindow;

        this.InitializeComponent();

        // This is attached after InitializeComponent attaches MainForm7_Load, so the window
        // position is restored before OnFirstLoad runs.
        this.Load += this.OnFirstLoad;
    }

    protected override void Dispose(bool disposing)
    {
        if( disposing )
        {
            if(this._app != null && this._app.GetSpreadForm() != null)
            {
                // This pairs with the AddLanguageChanged call in OnFirstLoad. A new delegate over
                // the same method and target compares equal to the one that was added.
                this._app.GetSpreadForm().RemoveLanguageChanged(new EventHandler(this.OnDataChanged));
            }

            if(this.components != null)
            {
                this.components.Dispose();
            }

            // The row bitmaps and full-size card copies are plain Image objects, not components,
            // so they must be disposed here by hand.
            this.DisposeLayoutImages();

            this.DisposeCardLists();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control layout. The folders tab holds the tree and the spread view host. The
    /// decks tab holds a black scrolling panel with the thumbnail picture box above the status
    /// host. The toolbar host sits at the left. The status host's child stays null until
    /// OnFirstLoad creates the panel. The resize timer ticks every 500 ms.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm7));
        this.treeCategories = new System.Windows.Forms.TreeView();
        this.tabControlMain = new System.Windows.Forms.TabControl();
        this.tabPageFolders = new System.Windows.Forms.TabPage();
        this.elementHostDeckLayout = new Integration.ElementHost();
        this.deckLayout = new SpreadView();
        this.tabPageDecks = new System.Windows.Forms.TabPage();
        this.splitContainerDecks = new System.Windows.Forms.SplitContainer();
        this.panelDecks = new MouseWheelPanel();
        this.pictureBoxDecks = new System.Windows.Forms.PictureBox();
        this.elementHostStatusArea = new Integration.ElementHost();
        this.timerDelayRefreshDecksTab = new System.Windows.Forms.Timer(this.components);
        this.imageListTree = new System.Windows.Forms.ImageList(this.components);
        this.imageListDecks = new System.Windows.Forms.ImageList(this.components);
        this.elementHostTreeControlButtons = new Integration.ElementHost();
        this.ctlTreeControlButtons = new ToolbarControl();
        this.tabControlMain.SuspendLayout();
        this.tabPageFolders.SuspendLayout();
        this.tabPageDecks.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.splitContainerDecks).BeginInit();
        this.splitContainerDecks.Panel1.SuspendLayout();
        this.splitContainerDecks.Panel2.SuspendLayout();
        this.splitContainerDecks.SuspendLayout();
        this.panelDecks.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxDecks).BeginInit();
        this.SuspendLayout();
        //
        // treeCategories
        //
        this.treeCategories.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.treeCategories.BackColor = System.Drawing.Color.WhiteSmoke;
        this.treeCategories.CheckBoxes = true;
        this.treeCategories.HideSelection = false;
        this.treeCategories.Location = new System.Drawing.Point(3, 2);
        this.treeCategories.Name = StringLookup.Get(1635224759);
        this.treeCategories.Size = new System.Drawing.Size(657, 686);
        this.treeCategories.TabIndex = 0;
        this.treeCategories.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.CheckCardTreeViewClicked);
        this.treeCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectDeckClick);
        this.treeCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeCategories_MouseDown);
        this.treeCategories.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeCategories_MouseMove);
        //
        // tabControlMain
        //
        this.tabControlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.tabControlMain.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
        this.tabControlMain.Controls.Add(this.tabPageFolders);
        this.tabControlMain.Controls.Add(this.tabPageDecks);
        this.tabControlMain.Location = new System.Drawing.Point(126, 21);
        this.tabControlMain.Name = StringLookup.Get(1635198625);
        this.tabControlMain.SelectedIndex = 0;
        this.tabControlMain.Size = new System.Drawing.Size(953, 718);
        this.tabControlMain.TabIndex = 2;
        this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.SelectDecksPage);
        //
        // tabPageFolders
        //
        this.tabPageFolders.Controls.Add(this.elementHostDeckLayout);
        this.tabPageFolders.Controls.Add(this.treeCategories);
        this.tabPageFolders.Location = new System.Drawing.Point(4, 25);
        this.tabPageFolders.Name = StringLookup.Get(1635211606);
        this.tabPageFolders.Size = new System.Drawing.Size(945, 689);
        this.tabPageFolders.TabIndex = 0;
        this.tabPageFolders.Text = StringLookup.Get(1635211588);
        //
        // elementHostDeckLayout
        //
        this.elementHostDeckLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.elementHostDeckLayout.Location = new System.Drawing.Point(661, 3);
        this.elementHostDeckLayout.Name = StringLookup.Get(1635211643);
        this.elementHostDeckLayout.Size = new System.Drawing.Size(283, 678);
        this.elementHostDeckLayout.TabIndex = 1;
        this.elementHostDeckLayout.Text = StringLookup.Get(1635198510);
        this.elementHostDeckLayout.Child = this.deckLayout;
        //
        // tabPageDecks
        //
        this.tabPageDecks.BackColor = System.Drawing.SystemColors.Control;
        this.tabPageDecks.Controls.Add(this.splitContainerDecks);
        this.tabPageDecks.Location = new System.Drawing.Point(4, 25);
        this.tabPageDecks.Name = StringLookup.Get(1635211631);
        this.tabPageDecks.Size = new System.Drawing.Size(945, 689);
        this.tabPageDecks.TabIndex = 1;
        this.tabPageDecks.Text = StringLookup.Get(1635211929);
        //
        // splitContainerDecks
        //
        this.splitContainerDecks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerDecks.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.splitContainerDecks.Location = new System.Drawing.Point(0, 0);
        this.splitContainerDecks.Name = StringLookup.Get(1635224919);
        this.splitContainerDecks.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainerDecks.Panel1.Controls.Add(this.panelDecks);
        this.splitContainerDecks.Panel2.Controls.Add(this.elementHostStatusArea);
        this.splitContainerDecks.Size = new System.Drawing.Size(945, 689);
        this.splitContainerDecks.SplitterDistance = 565;
        this.splitContainerDecks.TabIndex = 5;
        //
        // panelDecks
        //
        this.panelDecks.AutoScroll = true;
        this.panelDecks.BackColor = System.Drawing.Color.Black;
        this.panelDecks.Controls.Add(this.pictureBoxDecks);
        this.panelDecks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelDecks.Location = new System.Drawing.Point(0, 0);
        this.panelDecks.Name = StringLookup.Get(1635211918);
        this.panelDecks.Size = new System.Drawing.Size(945, 565);
        this.panelDecks.TabIndex = 3;
        this.panelDecks.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelDecks_Scroll);
        //
        // pictureBoxDecks
        //
        this.pictureBoxDecks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxDecks.BackColor = System.Drawing.Color.Black;
        this.pictureBoxDecks.Location = new System.Drawing.Point(3, 13);
        this.pictureBoxDecks.Name = StringLookup.Get(1635211966);
        this.pictureBoxDecks.Size = new System.Drawing.Size(918, 448);
        this.pictureBoxDecks.TabIndex = 1;
        this.pictureBoxDecks.TabStop = false;
        this.pictureBoxDecks.Click += new System.EventHandler(this.pictureBoxDecks_Click);
        this.pictureBoxDecks.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxDecks_Paint);
        this.pictureBoxDecks.MouseLeave += new System.EventHandler(this.pictureBoxDecks_MouseLeave);
        this.pictureBoxDecks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDecks_MouseMove);
        //
        // elementHostStatusArea
        //
        this.elementHostStatusArea.Dock = System.Windows.Forms.DockStyle.Fill;
        this.elementHostStatusArea.Location = new System.Drawing.Point(0, 0);
        this.elementHostStatusArea.Name = StringLookup.Get(1635197600);
        this.elementHostStatusArea.Size = new System.Drawing.Size(945, 120);
        this.elementHostStatusArea.TabIndex = 4;
        this.elementHostStatusArea.Text = StringLookup.Get(1635197600);
        this.elementHostStatusArea.Child = null;
        //
        // timerDelayRefreshDecksTab
        //
        this.timerDelayRefreshDecksTab.Interval = 500;
        this.timerDelayRefreshDecksTab.Tick += new System.EventHandler(this.DelayRefreshDecksTab);
        //
        // imageListTree
        //
        this.imageListTree.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringLookup.Get(1635224787));
        this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListTree.Images.SetKeyName(0, StringLookup.Get(1635224818));
        this.imageListTree.Images.SetKeyName(1, StringLookup.Get(1635224805));
        this.imageListTree.Images.SetKeyName(2, StringLookup.Get(1635224606));
        this.imageListTree.Images.SetKeyName(3, StringLookup.Get(1635224590));
        this.imageListTree.Images.SetKeyName(4, string.Empty);
        this.imageListTree.Images.SetKeyName(5, string.Empty);
        this.imageListTree.Images.SetKeyName(6, string.Empty);
        this.imageListTree.Images.SetKeyName(7, string.Empty);
        this.imageListTree.Images.SetKeyName(8, StringLookup.Get(1635224640));
        //
        // imageListDecks
        //
        this.imageListDecks.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringLookup.Get(1635211944));
        this.imageListDecks.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListDecks.Images.SetKeyName(0, string.Empty);
        this.imageListDecks.Images.SetKeyName(1, string.Empty);
        this.imageListDecks.Images.SetKeyName(2, string.Empty);
        this.imageListDecks.Images.SetKeyName(3, string.Empty);
        this.imageListDecks.Images.SetKeyName(4, string.Empty);
        //
        // elementHostTreeControlButtons
        //
        this.elementHostTreeControlButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.elementHostTreeControlButtons.Location = new System.Drawing.Point(20, 21);
        this.elementHostTreeControlButtons.Name = StringLookup.Get(1635211977);
        this.elementHostTreeControlButtons.Size = new System.Drawing.Size(100, 716);
        this.elementHostTreeControlButtons.TabIndex = 3;
        this.elementHostTreeControlButtons.Text = StringLookup.Get(1635197600);
        this.elementHostTreeControlButtons.Child = this.ctlTreeControlButtons;
        //
        // MainForm7
        //
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(1101, 758);
        this.Controls.Add(this.elementHostTreeControlButtons);
        this.Controls.Add(this.tabControlMain);
        this.Font = new System.Drawing.Font(StringLookup.Get(1635209487), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.Get(1635197655));
        this.KeyPreview = true;
        this.MinimumSize = new System.Drawing.Size(800, 600);
        this.Name = StringLookup.Get(1635212030);
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = StringLookup.Get(1635211792);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm7_Closing);
        this.Load += new System.EventHandler(this.MainForm7_Load);
        this.VisibleChanged += new System.EventHandler(this.MainForm7_VisibleChanged);
        this.Move += new System.EventHandler(this.MainForm7_Move);
        this.Resize += new System.EventHandler(this.MainForm7_Resize);
        this.tabControlMain.ResumeLayout(false);
        this.tabPageFolders.ResumeLayout(false);
        this.tabPageDecks.ResumeLayout(false);
        this.splitContainerDecks.Panel1.ResumeLayout(false);
        this.splitContainerDecks.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.splitContainerDecks).EndInit();
        this.splitContainerDecks.ResumeLayout(false);
        this.panelDecks.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.pictureBoxDecks).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Finds and checks the deck node for a path relative to the decks folder, one path segment per
    /// tree level. For "A\B" it matches child "A" of the root; that node's full path is not the
    /// target, so the walk descends, then matches "B" and checks it. A segment with no matching
    /// child leaves the walk at the same level, and the method returns after the first node it
    /// checks.
    /// </summary>
    private void CheckSelectedDeckNodes(string specifiedFolder)
    {
        string[] array = specifiedFolder.Split(new char[]{System.IO.Path.DirectorySeparatorChar});
        string text = AppHelper.GetDecksFolder();
        string folder = text + System.IO.Path.DirectorySeparatorChar + specifiedFolder;
        TreeNode treeNode = this.treeCategories.Nodes[0];
        for (int i = 0; i < array.Length; i++)
        {
            for (int j = 0; j < treeNode.Nodes.Count; j++)
            {
                TreeNode treeNode2 = treeNode.Nodes[j];
                if (treeNode2.Text == array[i])
                {
                    // The rebuilt path equals folder only when the root node name lines up with
                    // GetDecksFolder(), as described in ReloadTree.
                    if (AppHelper.GetDecksParentFolder() + treeNode2.FullPath == folder)
                    {
                        // Setting Checked raises AfterCheck, so CheckCardTreeViewClicked runs. It
                        // does nothing more for a deck node.
                        treeNode2.Checked = true;
                        // This scrolls the parent of the checked node into view.
                        treeNode.EnsureVisible();
                        return;
                    }
                    else
                    {
                        treeNode = treeNode2;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the check state of every node below treeNode. Each assignment also raises AfterCheck,
    /// so folder children are cascaded again through CheckCardTreeViewClicked as well as by this
    /// recursion.
    /// </summary>
    private void CheckNodesRecursive(TreeNode treeNode, bool isChecked)
    {
        foreach (TreeNode treeNode2 in treeNode.Nodes)
        {
            treeNode2.Checked = isChecked;
            if (treeNode2.Nodes.Count > 0)
            {
                CheckNodesRecursive(treeNode2, isChecked);
            }
        }
    }

    /// <summary>
    /// Adds one to _layoutItemsCount for each checked deck node at any depth. The caller must reset
    /// the count first. Folder nodes are always walked, whether checked or not.
    /// </summary>
    private void RecordCheckedNodes(TreeNode treeNode)
    {
        foreach (TreeNode treeNode2 in treeNode.Nodes)
        {
            if (treeNode2.ImageIndex == SealedFolderImage)
            {
                if (treeNode2.Checked)
                {
                    this._layoutItemsCount++;
                }
            }
            else
            {
                RecordCheckedNodes(treeNode2);
            }
        }
    }

    internal TreeView GetFolderTree()
    {
        return this.treeCategories;
    }

    /// <summary>
    /// Sends the tree paths of the decks drawn in the grid to an explorer child window, which is
    /// cleared first and then lists them.
    /// </summary>
    internal void PushSelectedPathsToHost()
    {
        try
        {
            // Before the first layout _layoutCards is null, and the resulting exception is
            // reported through ShowError. The paths are the tree paths of the drawn cells, in grid
            // order.
            var array = new string[this._layoutCards.Count];
            for (int i = 0; i < this._layoutCards.Count; i++)
            {
                array[i] = (string)this._layoutCards[i];
            }

            var explorerForm = (ExplorerForm)(object)this._app.OpenChildForm(typeof(ExplorerForm), StringLookup.Get(1635191857));
            explorerForm.ShowFolder(string.Empty);
            explorerForm.ListDecks(array);
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Clears the grid and repaints so the picture box shows black. DoEvents lets that paint happen
    /// under the wait cursor before the slower rebuild.
    /// </summary>
    internal void RefreshPreviewPages()
    {
        try
        {
            this.DisposeLayoutImages();
            this.pictureBoxDecks.Refresh();

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            this.LayoutThumbnails(this.deckLayout.GetSelectedIndex());
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Runs once at Load and wires what needs the main window's spread form. The status panel is
    /// created here, so RebuildPreview, LayoutThumbnails and MouseMove need Load to have run.
    /// </summary>
    private void OnFirstLoad(object sender, EventArgs e)
    {
        this.statusArea = new DeckNavigationPanel();
        this.elementHostStatusArea.Child = this.statusArea;
        this.cardImageToolTip = AppHelper.MainWindow.GetSpreadForm().GetNotePopup();
        // This pairs with RemoveLanguageChanged in Dispose. A language change reloads the tree and
        // the spread list through OnDataChanged.
        this._app.GetSpreadForm().AddLanguageChanged(new EventHandler(this.OnDataChanged));
        this.treeCategories.ImageList = this.imageListTree;
        this.ApplyLanguage();

        try
        {
            this._isSettingDeckLayout = true;
            this.ReloadTree();
            this.deckLayout.RefreshCards();
        }
        finally
        {
            this._isSettingDeckLayout = false;
        }

        // Hooked after the initial RefreshCards, so that refresh reaches no handler here.
        this.deckLayout.AddSelectionChanged(new EventHandler(this.OnSpreadSelectionChanged));
        this.pictureBoxDecks.MouseWheel +=PictureBoxDecks_MouseWheel;

        // This keeps the status area at least 100 pixels high. Panel2 is also the fixed panel, so
        // it keeps its height when the form resizes.
        this.splitContainerDecks.Panel2MinSize = 100;
    }

    /// <summary>
    /// While the note popup is showing, wheel turns over the grid scroll the popup's note instead
    /// of only the panel.
    /// </summary>
    private void PictureBoxDecks_MouseWheel(object sender, MouseEventArgs e)
    {
        if (this.cardImageToolTip.Visible)
        {
            this.cardImageToolTip.ReadingNoteMouseWheel(e.Delta);
        }
    }

    /// <summary>
    /// Keeps the status panel's position display in step with the spread view selection.
    /// </summary>
    private void OnSpreadSelectionChanged(object sender, EventArgs e)
    {
        this.statusArea.UpdatePosition(this.deckLayout.GetSelectedIndex());
    }

    private void MainForm7_Closing(object sender, FormClosingEventArgs e)
    {
        // A visible window closed by the user is only hidden and the close is cancelled, so the
        // instance and its tree survive. Any other close goes through.
        if (this.Visible && e.CloseReason == CloseReason.UserClosing)
        {
            this.Visible = false;
            this.cardImageToolTip.Visible = false;
            e.Cancel = true;
        }
    }

    private void MainForm7_Load(object sender, EventArgs e)
    {
        AppHelper.RestoreWindowPosition(this);
    }

    private void MainForm7_Move(object sender, EventArgs e)
    {
        AppHelper.SaveWindowPosition(this);
    }

    /// <summary>
    /// On the decks tab the current grid is dropped at once, and the rebuild runs on the timer's
    /// tick instead of on every resize event.
    /// </summary>
    private void MainForm7_Resize(object sender, EventArgs e)
    {
        AppHelper.SaveWindowPosition(this);
        if (this.tabControlMain.SelectedTab == this.tabPageDecks)
        {
            this.DisposeLayoutImages();
            this.pictureBoxDecks.Refresh();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // DelayRefreshDecksTab turns the timer off again after one rebuild.
            this.timerDelayRefreshDecksTab.Enabled = true;
            this.timerDelayRefreshDecksTab.Start();
        }
    }

    private void MainForm7_VisibleChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Opens the deck for the selected tree node when the sender is a menu item whose text equals
    /// that node's text. The sender must be an OwnerDrawMenuItem, or the cast throws.
    /// </summary>
    internal void OnHostFocused(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Application.DoEvents();
        if (this.treeCategories.SelectedNode != null && ((OwnerDrawMenuItem)sender).Text == this.treeCategories.SelectedNode.Text)
        {
            string text = this.treeCategories.SelectedNode.FullPath;
            string path = AppHelper.GetDecksParentFolder();
            char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
            if (AppHelper.IsDeckFolder(new System.IO.DirectoryInfo(path + directorySeparatorChar.ToString() + text)))
            {
                try
                {
                    // This drops the root node's name from the full path so OpenDeck gets a path
                    // relative to the decks folder.
                    text = text.Substring(text.IndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                }
                catch
                {
                }
                this._app.OpenDeck(text);
                this._app.BringToFront();
            }
        }
    }

    /// <summary>
    /// Number of cards in the spread view, not the number of grid cells.
    /// </summary>
    internal int GetPageCount()
    {
        return this.deckLayout.GetCardCount();
    }

    /// <summary>
    /// Replaces the current check marks with the decks listed in a saved selection file the user
    /// picks. An empty pick leaves the tree untouched.
    /// </summary>
    internal void ImportDeckFolder()
    {
        try
        {
            string text = AppHelper.GetSelectionsFolder();
            if (!System.IO.Directory.Exists(text))
            {
                System.IO.Directory.CreateDirectory(text);
            }
            // Mode 6 is passed as-is to the tree dialog. Its returned path is relative to the
            // selections folder.
            TreeForm frmSelectDeck = AppHelper.CreateTreeForm((TreeForm.TreeViewMode)6);
            frmSelectDeck.ShowDialog();
            System.Windows.Forms.Application.DoEvents();
            text = string.Empty;
            if (frmSelectDeck.GetSelectedPath() != string.Empty)
            {
                // Every node is unchecked first, so only the decks in the file stay checked
                // afterwards.
                foreach (System.Windows.Forms.TreeNode treeNode in this.treeCategories.Nodes)
                {
                    treeNode.Checked = false;
                    if (treeNode.Nodes.Count > 0)
                    {
                        CheckNodesRecursive(treeNode, false);
                    }
                }
                string path = AppHelper.GetSelectionsFolder();
                char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
                text = path + directorySeparatorChar.ToString() + frmSelectDeck.GetSelectedPath();
                var dataSet = new RecordStore();
                dataSet.Load(text);
                System.Data.DataTable dataTable = dataSet.GetDataSet().Tables[0];
                var dataView = new System.Data.DataView(dataTable);
                // Rows whose folder no longer exists under GetDecksFolder() are skipped.
                for (int i = dataView.Count - 1; i >= 0; i--)
                {
                    // Each row can name a deck folder directly in this column, or a stack in the
                    // column read below, or both.
                    text = System.Convert.ToString(dataView[i][StringLookup.Get(1635196583)]);
                    if (text != string.Empty)
                    {
                        string path2 = AppHelper.GetDecksFolder();
                        directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
                        if (System.IO.Directory.Exists(path2 + directorySeparatorChar.ToString() + text))
                        {
                            CheckSelectedDeckNodes(text);
                        }
                    }
                    // A row's stack is resolved to its deck folder through the stack file. Any
                    // failure here only skips that row's stack, not the import.
                    try
                    {
                        if (dataTable.Columns.Contains(StringLookup.Get(1635246548)))
                        {
                            string text2 = AppHelper.ToText(dataView[i][StringLookup.Get(1635246548)]);
                            if (text2 != string.Empty)
                            {
                                string text3 = AppHelper.GetStacksFolder();
                                directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
                                text = text3 + directorySeparatorChar.ToString() + text2 + StringLookup.Get(1635221802);
                                if (System.IO.File.Exists(text))
                                {
                                    var dataSet2 = new DeckLoader();
                                    dataSet2.Load(text);
                                    text = dataSet2.GetDeckFolder();
                                    string path3 = AppHelper.GetDecksFolder();
                                    directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
                                    if (System.IO.Directory.Exists(path3 + directorySeparatorChar.ToString() + text))
                                    {
                                        CheckSelectedDeckNodes(text);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Raised by the spread form's language change. It rebuilds the tree, which leaves every deck
    /// unchecked, and refreshes the spread list, keeping the selection only if the old index is
    /// still in range. For example, index 5 after a refresh down to 3 cards is dropped.
    /// </summary>
    private void OnDataChanged(object sender, EventArgs e)
    {
        this.ReloadTree();
        try
        {
            this._isSettingDeckLayout = true;
            int selectedIndex = this.deckLayout.GetSelectedIndex();
            this.deckLayout.RefreshCards();
            if (selectedIndex >= 0 && selectedIndex < this.deckLayout.GetCardCount())
            {
                this.deckLayout.SetSelectedIndex(selectedIndex);
            }
        }
        finally
        {
            this._isSettingDeckLayout = false;
        }
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
    }

    /// <summary>
    /// A click on a hovered cell asks for confirmation, then opens that deck in the main window at
    /// the card index used for the grid. Nothing happens when no cell is hovered.
    /// </summary>
    private void pictureBoxDecks_Click(object sender, EventArgs e)
    {
        try
        {
            if (selectedCardImageIndex != -1)
            {
                string a = System.Convert.ToString(this._layoutCards[selectedCardImageIndex]);
                // The last path segment, the deck folder name, is put into the confirmation text.
                string selectedCardImagePath = a.Substring(a.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                string msg = Localizer.Translate(StringLookup.Get(1635211782));
                msg = msg.Replace(StringLookup.Get(1635226022), selectedCardImagePath);
                if (AppHelper.AskYesNo(this, msg) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                try
                {
                    // This strips the root node's name so OpenDeck gets a path relative to the
                    // decks folder.
                    a = a.Substring(a.IndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                }
                catch
                {
                }
                this._app.OpenDeck(a);
                this._app.GetEditor().ShowPage(this._selectedIndex);
            }
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    // Paints the prepared thumbnail rows on a black background.
    private void PictureBoxDecks_Paint(object sender, PaintEventArgs e)
    {
        Graphics graphics = e.Graphics;
        graphics.Clear(Color.Black);
        if (this._layoutImages == null || this._layoutImages.Length == 0)
        {
            return;
        }
        try
        {
            for (int i = 0; i < this._layoutImages.Length; i++)
            {
                // Row i is drawn at y = _layoutHeight * i. The hit rectangles use the same offset,
                // so mouse positions on the picture box map straight onto cells.
                graphics.DrawImage(this._layoutImages[i], new Point(0, this._layoutHeight * i));
            }
        }
        catch (Exception exception)
        {
            System.Console.WriteLine(exception.Message);
        }
    }

    // Clear any card image tooltips.
    private void pictureBoxDecks_MouseLeave(object sender, System.EventArgs e)
    {
        try
        {
            // Clear the selected card
            this.selectedCardImageIndex = -1;
            this.cardImageToolTip.HideMe();
        }
        catch (Exception exception)
        {
            System.Console.WriteLine(exception.Message);
        }
    }

    /// <summary>
    /// Finds the cell under the mouse, shows its path in the status area and, when the hovered cell
    /// changes, shows the note popup if a notes file has an entry for the current card index. It
    /// returns at once before the first layout.
    /// </summary>
    private void pictureBoxDecks_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (this._layoutImageRectangles == null)
            {
                return;
            }
            this.statusArea.SetResult(string.Empty);
            bool flag = false;
            string filename;
            string iD = string.Empty;
            string filename2 = string.Empty;
            // The color profile read from settings decides which notes file is read below.
            var helperType = (ColorProfile)System.Convert.ToInt32(SettingsStore.GetValue(StringLookup.Get(1635195319), StringLookup.Get(1635229709)));
            this.cardImageToolTip.ClearNote();
            for (int i = 0; i < this._layoutImageRectangles.Count; i++)
            {
                var a = (System.Drawing.Rectangle)this._layoutImageRectangles[i];
                System.Drawing.Point location = new System.Drawing.Point(e.X, e.Y);
                if (a.Contains(location))
                {
                    flag = this.selectedCardImageIndex != i;
                    this.selectedCardImageIndex = i;
                    this.statusArea.SetResult(System.Convert.ToString(this._layoutCards[i]));
                    this.Cursor = Cursors.Hand;
                    // The popup is only updated on a change of hovered cell, and not at all when
                    // this setting holds the value that is also its default.
                    if (!flag || System.Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635227579), StringLookup.Get(1635227605))) == StringLookup.Get(1635227605))
                    {
                        break;
                    }
                    // Translate the card rectangle to screen coordinates
                    System.Drawing.Point location2 = new System.Drawing.Point(a.X, a.Y + this.pictureBoxDecks.Top);
                    System.Drawing.Rectangle boundsRectangle = new System.Drawing.Rectangle(this.PointToScreen(location2), a.Size);
                    filename = AppHelper.GetDecksParentFolder() + this.statusArea.GetResult() + System.IO.Path.DirectorySeparatorChar;
                    // Here 0 and Personal read a notes file inside the deck folder. Every other
                    // profile reads one shared file under GetDecksFolder(), where the card-text
                    // editor keeps it.
                    if (helperType == 0)
                        filename += StringLookup.Get(1635226753);
                    else if (helperType == ColorProfile.Personal)
                        filename += StringLookup.Get(1635199914);
                    else
                        filename = AppHelper.GetDecksFolder() + System.IO.Path.DirectorySeparatorChar + StringLookup.Get(1635199937);
                    flag = System.IO.File.Exists(filename);
                    if (flag)
                    {
                        try
                        {
                            var kbHelpRecord = new DataStore();
                            kbHelpRecord.Load(filename);
                            // The notes row is looked up by the card index used for the grid, not
                            // by the hovered cell. A row with an empty id counts as no note.
                            System.Data.DataRowView dataView = kbHelpRecord.GetCard(this._selectedIndex);
                            iD = System.Convert.ToString(dataView[StringLookup.Get(1635227688)]);
                            filename2 = System.Convert.ToString(dataView[StringLookup.Get(1635196186)]);
                            flag = (iD != string.Empty);
                        }
                        catch
                        {
                            iD = string.Empty;
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        // The full-size copy at the same index as the hit rectangle is shown in
                        // the popup, not the resized thumbnail.
                        this.cardImageToolTip.ShowNote(this._layoutCardList[i], iD, filename2, NoteFolder.CompareCards, null);
                        this.cardImageToolTip.ShowWindow(boundsRectangle);
                        this.cardImageToolTip.BringToFront();
                        this.cardImageToolTip.ShowNotes();
                        break;
                    }
                    this.cardImageToolTip.HideMe();
                    break;
                }
            }
            this.statusArea.GetResult();
        }
        catch (Exception ex)
        {
            System.Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// False before Load, since the popup is only fetched in OnFirstLoad.
    /// </summary>
    internal bool IsPreviewVisible()
    {
        return this.cardImageToolTip != null && this.cardImageToolTip.Visible;
    }

    /// <summary>
    /// Rebuilds the children of treeNode from the folder that its FullPath names under
    /// GetDecksParentFolder(). Folder nodes are added first, then deck nodes, each group sorted
    /// with the same comparer.
    /// </summary>
    private void LoadFolderNode(TreeNode treeNode)
    {
        TreeNode treeNode2;
        System.Collections.ArrayList dirs;
        System.IO.DirectoryInfo directoryInfo2, deckDirectory;
        int i;
        int j;
        int k;
        System.IO.DirectoryInfo directoryInfo;
        string path = AppHelper.GetDecksParentFolder() + treeNode.FullPath;
        treeNode2 = null;
        treeNode.Nodes.Clear();
        TarotNamespace.clsGenericSorting clsGenericSorting;
        try
        {
            directoryInfo = new System.IO.DirectoryInfo(path);
        }
        catch (Exception ex)
        {
            // The node was cleared already, so a bad path leaves it with no children.
            MessageDialog.Show(this, StringLookup.Get(1635222392) + ex.Message);
            return;
        }
        clsGenericSorting = new TarotNamespace.clsGenericSorting(StringLookup.Get(1635222363), StringLookup.Get(1635222346));
        dirs = new System.Collections.ArrayList();
        foreach (System.IO.DirectoryInfo subDirectory in directoryInfo.GetDirectories())
        {
            dirs.Add(subDirectory);
        }
        dirs.Sort(clsGenericSorting);
        // When ghf() is false no folder nodes are added, only decks at this level.
        if(AppHelper.ghf())
        {
            // Display the folders that are not decks, including empty folders.
            for(i = 0; i<dirs.Count; i++)
            {
                directoryInfo2 = (System.IO.DirectoryInfo)dirs[i];
                // A folder becomes a plain folder node when it has no files, has subfolders, or
                // fails IsDeckFolder. Each such node is filled by recursion, so the whole tree
                // below the root is read at once.
                if(directoryInfo2.GetFiles().Length == 0)
                {
                    treeNode2 = new TreeNode(directoryInfo2.Name, ClosedFolderImage, OpenFolderImage);
                    treeNode.Nodes.Add(treeNode2);
                    LoadFolderNode(treeNode2);
                }else if(directoryInfo2.GetDirectories().Length != 0)
                {
                    treeNode2 = new TreeNode(directoryInfo2.Name, ClosedFolderImage, OpenFolderImage);
                    treeNode.Nodes.Add(treeNode2);
                    LoadFolderNode(treeNode2);
                }else if(!AppHelper.IsDeckFolder(directoryInfo2))
                {
                    treeNode2 = new TreeNode(directoryInfo2.Name, ClosedFolderImage, OpenFolderImage);
                    treeNode.Nodes.Add(treeNode2);
                    LoadFolderNode(treeNode2);
                }
            }
        }
        // Display the deck folders.
        k = 0;
        for(j = 0; j < dirs.Count; j++)
        {
            deckDirectory = (System.IO.DirectoryInfo)dirs[j];
            // A deck needs files, no subfolders and a passing IsDeckFolder check. One whose name starts
            // with the excluded prefix appears nowhere in the tree.
            if(deckDirectory.GetFiles().Length != 0 && deckDirectory.GetDirectories().Length == 0 && AppHelper.IsDeckFolder(deckDirectory) && deckDirectory.Name.Substring(0, 1) != StringLookup.Get(1635210773))
            {
                treeNode2 = new TreeNode(deckDirectory.Name, SealedFolderImage, SealedFolderImage);
                treeNode.Nodes.Add(treeNode2);
                ++k;
            }
            // When ghf() is false the loop stops after three deck nodes have been added.
            if(!AppHelper.ghf() && k == 3)
            {
                return;
            }
        }
        directoryInfo = null;
    }

    /// <summary>
    /// Rebuilds the tree from disk with a single root for the decks folder. Every node starts
    /// unchecked, so callers that need check marks must set them again afterwards.
    /// </summary>
    internal void ReloadTree()
    {
        try
        {
            this.treeCategories.BeginUpdate();
            this.treeCategories.Nodes.Clear();
            // The root is created with folder images, so every walk treats it as a folder and
            // recurses into it. Paths are rebuilt elsewhere as GetDecksParentFolder() + FullPath,
            // and FullPath starts with this root's name. CheckSelectedDeckNodes compares that with
            // GetDecksFolder() + separator + relative path, so the two agree only when
            // GetDecksParentFolder() + this name equals GetDecksFolder(). FullPath joins with the
            // TreeView's PathSeparator, which is a backslash by default, matching
            // DirectorySeparatorChar on Windows.
            TreeNode treeNode = new TreeNode(new System.IO.DirectoryInfo(AppHelper.GetDecksFolder()).Name, OpenFolderImage, ClosedFolderImage);
            this.treeCategories.Nodes.Add(treeNode);
            LoadFolderNode(treeNode);
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
        finally
        {
            this.treeCategories.EndUpdate();
        }
    }

    /// <summary>
    /// For these two message values the key is passed to the shared handler as well. Base
    /// processing still runs after that, so the form's normal key handling keeps working.
    /// </summary>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
        if (msg.Msg == 256 || msg.Msg == 260)
        {
            var e = new System.Windows.Forms.KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    // Draws the thumbnails of the checked deck folders into the layout rows
    internal void BuildThumbnails(TreeNode node)
    {
        // Walks the tree below node and, for each checked deck, draws its card image into the next
        // grid cell, recursing into folder nodes. LayoutThumbnails must have sized the row bitmaps
        // and reset the column, row and lists first.
        string filepath = string.Empty;
        System.Drawing.Image image3, image;
        int i = 0;
        while (i < node.Nodes.Count)
        {
            System.Drawing.Graphics graphics;
            TreeNode treeSelectedNode = node.Nodes[i];
            filepath = AppHelper.GetDecksParentFolder() + treeSelectedNode.FullPath;
            var directoryInfo = new System.IO.DirectoryInfo(filepath);
            // Deck folder icon
            if (treeSelectedNode.ImageIndex == SealedFolderImage)
            {
                // Display cards if this deck folder is checked
                if (node.Nodes[i].Checked)
                {
                    filepath = node.Nodes[i].FullPath;
                    // Index 78 is looked up by a string key instead of by number.
                    if (this._selectedIndex != 78)
                    {
                        filepath = AppHelper.GetCardImageFile(filepath, this._selectedIndex, true);
                    }
                    else
                    {
                        filepath = AppHelper.GetCardImageFile(filepath, StringLookup.Get(1635193061), true);
                    }
                    // A deck with no image file takes no cell, so its slot in the counted rows
                    // stays unused.
                    if (!(filepath == string.Empty))
                    {
                        var fileInfo = new System.IO.FileInfo(filepath);
                        ConfigDataStore settings = new ConfigDataStore();
                        bool deckHasRGBProblem = false;
                        float num = 0f;

                        // Load the deck configuration file, if it exists
                        try
                        {
                            string path = fileInfo.Directory.FullName + StringLookup.Get(1635225813);
                            if (System.IO.File.Exists(path))
                            {
                                settings.Load(path);
                                // An enabled config redraws the image onto black with
                                // FillBackground. Otherwise the config value is read as a
                                // percentage and passed to ResizeImage, so 25 becomes 0.25.
                                deckHasRGBProblem = settings.IsEnabled();
                                if (!deckHasRGBProblem)
                                {
                                    num = AppHelper.ToInt(settings.GetValue(StringLookup.Get(1635229030), 0)) / 100f;
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ErrorReporter.LogError(StringLookup.Get(1635211857) + exception.Message);
                        }
                        try
                        {
                            System.Drawing.Image originalImage = image = AppHelper.LoadImage(filepath);
                            try
                            {
                                if (deckHasRGBProblem && image != null)
                                {
                                    var bitmap = new System.Drawing.Bitmap(image);
                                    try
                                    {
                                        image = AppHelper.FillBackground(bitmap, System.Drawing.Color.Black);
                                    }
                                    finally
                                    {
                                        bitmap.Dispose();
                                    }
                                }
                                if (image != null)
                                {
                                    this._layoutCardList.Add((System.Drawing.Image)image.Clone());
                                    var destRect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, new System.Drawing.Size(this._layoutWidth, this._layoutHeight));
                                    image3 = AppHelper.ResizeImage(image, destRect, 10, num);
                                    try
                                    {
                                        // The thumbnail goes into the row bitmap at x = width *
                                        // column, y = 0. The hit rectangle stores the same x with
                                        // y = height * row. For example, with 4 columns of 229 by
                                        // 274, the sixth drawn card lands at column 1, row 1, with
                                        // hit rectangle x = 229, y = 274.
                                        System.Drawing.Rectangle destRect2 = new System.Drawing.Rectangle(this._layoutWidth * this._layoutColumn, 0, image3.Width, image3.Height);
                                        System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle(0, 0, image3.Width, image3.Height);
                                        graphics = System.Drawing.Graphics.FromImage(this._layoutImages[this._layoutRow]);
                                        try
                                        {
                                            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            System.Drawing.Rectangle item = new System.Drawing.Rectangle(this._layoutWidth * this._layoutColumn, this._layoutHeight * this._layoutRow, image3.Width, image3.Height);
                                            this._layoutImageRectangles.Add(item);
                                            this._layoutCards.Add(treeSelectedNode.FullPath);
                                            graphics.DrawImage(image3, destRect2, srcRect, System.Drawing.GraphicsUnit.Pixel);
                                        }
                                        finally
                                        {
                                            if (graphics != null)
                                            {
                                                graphics.Dispose();
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (image3 != null)
                                        {
                                            image3.Dispose();
                                        }
                                    }
                                }
                                // The column advances for each image that loads. It wraps at
                                // _layoutMaxCol and moves to the next row bitmap.
                                this._layoutColumn++;
                                if (this._layoutColumn == _layoutMaxCol)
                                {
                                    this._layoutRow++;
                                    this._layoutColumn = 0;
                                }
                                image.Dispose();
                            }
                            finally
                            {
                                if (originalImage != null)
                                {
                                    originalImage.Dispose();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine(ex.Message);
                        }
                    }
                }
            }
            else
            {
                BuildThumbnails(node.Nodes[i]);
            }
            i++;
        }
    }

    /// <summary>
    /// The field is cleared before the bitmaps are disposed, so a paint in between sees null and
    /// draws nothing instead of reaching disposed images.
    /// </summary>
    private void DisposeLayoutImages()
    {
        if (this._layoutImages == null)
        {
            return;
        }
        System.Drawing.Image[] layoutImages = this._layoutImages;
        this._layoutImages = null;
        foreach (System.Drawing.Image image in layoutImages)
        {
            if (image != null)
            {
                image.Dispose();
            }
        }
    }

    private void DisposeCardLists()
    {
        if (this._layoutCardList == null)
        {
            return;
        }
        foreach (System.Drawing.Image image in this._layoutCardList)
        {
            if (image != null)
            {
                image.Dispose();
            }
        }
        this._layoutCardList.Clear();
    }

    /// <summary>
    /// Rebuilds the grid for the spread view's selected card index, repaints it, and tells the
    /// status panel how many cells were drawn.
    /// </summary>
    internal void RebuildPreview()
    {
        try
        {
            DisposeLayoutImages();
            this._layoutImages = new Image[0];
            this.LayoutThumbnails(this.deckLayout.GetSelectedIndex());
            this.pictureBoxDecks.Refresh();
            this.statusArea.UpdateButtons(AppHelper.ToInt(this._layoutCards.Count));
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    internal int GetCurrentPage()
    {
        return this.deckLayout.GetSelectedIndex();
    }

    internal void SetCurrentPage(int index)
    {
        this.deckLayout.SetSelectedIndex(index);
    }

    /// <summary>
    /// Sets right-to-left layout from the current culture and retranslates the window and tab
    /// titles. The toolbar title follows whichever tab is selected.
    /// </summary>
    internal void ApplyLanguage()
    {
        if (Program.IsRightToLeftCulture())
        {
            this.RightToLeft = RightToLeft.Yes;
            this.tabControlMain.RightToLeftLayout = true;
            this.treeCategories.RightToLeftLayout = true;
        }
        else
        {
            this.RightToLeft = RightToLeft.No;
            this.tabControlMain.RightToLeftLayout = false;
            this.treeCategories.RightToLeftLayout = false;
        }
        this.Text = Localizer.Translate(StringLookup.Get(1635211792));
        this.tabPageFolders.Text = Localizer.Translate(StringLookup.Get(1635195558));
        this.tabPageDecks.Text = Localizer.Translate(StringLookup.Get(1635211845));
        if (this.tabControlMain.SelectedTab == this.tabPageFolders)
        {
            this._currentTabText = this.tabPageFolders.Text;
        }
        else
        {
            this._currentTabText = this.tabPageDecks.Text;
        }
        this.ctlTreeControlButtons.SetTitle(this._currentTabText, ToolbarControl.IconKind.COMPARE_CARDS_ICON);
    }

    // Computes the thumbnail grid for the checked decks and draws it
    internal void LayoutThumbnails(int columnNumber)
    {
        try
        {
            this._layoutMaxCol = this.statusArea.GetSelectedMode();
            this._layoutWidth = (int)((float)this.pictureBoxDecks.Width / (float)this._layoutMaxCol);
            this._layoutHeight = (int)(this._layoutWidth * 1.2f);
            System.Windows.Forms.TreeView obj = this.treeCategories;
            this._layoutItemsCount = 0;
            RecordCheckedNodes(this.treeCategories.Nodes[0]);
            // This is ceiling division: 10 / 4 gives 2, and 2 * 4 < 10 raises it to 3. A mode of 0
            // would divide by zero here, which ends in the catch below.
            int num = this._layoutItemsCount / this._layoutMaxCol;
            if (num * this._layoutMaxCol < this._layoutItemsCount)
            {
                num++;
            }
            DisposeLayoutImages();
            // Initialize all layout image placeholders
            this._layoutImages = new Image[num];
            for (int i = 0; i < num; i++)
            {
                _layoutImages[i] = new System.Drawing.Bitmap(this.pictureBoxDecks.Width, _layoutHeight);
            }
            this.pictureBoxDecks.Size = new System.Drawing.Size(pictureBoxDecks.Width, num * _layoutHeight);
            this._selectedIndex = columnNumber;
            _layoutColumn = 0;
            _layoutRow = 0;
            this._layoutImageRectangles = new System.Collections.ArrayList();
            this._layoutCards = new System.Collections.ArrayList();
            // Full-size copies from the previous layout are disposed before the new list replaces
            // them.
            DisposeCardLists();
            this._layoutCardList = new List<System.Drawing.Image>();
            BuildThumbnails(obj.Nodes[0]);
            this.pictureBoxDecks.Refresh();
        }
        catch (Exception ex)
        {
            System.Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Index 1 is the decks tab. Every switch to it rebuilds the grid from the current check marks
    /// and card selection.
    /// </summary>
    private void SelectDecksPage(object sender, EventArgs e)
    {
        try
        {
            System.Windows.Forms.Application.DoEvents();
            if (this.tabControlMain.SelectedIndex == 1)
            {
                this._currentTabText = this.tabPageDecks.Text;
                this.ctlTreeControlButtons.SetTitle(this._currentTabText, ToolbarControl.IconKind.DECKS_ICON);
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();
                this.RebuildPreview();
            }
            else
            {
                this._currentTabText = this.tabPageFolders.Text;
                this.ctlTreeControlButtons.SetTitle(this._currentTabText, ToolbarControl.IconKind.DECKS_ICON);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
        finally
        {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
    }

    internal TreeView GetTreeView()
    {
        return this.treeCategories;
    }

    /// <summary>
    /// Runs once per resize burst. Stopping the timer in finally means a failed rebuild does not
    /// repeat on each tick.
    /// </summary>
    private void DelayRefreshDecksTab(object sender, EventArgs e)
    {
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();
        try
        {
            this.LayoutThumbnails(this.deckLayout.GetSelectedIndex());
        }
        finally
        {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            this.pictureBoxDecks.Refresh();
            this.timerDelayRefreshDecksTab.Stop();
            this.timerDelayRefreshDecksTab.Enabled = false;
        }
    }

    /// <summary>
    /// Checking or unchecking a folder node applies the same state to everything below it. Deck
    /// nodes change only themselves.
    /// </summary>
    private void CheckCardTreeViewClicked(object sender, TreeViewEventArgs e)
    {
        try
        {
            if (e.Node.ImageIndex == ClosedFolderImage || e.Node.ImageIndex == OpenFolderImage)
            {
                CheckNodesRecursive(e.Node, e.Node.Checked);
            }
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Selecting a deck node shows it in the spread view on the folders tab. Plain folders are
    /// ignored.
    /// </summary>
    private void SelectDeckClick(object sender, TreeViewEventArgs e)
    {
        // Check if the folder exists before trying to go to that folder
        string path = e.Node.FullPath;
        string path2 = AppHelper.GetDecksParentFolder();
        char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
        if (AppHelper.IsDeckFolder(new System.IO.DirectoryInfo(path2 + directorySeparatorChar.ToString() + path)))
        {
            this.deckLayout.SetCaption(e.Node.Text, e.Node.FullPath);
            // Only folders that pass the IsDeckFolder check update the spread preview.
            this.deckLayout.RenderPreview();
        }
    }

    private void TreeCategories_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void treeCategories_MouseMove(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// When the setting holds the compared value, the two command values named above make the
    /// window fill the whole screen's bounds. The message then never reaches the base class, so the
    /// normal maximize does not happen.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message msg)
    {
        if (msg.Msg == 274)
        {
            // "Maximize" command
            if (msg.WParam == (System.IntPtr)61488 || msg.WParam == (System.IntPtr)61490)
            {
                if (System.Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635193734), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585))
                {
                    System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);
                    this.SetBounds(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height, System.Windows.Forms.BoundsSpecified.All);
                    return;
                }
            }
        }
        base.WndProc(ref msg);
    }

    internal static string GetAppName()
    {
        // Returns a string taken from StringLookup.
        return StringLookup.Get(1635211893);
    }

    private void panelDecks_Scroll(object sender, ScrollEventArgs e)
    {
    }
}
