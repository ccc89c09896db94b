/*
 * Fills two owner-drawn lists from stored settings and the recent-items file, and hands a
 * double-clicked entry to MainForm.OpenItem. The constructor adds handlers on MainForm and its
 * settings that reload a list when the data changes, and the form removes them when it closes. On
 * Load the form fills both lists and applies translation and right-to-left layout. Outside
 * single-user mode each list shows only the entries in an allowed-items list fetched once at
 * construction. RegisterConfigEntry is the static writer that adds an entry to the same recent
 * file the back-light list reads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Dialog listing the collections from PMS_BLW_Path0 to 9 and the back lights from the recent list (the file StartPanel and ImageViewerForm read).
/// Double-clicking an entry opens it in the main window.
/// </summary>
internal sealed class RecentItemsForm : RoundedBackgroundForm
{
	private Label lblBackLight;

	private Label lblCollection;

	private Container components;

	private FolderListBox lstBackLight;

	private FolderListBox lstCollection;

	private MainForm mainForm;

	/// <summary>
	/// Filled only outside single-user mode; both loaders test IsSingleUser first, so they never
	/// read this field while it is null.
	/// </summary>
	private ArrayList allowedItems;

	internal RecentItemsForm()
	{
		// Requires the main window to exist already; RecentItemsForm_FormClosed removes both
		// handlers added here.
		this.mainForm = AppHelper.MainWindow;
		this.mainForm.GetSettings().AddConfigChangedHandler(new EventHandler(this.OnConfigChanged));
		this.mainForm.AddRecentChangedHandler(new EventHandler(this.OnRecentChanged));
		this.InitializeComponent();
		if (!AppHelper.IsSingleUser())
		{
			this.allowedItems = this.mainForm.GetAllowedItems(string.Empty);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RecentItemsForm));
		this.lblBackLight = new Label();
		this.lblCollection = new Label();
		this.lstBackLight = new FolderListBox();
		this.lstCollection = new FolderListBox();
		this.SuspendLayout();
		this.lblBackLight.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.lblBackLight.Location = new Point(20, 23);
		this.lblBackLight.Name = "lblBackLight";
		this.lblBackLight.Size = new Size(272, 16);
		this.lblBackLight.TabIndex = 2;
		this.lblBackLight.Text = "Which back lights would you like to program ?";
		this.lblCollection.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.lblCollection.Location = new Point(22, 199);
		this.lblCollection.Name = "lblCollection";
		this.lblCollection.Size = new Size(270, 17);
		this.lblCollection.TabIndex = 3;
		this.lblCollection.Text = "Which collections would you like to program ?";
		this.lstBackLight.DrawMode = DrawMode.OwnerDrawFixed;
		this.lstBackLight.FormattingEnabled = true;
		this.lstBackLight.Location = new Point(24, 43);
		this.lstBackLight.Name = "lstBackLight";
		this.lstBackLight.Size = new Size(269, 134);
		this.lstBackLight.TabIndex = 4;
		this.lstBackLight.DoubleClick += this.OnListDoubleClick;
		this.lstCollection.DrawMode = DrawMode.OwnerDrawFixed;
		this.lstCollection.FormattingEnabled = true;
		this.lstCollection.Location = new Point(23, 219);
		this.lstCollection.Name = "lstCollection";
		this.lstCollection.Size = new Size(270, 147);
		this.lstCollection.TabIndex = 5;
		this.lstCollection.DoubleClick += this.OnListDoubleClick;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.ClientSize = new Size(316, 392);
		this.Controls.Add(this.lstCollection);
		this.Controls.Add(this.lstBackLight);
		this.Controls.Add(this.lblCollection);
		this.Controls.Add(this.lblBackLight);
		this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmProgramming";
		base.ShowInTaskbar = false;
		this.Text = "Choose Values to Program";
		base.Load += this.RecentItemsForm_Load;
		base.FormClosed += this.RecentItemsForm_FormClosed;
		this.KeyDown += this.RecentItemsForm_KeyDown;
		this.ResumeLayout(false);
	}

	private void RecentItemsForm_Load(object sender, EventArgs e)
	{
		try
		{
			// Collections load first, then back lights, then the text is translated; an error in
			// any step skips the remaining steps and is shown to the user.
			this.LoadCollections();
			this.LoadBackLights();
			this.ApplyLanguage();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Removes the handlers the constructor added, so the main window and its settings no longer
	/// hold this closed form.
	/// </summary>
	private void RecentItemsForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		this.mainForm.GetSettings().RemoveConfigChangedHandler(new EventHandler(this.OnConfigChanged));
		this.mainForm.RemoveRecentChangedHandler(new EventHandler(this.OnRecentChanged));
	}

	private void RecentItemsForm_KeyDown(object sender, KeyEventArgs e)
	{
		AppHelper.HandleKeyDown(this.mainForm, this, e);
	}

	private void LoadCollections()
	{
		this.lstCollection.Items.Clear();
		// Reads the ten settings PMS_BLW_Path0 to PMS_BLW_Path9 in order, skipping empty slots and
		// paths not allowed for this user.
		int lastIndex = 9;
		int index = 0;
		while (index <= lastIndex)
		{
			string value = Convert.ToString(SettingsStore.GetValue("PMS_BLW_Path" + index.ToString(), string.Empty));
			if (AppHelper.IsSingleUser() || this.allowedItems.Contains(value))
			{
				if (value != string.Empty)
				{
					FolderListBox.ListItem item = new FolderListBox.ListItem();
					item.FolderName = value;
					// The shown name is the text after the last separator. Example: "Area\Rack1"
					// shows "Rack1", and a path that ends in a separator shows an empty name.
					if (value.IndexOf(Path.DirectorySeparatorChar) != -1)
					{
						item.DisplayName = value.Substring(value.LastIndexOf(Path.DirectorySeparatorChar) + 1);
					}
					else
					{
						item.DisplayName = value;
					}
					// A FolderName that appears in two slots is listed once, at the first slot's
					// position.
					bool found = false;
					int itemIndex = 0;
					for (; itemIndex < this.lstCollection.Items.Count; itemIndex++)
					{
						FolderListBox.ListItem existing = (FolderListBox.ListItem)this.lstCollection.Items[itemIndex];
						if (existing.FolderName == item.FolderName)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						// Exists records whether the entry's folder is present under the database
						// folder; the entry is listed either way.
						string path = AppHelper.GetDatabaseFolder();
						string folder = path + Path.DirectorySeparatorChar.ToString() + item.FolderName;
						item.Exists = Directory.Exists(folder);
						this.lstCollection.Items.Add(item);
					}
				}
			}
			index++;
		}
	}

	private void LoadBackLights()
	{
		this.lstBackLight.Items.Clear();
		RecentItemList recentList = new RecentItemList();
		string path = AppHelper.GetDataFolder();
		// A missing recent file leaves the list empty instead of creating the file; only
		// RegisterConfigEntry creates it.
		string listFile = Path.Combine(path, StringLookup.Get(1635195303));
		if (File.Exists(listFile))
		{
			recentList.Load(listFile);
		}
		else
		{
			return;
		}
		DataView dataView = recentList.GetView();
		int row = 0;
		while (row < dataView.Count)
		{
			// Each row's path column is read as text. Empty paths are skipped before the
			// permission check, and duplicates are dropped as in LoadCollections.
			string itemPath = Convert.ToString(dataView[row][StringLookup.Get(1635247212)]);
			if (itemPath != string.Empty)
			{
				if (AppHelper.IsSingleUser() || this.allowedItems.Contains(itemPath))
				{
					FolderListBox.ListItem item = new FolderListBox.ListItem();
					item.FolderName = itemPath;
					if (itemPath.IndexOf(Path.DirectorySeparatorChar) != -1)
					{
						item.DisplayName = itemPath.Substring(itemPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
					}
					else
					{
						item.DisplayName = itemPath;
					}
					bool found = false;
					int itemIndex = 0;
					while (itemIndex < this.lstBackLight.Items.Count)
					{
						FolderListBox.ListItem existing = (FolderListBox.ListItem)this.lstBackLight.Items[itemIndex];
						if (existing.FolderName != item.FolderName)
						{
							itemIndex++;
							continue;
						}
						found = true;
						break;
					}
					if (!found)
					{
						string databaseFolder = AppHelper.GetDatabaseFolder();
						string folder = databaseFolder + Path.DirectorySeparatorChar.ToString() + item.FolderName;
						item.Exists = Directory.Exists(folder);
						this.lstBackLight.Items.Add(item);
					}
				}
			}
			row++;
		}
	}

	/// <summary>
	/// Shared by both lists: the sender is the list that was double-clicked, and a double-click
	/// with nothing selected does nothing.
	/// </summary>
	internal void OnListDoubleClick(object sender, EventArgs e)
	{
		try
		{
			ListBox listBox = (ListBox)sender;
			if (listBox.SelectedItem != null)
			{
				FolderListBox.ListItem item = (FolderListBox.ListItem)listBox.SelectedItem;
				this.mainForm.OpenItem(item.FolderName);
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Each reload clears the list and rebuilds it, so any selection is lost.
	/// </summary>
	internal void OnRecentChanged(object sender, EventArgs e)
	{
		this.LoadBackLights();
	}

	internal void OnConfigChanged(object sender, EventArgs e)
	{
		this.LoadCollections();
	}

	private void ApplyLanguage()
	{
		// Only Arabic switches the form to right-to-left; every other culture sets it back to
		// left-to-right.
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
		this.Text = Localizer.Translate("Choose Values to Program");
		this.lblBackLight.Text = Localizer.Translate("Which back lights would you like to program ?");
		this.lblCollection.Text = Localizer.Translate("Which collections would you like to program ?");
	}

	/// <summary>
	/// Loads the recent file, or creates it when missing, and then saves the entry; a failed save
	/// is reported through ReportSaveFailure with owner as the parent form.
	/// </summary>
	internal static void RegisterConfigEntry(string entry, Form owner)
	{
		RecentItemList recentList = new RecentItemList();
		string path = AppHelper.GetDataFolder();
		string listFile = Path.Combine(path, StringLookup.Get(1635195303));
		if (File.Exists(listFile))
		{
			recentList.Load(listFile);
		}
		else
		{
			recentList.Create(listFile);
		}
		if (!recentList.SaveRecentItem(entry))
		{
			recentList.ReportSaveFailure(owner);
		}
	}
}
