/*
 * Draws an 8 px rounded border into a bitmap the size of the client area and paints that bitmap on
 * every Paint. The bitmap is rebuilt when the form is first shown, on every resize and on the main
 * window's theme change, and each rebuild rereads the border colour from settings. Load subscribes
 * to the theme notification and FormClosed removes it. These handlers are attached in the base
 * constructor, so they run before the handlers of SpreadsWindow and SubsetWindow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class RoundedBackgroundForm : Form
{
 private Bitmap background;
 private IContainer components;

 public RoundedBackgroundForm()
 {
  this.DoubleBuffered = true;
  InitializeComponent();
 }

 private void OnThemeChanged(object sender, EventArgs e)
 {
  RebuildBackground();
  Refresh();
 }

 private void OnFormLoad(object sender, EventArgs e)
 {
  if (AppHelper.MainWindow != null)
  {
   AppHelper.MainWindow.GetSpreadForm().AddThemeChanged(new EventHandler(OnThemeChanged));
  }
 }

 private void OnFormClosed(object sender, FormClosedEventArgs e)
 {
  // Pairs with the AddThemeChanged call in OnFormLoad, so the main window's event no longer
  // holds this closed form.
  if (AppHelper.MainWindow != null)
  {
   AppHelper.MainWindow.GetSpreadForm().RemoveThemeChanged(new EventHandler(OnThemeChanged));
  }
 }

 private void OnFormPaint(object sender, PaintEventArgs e)
 {
  // Null until the first rebuild, and whenever the client area has no width or height, such as
  // while minimized; nothing is drawn then.
  if (background != null)
  {
   Graphics graphics = e.Graphics;
   Rectangle source = new Rectangle(0, 0, background.Width, background.Height);
   Rectangle target = new Rectangle(0, 0, background.Width, background.Height);
   graphics.DrawImage(background, target, source, GraphicsUnit.Pixel);
  }
 }

 private void OnFormResize(object sender, EventArgs e)
 {
  RebuildBackground();
  Refresh();
 }

 private void OnFormShown(object sender, EventArgs e)
 {
  AppHelper.KeepOnScreen(this);
  RebuildBackground();
  Refresh();
 }

 /// <summary>
 /// Traces quarter-circle arcs clockwise from the top-left corner, and each AddArc joins the
 /// previous arc with a straight edge. Radius 10 gives 20x20 corner boxes; radius 0 gives a plain
 /// rectangle.
 /// </summary>
 public static GraphicsPath CreateRoundedPath(Rectangle bounds, int radius)
 {
  int diameter = radius * 2;
  Size arcSize = new Size(diameter, diameter);
  Rectangle arc = new Rectangle(bounds.Location, arcSize);
  GraphicsPath path = new GraphicsPath();
  if (radius == 0)
  {
   path.AddRectangle(bounds);
   return path;
  }
  path.AddArc(arc, 180f, 90f);
  arc.X = bounds.Right - diameter;
  path.AddArc(arc, 270f, 90f);
  arc.Y = bounds.Bottom - diameter;
  path.AddArc(arc, 0f, 90f);
  arc.X = bounds.Left;
  path.AddArc(arc, 90f, 90f);
  path.CloseFigure();
  return path;
 }

 private void RebuildBackground()
 {
  if (background != null)
  {
   background.Dispose();
   background = null;
  }
  if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
  {
   return;
  }
  background = new Bitmap(ClientSize.Width, ClientSize.Height);
  Color borderColor = Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), Color.DarkSlateGray.ToArgb().ToString())));
  using (Graphics graphics = Graphics.FromImage(background))
  {
   graphics.Clear(Color.Transparent);
   // Inset 10 px per side, and the 8 px pen reaches 4 px outside the path. A 1067x554 client area
   // gives bounds 10,10,1047,534.
   Rectangle bounds = new Rectangle(10, 10, background.Width - 20, background.Height - 20);
   int radius = 10;
   using (Pen pen = new Pen(borderColor, 8f))
   using (GraphicsPath path = CreateRoundedPath(bounds, radius))
   {
    graphics.DrawPath(pen, path);
   }
  }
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
  ComponentResourceManager resources = new ComponentResourceManager(typeof(RoundedBackgroundForm));
  this.SuspendLayout();
  this.AutoScaleDimensions = new SizeF(8F, 16F);
  this.AutoScaleMode = AutoScaleMode.Font;
  this.ClientSize = new Size(1067, 554);
  this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
  this.Margin = new Padding(4, 4, 4, 4);
  this.Name = "";
  this.SizeGripStyle = SizeGripStyle.Show;
  this.Text = "";
  this.Load += new EventHandler(OnFormLoad);
  this.FormClosed += new FormClosedEventHandler(OnFormClosed);
  this.Shown += new EventHandler(OnFormShown);
  this.Paint += new PaintEventHandler(OnFormPaint);
  this.Resize += new EventHandler(OnFormResize);
  this.ResumeLayout(false);
 }
}
