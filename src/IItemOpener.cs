using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The shared-deck library window. It opens the list of the user's own shared decks
/// (ItemBrowserForm), the library options (SettingsForm) and, through ShowDeck, one shared deck with its
/// comments (DocumentForm). Each of those windows is given this one to call back into.
/// </summary>
public sealed class IItemOpener : RoundedBackgroundForm {
    private IContainer components;
    private Button sharedDecksButton;
    private Button optionsButton;
    private int pageSize;

    public IItemOpener() {
        this.InitializeComponent();
        this.ApplyLocalization();
    }

    /// <summary>
    /// Takes the page size the options window stores.
    /// </summary>
    internal void SetPageSize(int pageSize) {
        this.pageSize = pageSize;
    }

    /// <summary>
    /// Opens a shared deck in a window owned by this one: its details, its comments and the box to
    /// add one.
    /// </summary>
    internal void ShowDeck(int deckId, string deckName, string deckDetail, int deckValue, int deckCount, long deckSize) {
        DocumentForm documentForm = new DocumentForm(this);
        AddOwnedForm(documentForm);
        documentForm.Show();
        documentForm.ShowDeck(deckId, deckName, deckDetail, deckValue, deckCount, deckSize);
    }

    private void OnSharedDecksClick(object sender, EventArgs e) {
        try {
            ItemBrowserForm browser = new ItemBrowserForm(this);
            AddOwnedForm(browser);
            browser.Show();
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnOptionsClick(object sender, EventArgs e) {
        try {
            SettingsForm settingsForm = new SettingsForm(this);
            settingsForm.ShowDialog(this);
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnFormLoad(object sender, EventArgs e) {
        try {
            AppHelper.RestoreWindowPosition(this);
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnFormMoveOrResize(object sender, EventArgs e) {
        AppHelper.SaveWindowPosition(this);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        if (msg.Msg == 256 || msg.Msg == 260) {
            KeyEventArgs keyArgs = new KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void ApplyLocalization() {
        if (Program.IsRightToLeftCulture()) {
            RightToLeft = RightToLeft.Yes;
        } else {
            RightToLeft = RightToLeft.No;
        }
        this.sharedDecksButton.Text = Localizer.Translate(StringLookup.Get(1635159740));
        this.optionsButton.Text = Localizer.Translate(StringLookup.Get(1635240496));
    }

    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new Container();
        this.sharedDecksButton = new Button();
        this.optionsButton = new Button();
        this.SuspendLayout();

        this.sharedDecksButton.Location = new Point(24, 24);
        this.sharedDecksButton.Name = "sharedDecksButton";
        this.sharedDecksButton.Size = new Size(200, 35);
        this.sharedDecksButton.TabIndex = 0;
        this.sharedDecksButton.UseVisualStyleBackColor = true;
        this.sharedDecksButton.Click += new EventHandler(this.OnSharedDecksClick);

        this.optionsButton.Location = new Point(24, 69);
        this.optionsButton.Name = "optionsButton";
        this.optionsButton.Size = new Size(200, 35);
        this.optionsButton.TabIndex = 1;
        this.optionsButton.UseVisualStyleBackColor = true;
        this.optionsButton.Click += new EventHandler(this.OnOptionsClick);

        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(248, 128);
        this.Controls.Add(this.sharedDecksButton);
        this.Controls.Add(this.optionsButton);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "IItemOpener";
        this.StartPosition = FormStartPosition.Manual;
        this.Load += new EventHandler(this.OnFormLoad);
        this.Move += new EventHandler(this.OnFormMoveOrResize);
        this.Resize += new EventHandler(this.OnFormMoveOrResize);
        this.ResumeLayout(false);
    }
}
