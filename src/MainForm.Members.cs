using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The deck window's members that the rest of the program calls. A deck window shows one card of
/// its deck at a time (the selected card), keeps the reading drawn from it, hosts the card windows
/// (NoteWindow) placed on the desktop and is a page of a dealt spread. The primary window also
/// holds the shell, the options window and the child windows.
/// </summary>
internal sealed partial class MainForm
{
	/// <summary>Why a child window or the tool strip calls back: a window closed, or a list must be reloaded.</summary>
	internal enum ChildFormReason
	{
		None,
		FormClosed,
		CopyCat,
		ReadingWindow,
		Subset,
		Spreads,
		WebView,
		LEFT_SIDE_CLOSE_NODES,
		DeckListChanged,
		Windows7,
		Windows8,
		Windows10,
		Windows11,
		Windows2025
	}

	/// <summary>How the cards are shown: one card, two side by side, or the table (the default).</summary>
	internal enum ViewMode
	{
		Single,
		Double,
		Table
	}

	internal event EventHandler NoteBuilding;

	internal event EventHandler NoteItemMoved;

	internal event EventHandler NoteDisplayed;

	internal event EventHandler MaskChanged;

	internal event EventHandler FormOverNote;

	internal string ReadingNotesFile = string.Empty;

	internal int LayoutNumber;

	/// <summary>The deck shown, as a folder relative to the decks folder.</summary>
	private string deckFolder = string.Empty;

	private Hashtable childForms = new Hashtable();

	private ItemCollection notes = new ItemCollection();

	private ArrayList bookmarks = new ArrayList();

	#region Start-up

	private void InitialiseEditor()
	{
		this.readingForm = new MainForm8(this);
	}


	/// <summary>The subscription entry of the context menu is offered in the trial only.</summary>
	private void InitialiseSubscriptionDialog()
	{
		this.toolStripMenuItem85.Click += new EventHandler(this.mnuShowSubscription_Click);
		this.toolStripMenuItem85.Visible = !AppHelper.IsFullVersion();
	}

	private void InitialiseTrayMenu()
	{
		this.picMain.ContextMenuStrip = this.mainContextMenu;
	}

	private void InitialisePreferences()
	{
		this.overlay.Initialise(this);
	}

	/// <summary>
	/// Opens the stored default deck, else the first deck there is. Without reload a window that
	/// already shows a deck keeps it.
	/// </summary>
	private void LoadMemberships(bool reload)
	{
		if (!reload && this.deckFolder != string.Empty)
		{
			return;
		}
		string deck = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635238864), string.Empty));
		ArrayList decks = this.GetAllowedDecks(string.Empty);
		if (deck == string.Empty && decks.Count > 0)
		{
			deck = (string)decks[0];
		}
		this.readings = new ArrayList();
		this.LoadMembership(deck);
	}

	/// <summary>Shows the deck in folder (relative to the decks folder) from its first card.</summary>
	internal void LoadMembership(string folder)
	{
		this.deckFolder = folder;
		this.displayTitle = folder;
		this.cardCount = folder == string.Empty ? 0 : AppHelper.GetCardCount(folder);
		this.selectedCard = this.cardCount > 0 ? 0 : -1;
		if (this.readings == null)
		{
			this.readings = new ArrayList();
		}
		this.RedrawDeck();
		if (this.NoteDisplayed != null)
		{
			this.NoteDisplayed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Runs on its own thread: loads the selected card's picture, then shows it once the window
	/// has a handle (before that, the constructor's own update shows it).
	/// </summary>
	private void LoadInBackground()
	{
		try
		{
			this.LoadPicture();
			this.isReady = true;
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new UpdateHandler(this.UpdateControls));
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError("LoadInBackground: " + ex.Message);
		}
	}

	private void LoadPicture()
	{
		Bitmap picture = null;
		if (this.selectedCard >= 0)
		{
			picture = (Bitmap)AppHelper.LoadCardImage(this.deckFolder, this.selectedCard);
		}
		lock (this.syncRoot)
		{
			this.cards.SetPicture(picture);
			this.cards.SetLabel(this.deckFolder);
		}
	}

	private void UpdateControls()
	{
		lock (this.syncRoot)
		{
			this.picMain.Image = this.cards.GetPicture();
		}
		this.Text = this.ToString();
	}

	/// <summary>The card commands of the context menu need a card to act on.</summary>
	private void UpdateMenus()
	{
		this.mainContextMenu.Enabled = this.selectedCard >= 0;
		this.mnuIncludeStatistics.Image = this.mnuIncludeStatistics.Checked ? null : this.picUnchecked.Image;
	}

	/// <summary>Shows the shell and the splash, which hands over to this window when it closes.</summary>
	private void CompleteStartup()
	{
		this.spreadForm.Show();
		new SplashForm().Show();
	}

	/// <summary>Follows the shell's language changes; the primary window is the tool strip's.</summary>
	private void AttachToSpreadForm(bool primary)
	{
		this.isPrimaryWindow = primary;
		this.spreadForm.AddLanguageChanged(new EventHandler(this.OnLanguageChanged));
	}

	private void OnLanguageChanged(object sender, EventArgs e)
	{
		this.UpdateControls();
	}

	/// <summary>The cards take the width given; the card windows follow the new size.</summary>
	private void ResizeCards(int width)
	{
		this.lastWidth = width;
		this.Width = width;
		if (this.NoteBuilding != null)
		{
			this.NoteBuilding(this, EventArgs.Empty);
		}
	}

	internal SplashOverlay GetSplashOverlay()
	{
		return this.overlay;
	}

	/// <summary>The shell, made on first use: the card editor made before it already hooks its events.</summary>
	internal SpreadForm GetSpreadForm()
	{
		if (this.spreadForm == null)
		{
			this.spreadForm = new SpreadForm();
		}
		return this.spreadForm;
	}

	#endregion

	#region Tray and mouse

	private void HandleMouseWheel(object sender, MouseEventArgs e)
	{
		this.SelectCard(this.selectedCard - Math.Sign(e.Delta));
	}

	/// <summary>Clicking the card picks it for the spread being dealt.</summary>
	private void picMain_MouseClick(object sender, MouseEventArgs e)
	{
		if (this.pageLayoutForm != null && e.Button == MouseButtons.Left && this.selectedCard >= 0)
		{
			PageLayoutForm.PageSlot slot = new PageLayoutForm.PageSlot();
			slot.slotIndex = this.selectedCard;
			slot.page = this;
			this.pageLayoutForm.TryAddSlot(slot);
		}
	}

	private void picMain_MouseMove(object sender, MouseEventArgs e)
	{
		this.idleTime = TimeSpan.Zero;
	}

	private void notifyIcon_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			this.BringToFrontNow();
		}
	}

	private void trayMenu_Popup(object sender, EventArgs e)
	{
		this.trayMenu.MenuItems[0].Visible = !AppHelper.IsFullVersion();
	}

	private void mnuShowSubscription_Click(object sender, EventArgs e)
	{
		new MainForm2().ShowDialog(this);
	}

	private void mnuExit_Click(object sender, EventArgs e)
	{
		this.isClosing = true;
		this.Close();
	}

	/// <summary>Shows the shell and this window in front, from any thread (a second copy asks over IPC).</summary>
	internal void BringToFrontNow()
	{
		if (this.InvokeRequired)
		{
			this.Invoke(new UpdateHandler(this.BringToFrontNow));
			return;
		}
		this.spreadForm.Visible = true;
		this.Visible = true;
		this.WindowState = FormWindowState.Normal;
		this.Activate();
		SetForegroundWindow(this.Handle);
	}

	/// <summary>
	/// The main window's own keys, where cards are shown (a deck window, a card window, the
	/// shell): arrows and Home move through the cards, Space draws one, F11 switches full screen.
	/// </summary>
	internal void HandleShortcut(Form form, KeyEventArgs e)
	{
		if (!(form is MainForm || form is NoteWindow || form is SpreadForm))
		{
			return;
		}
		switch (e.KeyCode)
		{
			case Keys.Left:
				this.ShowPreviousPage();
				break;
			case Keys.Right:
				this.ShowNextPage();
				break;
			case Keys.Home:
				this.ShowFirstPage();
				break;
			case Keys.Space:
				this.DrawCard();
				break;
			case Keys.F11:
				this.ToggleFullScreen();
				break;
			default:
				return;
		}
		e.Handled = true;
	}

	#endregion

	#region Deck and cards

	internal string GetDeckFolderName()
	{
		return this.deckFolder;
	}

	private string GetDeckPath()
	{
		return AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + this.deckFolder;
	}

	/// <summary>Opens another deck in this window and adds it to the recent list.</summary>
	internal void OpenDeck(string folder)
	{
		this.LoadMembership(folder);
		RecentItemsForm.RegisterConfigEntry(folder, this);
		this.Raise(this.recentChangedHandler);
		this.Raise(this.sessionChangedHandler);
	}

	/// <summary>
	/// The decks the trial may open: the deck folders directly in folder (relative to the decks
	/// folder), as relative paths.
	/// </summary>
	internal ArrayList GetAllowedDecks(string folder)
	{
		ArrayList decks = new ArrayList();
		DirectoryInfo root = new DirectoryInfo(Path.Combine(AppHelper.GetDecksFolder(), folder));
		if (root.Exists)
		{
			foreach (DirectoryInfo sub in root.GetDirectories())
			{
				if (AppHelper.IsDeckFolder(sub))
				{
					decks.Add(folder == string.Empty ? sub.Name : Path.Combine(folder, sub.Name));
				}
			}
		}
		return decks;
	}

	/// <summary>The local decks whose folder has this name, as paths relative to the decks folder.</summary>
	internal ArrayList GetLocalDecks(string name)
	{
		ArrayList decks = new ArrayList();
		string root = AppHelper.GetDecksFolder();
		if (name != string.Empty && Directory.Exists(root))
		{
			foreach (string path in Directory.GetDirectories(root, name, SearchOption.AllDirectories))
			{
				if (AppHelper.IsDeckFolder(new DirectoryInfo(path)))
				{
					decks.Add(path.Substring(root.Length + 1));
				}
			}
		}
		return decks;
	}

	/// <summary>A picture of the program's resources, by key.</summary>
	internal Image GetResourceImage(string key)
	{
		return (Image)new ComponentResourceManager(typeof(MainForm)).GetObject(key);
	}

	/// <summary>The keys set for a command (stored under the command's name), as text; empty when none.</summary>
	internal string GetShortcutText(string command)
	{
		string keys = SettingsStore.GetValue(command);
		return keys == string.Empty ? string.Empty : new KeysConverter().ConvertToString((Keys)AppHelper.ToInt(keys));
	}

	internal int GetSelectedCardIndex()
	{
		return this.selectedCard;
	}

	internal int GetCardCount()
	{
		return this.cardCount;
	}

	/// <summary>Selects a card (kept within the deck) and tells the windows that follow the selection.</summary>
	internal void SelectCard(int index)
	{
		if (this.cardCount == 0)
		{
			return;
		}
		this.selectedCard = Math.Max(0, Math.Min(this.cardCount - 1, index));
		this.RedrawDeck();
		this.Raise(this.selectionChangedHandler);
		this.Raise(this.cardChangedHandler);
	}

	/// <summary>Draws a card into the reading: a random one not drawn yet.</summary>
	internal void DrawCard()
	{
		if (this.readings.Count >= this.cardCount)
		{
			return;
		}
		TarotNamespace.CardData card = new TarotNamespace.CardData();
		do
		{
			card.CardID = AppHelper.GetRandomIndex(this.cardCount);
		}
		while (this.IndexInReading(card.CardID) != -1);
		this.readings.Add(card);
		this.selectedIndex = this.readings.Count - 1;
		this.SelectCard(card.CardID);
	}

	private int IndexInReading(int cardId)
	{
		for (int i = 0; i < this.readings.Count; i++)
		{
			if (((TarotNamespace.CardData)this.readings[i]).CardID == cardId)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>Moves the selected card of the reading by offset places (-1 up, 1 down).</summary>
	internal void MoveReadingCard(int offset)
	{
		int target = this.selectedIndex + offset;
		if (this.selectedIndex < 0 || target < 0 || target >= this.readings.Count)
		{
			return;
		}
		object card = this.readings[this.selectedIndex];
		this.readings[this.selectedIndex] = this.readings[target];
		this.readings[target] = card;
		this.selectedIndex = target;
	}

	internal void RemoveReadingCard()
	{
		if (this.selectedIndex >= 0 && this.selectedIndex < this.readings.Count)
		{
			this.readings.RemoveAt(this.selectedIndex);
			this.selectedIndex = Math.Min(this.selectedIndex, this.readings.Count - 1);
		}
	}

	/// <summary>
	/// The primary window's reading, exported (the tool strip's report button): the export
	/// parameters are asked for, then the reading window shows the report and writes it.
	/// </summary>
	internal void ReportReading()
	{
		ReadingDialog dialog = new ReadingDialog();
		if (dialog.ShowDialog(this) != DialogResult.OK)
		{
			return;
		}
		FileRecord record = dialog.GetCardSet();
		MainForm4 form = new MainForm4();
		this.spreadForm.AddOwnedForm(form);
		form.Show();
		form.LoadItems(record, new MainForm[] { this });
	}

	/// <summary>The tool strip's file panel shows this window's deck.</summary>
	internal void ShowDeckInfo()
	{
		this.spreadForm.GetStartPanel().ShowFileInfo(this.deckFolder, this.GetDeckPath(), this.cardCount.ToString(), this);
	}

	internal bool DeckExists()
	{
		return Directory.Exists(this.GetDeckPath());
	}

	/// <summary>Switches the window between a dark and a light background; true when dark.</summary>
	internal bool ToggleTheme()
	{
		this.picMain.BackColor = this.picMain.BackColor == Color.Black ? Color.White : Color.Black;
		return this.picMain.BackColor == Color.Black;
	}

	/// <summary>Draws the selected card again; the card windows take the window's size.</summary>
	internal void RedrawDeck()
	{
		this.LoadPicture();
		this.UpdateControls();
		if (this.NoteBuilding != null)
		{
			this.NoteBuilding(this, EventArgs.Empty);
		}
	}

	internal void RefreshDisplay()
	{
		this.ResizeCards(this.Width);
	}

	internal void RefreshShortcuts()
	{
		this.UpdateMenus();
	}

	/// <summary>Keeps the window above the others.</summary>
	internal void SetHostOption(bool value)
	{
		this.TopMost = value;
	}

	/// <summary>The new height; with keepAspect the width follows it, with redraw the cards are drawn again.</summary>
	internal void ResizeHeight(int height, bool keepAspect, bool redraw)
	{
		if (keepAspect && this.Height > 0)
		{
			this.Width = this.Width * height / this.Height;
		}
		this.Height = height;
		if (redraw)
		{
			this.RedrawDeck();
		}
	}

	/// <summary>The deck's own settings file, read fresh so the options' changes are seen.</summary>
	private ConfigDataStore GetDeckConfig()
	{
		ConfigDataStore config = new ConfigDataStore();
		config.Load(this.GetDeckPath() + Path.DirectorySeparatorChar + StringLookup.Get(1635229018));
		return config;
	}

	internal bool GetTransparency()
	{
		return CachedDataSetBase.ToBool(this.GetDeckConfig().GetValue(StringLookup.Get(1635240196), false));
	}

	internal int GetTransparencyLevel()
	{
		return CachedDataSetBase.ToInt(this.GetDeckConfig().GetValue(StringLookup.Get(1635250660), 0));
	}

	/// <summary>The deck's card corner, in percent of the card width.</summary>
	internal int GetCardOpacity()
	{
		return CachedDataSetBase.ToInt(this.GetDeckConfig().GetValue(StringLookup.Get(1635229030), 0));
	}

	internal bool GetFixedLayout()
	{
		return CachedDataSetBase.ToInt(this.GetDeckConfig().GetValue(StringLookup.Get(1635229001), 0)) == 1;
	}

	/// <summary>A fixed height is stored for the deck (-1 when none).</summary>
	internal bool IsFixedSize()
	{
		return CachedDataSetBase.ToInt(this.GetDeckConfig().GetValue(StringLookup.Get(1635239565), -1)) != -1;
	}

	internal int GetFixedWidth()
	{
		return this.ClientSize.Width;
	}

	/// <summary>The deck's cards are drawn over a background colour instead of cut to rounded corners.</summary>
	internal bool UsesBackgroundColor()
	{
		return CachedDataSetBase.ToBool(this.GetDeckConfig().GetValue(StringLookup.Get(1635239540), false));
	}

	/// <summary>With transparency on, the window shows at the deck's transparency level.</summary>
	internal void SetTransparency(bool value)
	{
		this.Opacity = value ? 1.0 - this.GetTransparencyLevel() / 100.0 : 1.0;
		if (this.MaskChanged != null)
		{
			this.MaskChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>The deck folder of this window no longer exists: the default deck is shown.</summary>
	internal void ReloadDefaultDeck()
	{
		this.LoadMemberships(true);
	}

	internal ColorProfile GetProfile()
	{
		return this.dimmerSetting;
	}

	/// <summary>Whose notes the card windows show; they show them again.</summary>
	internal void SetProfile(ColorProfile profile)
	{
		this.dimmerSetting = profile;
		if (this.NoteDisplayed != null)
		{
			this.NoteDisplayed(this, EventArgs.Empty);
		}
	}

	/// <summary>Every deck window shows the card selected in source.</summary>
	internal void SyncWith(MainForm source)
	{
		foreach (Form form in this.spreadForm.OwnedForms)
		{
			if (form is MainForm deck && deck != source && deck.GetDeckFolderName() == source.GetDeckFolderName())
			{
				deck.SelectCard(source.GetSelectedCardIndex());
			}
		}
	}

	/// <summary>The reading's question, from the question box.</summary>
	internal void SetQuestion(string text)
	{
		this.lastQuestion = text;
		this.UpdateControls();
	}

	/// <summary>A card's text or notes in one of the three note layers, with its title.</summary>
	internal string GetCardText(int index, bool notes, ColorProfile profile, out string title)
	{
		return this.GetEditor().GetPageText(index, notes, profile, out title);
	}

	internal string GetNoteCollectionText(int index, bool secondary, out string title)
	{
		return this.GetCardText(index, secondary, this.dimmerSetting, out title);
	}

	#endregion

	#region Child windows and events

	/// <summary>Shows the child window kept under key, made from type's own constructor on first use.</summary>
	internal Form OpenChildForm(Type type, string key)
	{
		return this.OpenChildForm(key, () => (Form)Activator.CreateInstance(type, true));
	}

	/// <summary>Shows the child window kept under key, made by create on first use or once it was closed.</summary>
	private Form OpenChildForm(string key, Func<Form> create)
	{
		Form form = (Form)this.childForms[key];
		if (form == null || form.IsDisposed)
		{
			form = create();
			this.spreadForm.AddOwnedForm(form);
			this.childForms[key] = form;
		}
		form.Show();
		form.BringToFront();
		return form;
	}

	/// <summary>
	/// A child window closed, or the tool strip asked for the lists to be reloaded: the windows
	/// that list decks reload them.
	/// </summary>
	internal void OnChildFormClosed(ChildFormReason reason)
	{
		if (reason >= ChildFormReason.DeckListChanged)
		{
			this.Raise(this.decksChangedHandler);
		}
		this.UpdateMenus();
		this.Activate();
	}

	/// <summary>A stack (a chosen subset of a deck's cards, a file relative to the stacks folder) in its own window.</summary>
	internal void OpenLibrary(string path)
	{
		MainForm5 form = new MainForm5(this, AppHelper.GetStacksFolder() + Path.DirectorySeparatorChar + path);
		this.spreadForm.AddOwnedForm(form);
		form.Show();
	}

	/// <summary>Shows the window kept in field, made by create on first use or once it was closed.</summary>
	private void ShowOwnedForm<T>(ref T field, Func<T> create) where T : Form
	{
		if (field == null || field.IsDisposed)
		{
			field = create();
			this.spreadForm.AddOwnedForm(field);
		}
		field.Show();
		field.BringToFront();
	}

	/// <summary>The card-data search window, one at a time.</summary>
	internal void ShowCardDataSearch() => this.ShowOwnedForm(ref this.pagedGridForm, () => new PagedGridForm());

	/// <summary>The online spread library, one at a time.</summary>
	internal void ShowSpreadLibrary() => this.ShowOwnedForm(ref this.secondaryForm, () => new MainForm6());

	/// <summary>The shared-deck library, one at a time.</summary>
	internal void ShowSharedDecks() => this.ShowOwnedForm(ref this.itemOpener, () => new IItemOpener());

	/// <summary>The member profiles, from the list of members.</summary>
	internal void ShowProfiles() => this.ShowOwnedForm(ref this.profileEditor, () => new ProfileEditorForm(false));

	/// <summary>The question box; the question typed comes back through SetQuestion.</summary>
	internal void ShowQuestionDialog() => this.ShowOwnedForm(ref this.inputDialog, () => new InputDialog(this));

	/// <summary>The screen-image window, one at a time (the tool strip's check button).</summary>
	internal void ShowScreenImage() => this.OpenChildForm(nameof(ImagePreviewForm), () => new ImagePreviewForm(this));

	/// <summary>The card-text editor of this window's deck; closing it only hides it.</summary>
	internal void ShowEditor()
	{
		this.GetEditor().Show();
		this.GetEditor().BringToFront();
	}

	/// <summary>The note-profile chooser: the card windows and the tool strip take the profile picked.</summary>
	internal void ChooseProfile()
	{
		PrioritySelectorForm form = new PrioritySelectorForm(this);
		form.SetPriority(this.GetProfile());
		form.ShowDialog(this);
		this.SetProfile(form.GetPriority());
		SettingsStore.SetValue(StringLookup.Get(1635195319), (int)form.GetPriority());
		this.spreadForm.GetStartPanel().SyncPrivacyCombo();
	}

	internal void ReloadLibrary()
	{
		this.OnChildFormClosed(ChildFormReason.DeckListChanged);
	}

	/// <summary>
	/// Deals a spread (a layout file): the layout window takes one card per slot from the deck
	/// windows, one window per page of the layout, this one first.
	/// </summary>
	internal void DealSpread(string file)
	{
		ConfigNode layout = new ConfigNode();
		layout.Load(file);
		ArrayList pages = new ArrayList();
		pages.Add(this);
		for (int i = 1; i < layout.GetPageView().Count; i++)
		{
			MainForm page = new MainForm(SessionMode.Normal, this.deckFolder);
			page.Show();
			pages.Add(page);
		}
		this.lastLayout = Path.GetFileNameWithoutExtension(file);
		PageLayoutForm form = new PageLayoutForm(this);
		foreach (MainForm page in pages)
		{
			page.SetLayoutForm(form);
		}
		form.LoadPages(pages, layout);
		this.spreadForm.AddOwnedForm(form);
		form.Show();
	}

	internal void OpenSpread(string name)
	{
		this.DealSpread(AppHelper.GetSpreadsFolder() + Path.DirectorySeparatorChar + name);
	}

	internal void SetLayoutForm(PageLayoutForm form)
	{
		this.pageLayoutForm = form;
	}

	/// <summary>The owner's save: the editor writes the card texts to their files, then the card windows read them again.</summary>
	internal void RefreshNotes()
	{
		this.GetEditor().SaveAllData();
		this.SetProfile(this.dimmerSetting);
	}

	internal SplashOverlay GetSettings()
	{
		return this.overlay;
	}

	/// <summary>The card editor; a window opened without one gets it on first use.</summary>
	internal MainForm8 GetEditor()
	{
		if (this.readingForm == null)
		{
			this.InitialiseEditor();
			this.readingForm.ReloadSession();
		}
		return this.readingForm;
	}

	private void Raise(EventHandler handler)
	{
		if (handler != null)
		{
			handler(this, EventArgs.Empty);
		}
	}

	internal void AddSavingHandler(EventHandler handler)
	{
		this.savingHandler = (EventHandler)Delegate.Combine(this.savingHandler, handler);
	}

	internal void AddSessionChangedHandler(EventHandler handler)
	{
		this.sessionChangedHandler = (EventHandler)Delegate.Combine(this.sessionChangedHandler, handler);
	}

	internal void AddSelectionChangedHandler(EventHandler handler)
	{
		this.selectionChangedHandler = (EventHandler)Delegate.Combine(this.selectionChangedHandler, handler);
	}

	internal void AddCardChangedHandler(EventHandler handler)
	{
		this.cardChangedHandler = (EventHandler)Delegate.Combine(this.cardChangedHandler, handler);
	}

	internal void AddDecksChangedHandler(EventHandler handler)
	{
		this.decksChangedHandler = (EventHandler)Delegate.Combine(this.decksChangedHandler, handler);
	}

	internal void RemoveDecksChangedHandler(EventHandler handler)
	{
		this.decksChangedHandler = (EventHandler)Delegate.Remove(this.decksChangedHandler, handler);
	}

	internal void AddRecentChangedHandler(EventHandler handler)
	{
		this.recentChangedHandler = (EventHandler)Delegate.Combine(this.recentChangedHandler, handler);
	}

	internal void RemoveRecentChangedHandler(EventHandler handler)
	{
		this.recentChangedHandler = (EventHandler)Delegate.Remove(this.recentChangedHandler, handler);
	}

	/// <summary>Adds a handler the shell calls when the language changes (the window relabels itself).</summary>
	internal void AddLanguageChangedHandler(EventHandler handler)
	{
		this.spreadForm.AddLanguageChanged(handler);
	}

	/// <summary>A copy of the picture this window shows, for the screen-image window, which draws into it and disposes it.</summary>
	internal Bitmap GetImageReference()
	{
		return new Bitmap(this.cards.GetPicture());
	}

	internal Rectangle GetOriginalImageRect()
	{
		Bitmap picture = this.cards.GetPicture();
		return picture == null ? Rectangle.Empty : new Rectangle(Point.Empty, picture.Size);
	}

	internal void ShowMessage(string text)
	{
		AppHelper.ShowInfo(this, text);
	}

	/// <summary>Saves the reading open in this window; the windows that edit it commit first.</summary>
	internal void Save()
	{
		this.Raise(this.savingHandler);
		if (!this.preventSave && this.configNode != null)
		{
			this.configNode.Save();
		}
		this.lastSaveTime = DateTime.Now;
	}

	#endregion

	#region Pages and card windows

	internal string GetTitle()
	{
		return this.displayTitle;
	}

	internal void SetTitle(string title)
	{
		this.displayTitle = title;
		this.Text = this.ToString();
	}

	internal string GetId()
	{
		return this.requestId;
	}

	/// <summary>The window that hosts the pages: the primary deck window.</summary>
	internal MainForm GetHost()
	{
		return AppHelper.MainWindow;
	}

	internal void ShowPage(MainForm page)
	{
		page.Visible = true;
		page.BringToFront();
	}

	internal void ActivatePage()
	{
		this.picMain.Enabled = true;
		this.Activate();
	}

	internal void DeactivatePage()
	{
		this.picMain.Enabled = false;
	}

	internal int GetWidth()
	{
		return this.Width;
	}

	internal Size GetNoteSize()
	{
		return new Size(this.GetWidth(), this.Height);
	}

	/// <summary>Puts a card window for card index at left, top on the desktop.</summary>
	internal NoteWindow PlaceNote(int index, int left, int top, Size size, bool marked)
	{
		NoteWindow note = new NoteWindow(index);
		note.SetHost(this);
		note.SetIsAltView(marked);
		note.StartPosition = FormStartPosition.Manual;
		note.Bounds = new Rectangle(left, top, size.Width, size.Height);
		this.spreadForm.AddOwnedForm(note);
		this.notes.AppendItem(note);
		note.Show();
		return note;
	}

	internal ItemCollection GetNoteWindows() => this.notes;

	/// <summary>Two card windows of this page overlap.</summary>
	internal bool NeedsRearrange()
	{
		for (int i = 0; i < this.notes.Count; i++)
		{
			for (int j = i + 1; j < this.notes.Count; j++)
			{
				if (this.notes.GetItem(i).Bounds.IntersectsWith(this.notes.GetItem(j).Bounds))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>Moves each card window that overlaps an earlier one to the right of it.</summary>
	internal void RearrangeNotes()
	{
		for (int i = 1; i < this.notes.Count; i++)
		{
			NoteWindow note = this.notes.GetItem(i);
			for (int j = 0; j < i; j++)
			{
				if (note.Bounds.IntersectsWith(this.notes.GetItem(j).Bounds))
				{
					note.Left = this.notes.GetItem(j).Right;
				}
			}
		}
	}

	/// <summary>All card windows of this page are closed.</summary>
	internal void ClearNotes()
	{
		while (this.notes.Count > 0)
		{
			NoteWindow note = this.notes.GetItem(0);
			this.notes.RemoveItemAt(0);
			note.Close();
		}
	}

	/// <summary>A card window for the selected card, under the mouse pointer.</summary>
	internal void AddNote()
	{
		if (this.selectedCard >= 0)
		{
			this.PlaceNote(this.selectedCard, Cursor.Position.X, Cursor.Position.Y, this.GetNoteSize(), false);
		}
	}

	internal void SetActiveNote(NoteWindow note)
	{
		this.noteWindow = note;
	}

	/// <summary>A card window is closing: the page forgets it.</summary>
	internal void RemoveNote(NoteWindow note)
	{
		for (int i = 0; i < this.notes.Count; i++)
		{
			if (this.notes.GetItem(i) == note)
			{
				this.notes.RemoveItemAt(i);
				return;
			}
		}
	}

	/// <summary>A card window was moved: the card windows draw themselves again.</summary>
	internal void InteractWithNote()
	{
		if (this.NoteItemMoved != null)
		{
			this.NoteItemMoved(this, EventArgs.Empty);
		}
	}

	internal void NoteMouseOver(MouseEventArgs e)
	{
		this.picMain_MouseMove(this, e);
	}

	internal bool HasMenuVisible()
	{
		return this.mainContextMenu.Visible;
	}

	internal ContextMenuStrip GetVisibleMenu()
	{
		return this.mainContextMenu.Visible ? this.mainContextMenu : null;
	}

	internal void ShowMenuManually()
	{
		this.mainContextMenu.Show(Cursor.Position);
	}

	internal void HideReadingNote()
	{
		this.spreadForm.GetNotePopup().HideMe();
	}

	internal Rectangle GetRectangle()
	{
		return this.Bounds;
	}

	internal Rectangle GetNoteBounds(bool screen)
	{
		return this.Bounds;
	}

	internal StartupForm GetNotePopup()
	{
		return this.spreadForm.GetNotePopup();
	}

	internal Bitmap GetPicture()
	{
		return this.cards.GetPicture();
	}

	/// <summary>Card windows take the card's own outline when the deck is drawn transparent.</summary>
	internal bool IntegralMode()
	{
		return this.GetTransparency();
	}

	/// <summary>Reading notes are kept in ReadingNotesFile: true only while it is set.</summary>
	internal bool IsReading()
	{
		return !string.IsNullOrEmpty(this.ReadingNotesFile);
	}

	internal string GetReadingFileName()
	{
		return this.currentFileName ?? string.Empty;
	}

	/// <summary>The reading open in this window, as the window keeps it and saves it.</summary>
	internal ConfigNode GetReading()
	{
		return this.configNode;
	}

	/// <summary>The name of the spread dealt last while a reading file is open; empty while none is.</summary>
	internal string GetLastSpreadName()
	{
		return this.GetReadingFileName() == string.Empty ? string.Empty : this.lastLayout ?? string.Empty;
	}

	/// <summary>The place of a card window in this page's spread.</summary>
	internal int GetSpreadIndex(NoteWindow note)
	{
		for (int i = 0; i < this.notes.Count; i++)
		{
			if (this.notes.GetItem(i) == note)
			{
				return i;
			}
		}
		return -1;
	}

	#endregion

	#region Document commands

	/// <summary>A menu item's header: the translation of its group key joined to its name.</summary>
	internal void ApplyMenuText(string groupKey, ref System.Windows.Controls.MenuItem item)
	{
		item.Header = Localizer.Translate(groupKey + item.Name);
	}

	/// <summary>The deck window in front, else this one.</summary>
	internal MainForm GetActiveDocumentForm()
	{
		return Form.ActiveForm as MainForm ?? this;
	}

	internal MainForm GetViewer()
	{
		return this;
	}

	internal void ShowNextPage()
	{
		this.SelectCard(this.selectedCard + 1);
	}

	internal void ShowPreviousPage()
	{
		this.SelectCard(this.selectedCard - 1);
	}

	internal void ShowFirstPage()
	{
		this.SelectCard(0);
	}

	internal void SetFitWidth(bool value)
	{
		this.useDashboardSize = value;
	}

	/// <summary>Fit to width takes the screen's width; otherwise the zoom level (percent of the window).</summary>
	internal void ApplyZoom()
	{
		if (this.useDashboardSize)
		{
			this.ResizeCards(Screen.FromControl(this).WorkingArea.Width);
		}
		else if (this.zoomLevel > 0)
		{
			this.ResizeCards(this.Width * this.zoomLevel / 100);
		}
	}

	internal void ShowZoomDialog(MainForm target)
	{
		string value = Microsoft.VisualBasic.Interaction.InputBox("%", AppHelper.GetAppTitle(), Convert.ToString(target.zoomLevel), -1, -1);
		if (value != string.Empty)
		{
			target.zoomLevel = AppHelper.ToInt(value);
			target.ApplyZoom();
		}
	}

	internal void ShowGoToPage()
	{
		string value = Microsoft.VisualBasic.Interaction.InputBox("#", AppHelper.GetAppTitle(), Convert.ToString(this.selectedCard + 1), -1, -1);
		if (value != string.Empty)
		{
			this.SelectCard(AppHelper.ToInt(value) - 1);
		}
	}

	/// <summary>Turns the shown card upside down.</summary>
	internal void RotatePage()
	{
		lock (this.syncRoot)
		{
			Bitmap picture = this.cards.GetPicture();
			if (picture != null)
			{
				picture.RotateFlip(RotateFlipType.Rotate180FlipNone);
			}
		}
		this.picMain.Refresh();
	}

	internal void SetTwoPageView(bool value)
	{
		this.cards.SetMode(value ? ViewMode.Double : ViewMode.Single);
		this.RedrawDeck();
	}

	internal void ToggleFullScreen()
	{
		this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
	}

	internal void AddBookmark()
	{
		if (this.selectedCard >= 0 && !this.bookmarks.Contains(this.selectedCard))
		{
			this.bookmarks.Add(this.selectedCard);
		}
	}

	internal void RemoveBookmark()
	{
		this.bookmarks.Remove(this.selectedCard);
	}

	/// <summary>Goes to the next bookmarked card after the selected one, from the first again at the end.</summary>
	internal void ShowBookmarks()
	{
		if (this.bookmarks.Count == 0)
		{
			return;
		}
		this.bookmarks.Sort();
		foreach (int card in this.bookmarks)
		{
			if (card > this.selectedCard)
			{
				this.SelectCard(card);
				return;
			}
		}
		this.SelectCard((int)this.bookmarks[0]);
	}

	internal void ShowAbout()
	{
		AppHelper.ShowInfo(this, AppHelper.GetAppTitle() + " " + Program.GetProductVersion() + " " + AppHelper.BuildDate());
	}

	internal void CheckForUpdates()
	{
		Process.Start(StringLookup.Get(1635226365));
	}

	/// <summary>Opens a reading file (relative to the data folder) in this window.</summary>
	internal void OpenDocument(string file, bool newWindow)
	{
		MainForm target = this;
		if (newWindow)
		{
			target = new MainForm(SessionMode.Normal, this.deckFolder);
			target.Show();
		}
		target.configNode = new ConfigNode();
		target.configNode.Load(AppHelper.GetDataFolder() + Path.DirectorySeparatorChar + file);
		target.currentFileName = file;
		target.SetTitle(Path.GetFileNameWithoutExtension(file));
	}

	internal void CloseDocument()
	{
		this.Save();
		this.configNode = null;
		this.currentFileName = string.Empty;
		this.readings.Clear();
		this.ClearNotes();
		this.SetTitle(this.deckFolder);
	}

	/// <summary>A preset is a spread layout kept in the preset folder.</summary>
	internal void RunTool(string name)
	{
		this.DealSpread(AppHelper.GetPresetFolder() + Path.DirectorySeparatorChar + name);
	}

	internal void ManageTools()
	{
		this.OpenChildForm(typeof(SpreadsWindow), StringLookup.Get(1635188908));
	}

	/// <summary>Copies a preset into the spreads, where the spreads window lists it.</summary>
	internal void ImportPreset(string path)
	{
		File.Copy(path, AppHelper.GetSpreadsFolder() + Path.DirectorySeparatorChar + Path.GetFileName(path), true);
		this.OnChildFormClosed(ChildFormReason.DeckListChanged);
	}

	/// <summary>The options window, on this window's deck.</summary>
	internal void ShowOptions()
	{
		this.overlay.Initialise(this);
		this.overlay.Show();
		this.overlay.BringToFront();
	}

	#endregion

	// Names the other files call these members by.
	internal SpreadForm GetShell() => this.GetSpreadForm();
	// The name the registration panels (LoginPanel, ConfirmationPanel, left as they are) call GetSpreadForm by.
	internal SpreadForm GetMainForm() => this.GetSpreadForm();
	internal string GetDataDirName() => this.GetDeckFolderName();
	internal string GetFolderName() => this.GetDeckFolderName();
	internal string GetDeckName() => this.GetDeckFolderName();
	internal void OpenItem(string folder) => this.OpenDeck(folder);
	internal ArrayList GetAllowedItems(string folder) => this.GetAllowedDecks(folder);
	internal ArrayList GetItems(string folder) => this.GetAllowedDecks(folder);
	internal Image GetImage(string key) => this.GetResourceImage(key);
	internal MainForm GetCardViewer() => this;
	internal MainForm GetActiveDeck() => this;
	internal MainForm GetDocumentCollection() => this;
	internal MainForm GetNotes() => this;
	internal MainForm GetDeck() => this;
	internal MainForm GetLayout() => this;
	internal MainForm GetNoteSet() => this;
	internal void Reload() => this.LoadMembership(this.deckFolder);
	internal string GetNoteText(int index, bool notes, ColorProfile profile, out string title) => this.GetCardText(index, notes, profile, out title);
	internal ColorProfile GetNoteType() => this.GetProfile();
	internal void AddAnnotation() => this.AddNote();
	internal void ClearAnnotations() => this.ClearNotes();
}
