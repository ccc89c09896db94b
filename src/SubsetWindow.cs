/*
 * Lists subset items in an explorer control beside a WPF toolbar in an ElementHost, and passes a
 * double-clicked item to the main form's OpenLibrary. As in SpreadsWindow, construction subscribes
 * to language, back-folder and deck notifications on the main form, and FormClosing removes all
 * three. The position is restored on load and saved on every move or resize. Unlike SpreadsWindow,
 * every key goes to the shared key handler, list keys included.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;
public sealed class SubsetWindow : RoundedBackgroundForm {

	private MainForm mainForm;

	private IContainer components;

	private ExplorerControl explorer;
	private ElementHost elementHost1;
	private ToolbarControl toolbar;
		internal SubsetWindow () {
			ResizeRedraw = true;
			
			mainForm = AppHelper.MainWindow;
			
			mainForm.GetSpreadForm().AddLanguageChanged(new EventHandler(OnLanguageChanged));
			mainForm.GetSettings().GetSettingsPanel().AddBackFolderChangedHandler(new EventHandler(OnDataChanged));
			mainForm.AddDecksChangedHandler(new EventHandler(OnDataChanged));
			
			InitializeComponent();
			
			// Needs the controls built by InitializeComponent, and replaces the designer title
			// with the translated one.
			ApplyLanguage();
			
			explorer.SetDoubleClickHandler(new EventHandler(OnExplorerSelection));
			explorer.SetDragState(ExplorerControl.DragState.Subset);
			explorer.LoadItems();
			
		}
		
		private void OnExplorerSelection(object sender,EventArgs e)
		{
			// An empty selected path is skipped, and an exception while opening is reported
			// through AppHelper.ShowError instead of propagating.
			try { if (explorer.GetSelectedPath() != string.Empty) { mainForm.OpenLibrary(explorer.GetSelectedPath()); } } catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
		}
		
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// A hidden window skips notifying the main form but still unsubscribes.
			if (Visible)
			{
				mainForm.OnChildFormClosed(MainForm.ChildFormReason.Subset);
			}
			// The handlers the constructor added go, so the closed window is no longer kept and
			// reloaded.
			mainForm.GetSpreadForm().RemoveLanguageChanged(new EventHandler(OnLanguageChanged));
			mainForm.GetSettings().GetSettingsPanel().RemoveBackFolderChangedHandler(new EventHandler(OnDataChanged));
			mainForm.RemoveDecksChangedHandler(new EventHandler(OnDataChanged));
		}
		
		private void OnFormKeyDown(object sender, KeyEventArgs e) {AppHelper.HandleKeyDown(mainForm,this,e);}
		
		private void OnFormLoad(object sender,EventArgs e) {AppHelper.RestoreWindowPosition(this);}
		
		private void OnMoveOrResize(object sender,EventArgs e) {AppHelper.SaveWindowPosition(this);}
		
		private void OnLanguageChanged(object sender,EventArgs e) {ApplyLanguage();}

		private void OnDataChanged(object sender,EventArgs e)
		{
			explorer.ApplySettings();
			explorer.LoadItems();
		}
		
		private void ApplyLanguage()
		{
   if(Program.IsRightToLeftCulture()) {RightToLeft = RightToLeft.Yes;} else {RightToLeft = RightToLeft.No;}
			Text = Localizer.Translate("FORM_SUBSET_HANDLER");
			toolbar.SetTitle(Text,ToolbarControl.IconKind.SUBSET_ICON);
			explorer.RefreshTexts();
		}
			
		private delegate void VoidAction();

		protected override void WndProc(ref global::System.Windows.Forms.Message m)
		{
			// WM_SYSCOMMAND maximize commands (0xF030, 0xF032): when the MAXIMIZED setting is
			// FALSE, the window is set to the full screen bounds and the message never reaches
			// base.WndProc, so no real maximized state is entered.
			if (m.Msg == global::System.Convert.ToInt32("0x112",16))
			{
				if (m.WParam.ToInt32() == 0xF030 || m.WParam.ToInt32() == 0xF032)
				{
					if (global::System.Convert.ToString(SettingsStore.GetValue("WINDOWS",@"MAXIMIZED")) == @"FALSE")
					{
						global::System.Windows.Forms.Screen objScreen = global::System.Windows.Forms.Screen.FromControl(this);

						this.SetBounds(objScreen.Bounds.X, objScreen.Bounds.Y, objScreen.Bounds.Width, objScreen.Bounds.Height,global::System.Windows.Forms.BoundsSpecified.All);

						return;
					}
				}
			}

			base.WndProc(ref m);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubsetWindow));
			explorer = new ExplorerControl();
			elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			toolbar = new ToolbarControl();
			this.SuspendLayout();
			// 
			// Record_Area1
			// 
			explorer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
			| System.Windows.Forms.AnchorStyles.Left
			| System.Windows.Forms.AnchorStyles.Right;
			explorer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			explorer.Location = new System.Drawing.Point(126, 25);
			explorer.Name = "Record_Area1";
			explorer.Size = new System.Drawing.Size(819, 552);
			explorer.TabIndex = 529;
			// 
			// elementHost1
			// 
			elementHost1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
			| System.Windows.Forms.AnchorStyles.Left;
			elementHost1.Location = new System.Drawing.Point(20, 25);
			elementHost1.Name = "elementHost1";
			elementHost1.Size = new System.Drawing.Size(100, 552);
			elementHost1.TabIndex = 530;
			elementHost1.Text = "elementHost1";
			elementHost1.Child = toolbar;
			// 
			// TAROT_SAP_HANDLER_SAP_DESIGN
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(966, 596);
			this.Controls.Add(this.explorer);
			this.Controls.Add(this.elementHost1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "TAROT_SAP_HANDLER_SAP_DESIGN";
 StartPosition = System.Windows.Forms.FormStartPosition.Manual;
 Text = "ما در اینجا انتشار می‌یابیم";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
			this.Load += new System.EventHandler(OnFormLoad);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
			this.Move += new System.EventHandler(OnMoveOrResize);
			this.Resize += new System.EventHandler(OnMoveOrResize);
			this.ResumeLayout(false);

		}
}
