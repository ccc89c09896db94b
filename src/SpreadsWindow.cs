/*
 * Lists spread items in an explorer control beside a WPF toolbar hosted in an ElementHost, and the
 * main form opens a double-clicked item as a spread. The constructor subscribes to the main form's
 * language, options and deck notifications, and closing removes all three. Language changes rerun
 * ApplyLanguage, while option and deck changes reapply the explorer settings and reload its items.
 * The window position is restored on load and saved on every move or resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

internal sealed class SpreadsWindow : RoundedBackgroundForm
{
 private global::System.ComponentModel.Container components;
 
 private ExplorerControl explorer;
 private ElementHost elementHost1;
 private ToolbarControl toolbar;

 private MainForm mainForm;
 internal SpreadsWindow()
 {
   ResizeRedraw = true; 
   mainForm = AppHelper.MainWindow;

	  mainForm.GetSpreadForm().AddLanguageChanged(new EventHandler(OnLanguageChanged));
   mainForm.GetSettings().GetSettingsPanel().AddOptionsChangedHandler(new EventHandler(OnDataChanged));
   mainForm.AddDecksChangedHandler(new EventHandler(OnDataChanged));

	  InitializeComponent();

	  // Must follow InitializeComponent, since it writes to toolbar and explorer.
	  ApplyLanguage();
	  explorer.SetDragState(ExplorerControl.DragState.Spreads);
	  explorer.SetDoubleClickHandler(new EventHandler(OnExplorerSelection));
	  explorer.LoadItems();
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
  global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SpreadsWindow));

  explorer = new ExplorerControl();
  elementHost1 = new ElementHost();
  toolbar = new ToolbarControl();
  SuspendLayout();
  // 
	 // Record_Area1
	 // 
	 explorer.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
	 explorer.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	 explorer.Location = new Point(133, 21);
	 explorer.Name = "Record_Area1";
	 explorer.Size = new Size(755, 627);
	 explorer.TabIndex = 528;
	 // 
	 // elementHost1
	 // 
	 elementHost1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left);
	 elementHost1.Location = new Point(22, 21);
	 elementHost1.Name = "elementHost1";
	 elementHost1.Size = new Size(100, 623);
	 elementHost1.TabIndex = 529;
	 elementHost1.Text = "elementHost1";
	 elementHost1.Child = toolbar;

  //
	 // Tarot_SAP_Design
	 // 
	 AutoScaleMode = AutoScaleMode.None;
	 ClientSize = new Size(910, 669);
	 Controls.Add(explorer);
	 Controls.Add(elementHost1);
	 Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	 Icon = ((Icon)(resources.GetObject("$this.Icon")));
	 KeyPreview = true;
	 MinimumSize = new Size(800, 600);
	 Name = "Tarot_SAP_Design";
  StartPosition = System.Windows.Forms.FormStartPosition.Manual;
  Text = "ما در اینجا انتشار می‌یابیم";
	 Closing += new CancelEventHandler(OnFormClosing);
  Load += new EventHandler(OnFormLoad);
	 KeyDown += new KeyEventHandler(OnFormKeyDown);
  Move += new EventHandler(OnMoveOrResize);
  Resize += new EventHandler(OnMoveOrResize);

  ResumeLayout(false);
 }

 private void OnExplorerSelection(object sender, EventArgs e)
 {
  // An empty selected path is ignored, and any exception from opening is shown to the user instead
  // of leaving the handler.
  try { if (explorer.GetSelectedPath() != string.Empty) { mainForm.OpenSpread(explorer.GetSelectedPath()); } } catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
 }

 private void OnFormClosing(object sender, CancelEventArgs e)
 {
  // Only a still-visible window reports closing to the main form; the unsubscribing below happens
  // either way.
  if (Visible)
	  {
		  mainForm.OnChildFormClosed(MainForm.ChildFormReason.Spreads);
	  }
  // The handlers the constructor added go, so the closed window is no longer kept and reloaded.
  mainForm.GetSpreadForm().RemoveLanguageChanged(new EventHandler(OnLanguageChanged));
  mainForm.GetSettings().GetSettingsPanel().RemoveOptionsChangedHandler(new EventHandler(OnDataChanged));
  mainForm.RemoveDecksChangedHandler(new EventHandler(OnDataChanged));
 }

 private void OnFormKeyDown(object sender, KeyEventArgs e)
 {
  // KeyPreview sends keys here first. List keys return early so the explorer handles them itself,
  // and all other keys go to the shared key handler.
  if (ExplorerControl.IsListKey(e)) { return; }
	 AppHelper.HandleKeyDown(mainForm, this, e);
 }

 private void OnFormLoad(object sender, EventArgs e)
 {
	  AppHelper.RestoreWindowPosition(this);
 }

 private void OnMoveOrResize(object sender, EventArgs e)
 {
  AppHelper.SaveWindowPosition(this);
 }

 private void OnLanguageChanged(object sender, EventArgs e)
 {
  ApplyLanguage();
 }
 
 private void OnDataChanged(object sender, EventArgs e)
 {
  explorer.ApplySettings();
	 explorer.LoadItems();
 }

 private void ApplyLanguage()
 {
  if (Program.IsRightToLeftCulture())
	 {
		 RightToLeft = RightToLeft.Yes;
	 }
	 else
  {
		  RightToLeft = RightToLeft.No;
	 }
  Text = Localizer.Translate("frmDESIGN_SUBSET");
  toolbar.SetTitle(Text, ToolbarControl.IconKind.SPREADS_ICON);
  explorer.RefreshTexts();
 }
 
 private delegate void VoidAction();
 protected override void WndProc(ref global::System.Windows.Forms.Message m)
 {
  // WM_SYSCOMMAND (0x112) with maximize command 0xF030 or 0xF032: when the MAXIMIZED setting reads
  // FALSE, the window fills the full screen bounds, taskbar area included, and the message is
  // dropped. Otherwise Windows maximizes the window normally.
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
}
