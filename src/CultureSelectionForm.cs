using System;
using System.Windows.Forms;
using System.Globalization;

sealed class CultureSelectionForm : RoundedBackgroundForm
{
  private Label culture_label;
  private Button okbutton;
  private Label label_computer;
  private Label label_os;
  private Label label_framever;
  private Label label_processor;
  private Label label_ram;
  private System.ComponentModel.Container components;
  private ListBox culture_list;

  private static string cultureflagshared_str;

  private string culturename_str = string.Empty;

  public CultureSelectionForm()
	{
	  //
	  // Required for Windows Form Designer support
	  //
	  InitializeComponent();
	}

	internal CultureSelectionForm(string culturename)
	{
	  //
	  // Required for Windows Form Designer support
	  //
	  InitializeComponent();
	  culturename_str = culturename;

	  try
	  {
  	  CultureInfo culture = CultureInfo.CreateSpecificCulture(culturename);
      culture_label.Text=culture.NativeName;
  }
    catch
    {
      //The culture part of the current culture name is invalid
      culture_label.Text=StringLookup.GetResString(8617);
    }
  }

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
	  if (disposing && components != null)
	  {
		components.Dispose();
	  }
	  base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
	  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CultureSelectionForm));
      this.culture_label = new System.Windows.Forms.Label();
      this.okbutton = new System.Windows.Forms.Button();
      this.label_computer = new System.Windows.Forms.Label();
      this.label_os = new System.Windows.Forms.Label();
      this.label_framever = new System.Windows.Forms.Label();
      this.label_processor = new System.Windows.Forms.Label();
      this.label_ram = new System.Windows.Forms.Label();
      this.culture_list = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      //
      // culture_label
      //
      this.culture_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.culture_label.Location = new System.Drawing.Point(22, 25);
      this.culture_label.Name = "culture_label";
      this.culture_label.Size = new System.Drawing.Size(312, 29);
      this.culture_label.TabIndex = 0;
      this.culture_label.Text = "NotSet";
      //
      // okbutton
      //
      this.okbutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okbutton.Enabled = false;
      this.okbutton.Image = ((System.Drawing.Image)(resources.GetObject("okbutton.Image")));
      this.okbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.okbutton.Location = new System.Drawing.Point(130, 338);
      this.okbutton.Name = "okbutton";
      this.okbutton.Size = new System.Drawing.Size(104, 24);
      this.okbutton.TabIndex = 1;
      this.okbutton.Text = "OK";
      this.okbutton.UseVisualStyleBackColor = false;
      this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
      //
      // label_computer
      //
      this.label_computer.Location = new System.Drawing.Point(16, 472);
      this.label_computer.Name = "label_computer";
      this.label_computer.Size = new System.Drawing.Size(392, 24);
      this.label_computer.TabIndex = 9;
      this.label_computer.Text = "label1";
      this.label_computer.Visible=false;
      //
      // label_os
      //
      this.label_os.Location = new System.Drawing.Point(16, 448);
      this.label_os.Name = "label_os";
      this.label_os.Size = new System.Drawing.Size(392, 24);
      this.label_os.TabIndex = 8;
      this.label_os.Text = "label1";
      this.label_os.Visible=false;
      //
      // label_framever
      //
      this.label_framever.Location = new System.Drawing.Point(16, 424);
      this.label_framever.Name = "label_framever";
      this.label_framever.Size = new System.Drawing.Size(392, 24);
      this.label_framever.TabIndex = 7;
      this.label_framever.Text = "label1";
      this.label_framever.Visible=false;
      //
      // label_processor
      //
      this.label_processor.Location = new System.Drawing.Point(16, 400);
      this.label_processor.Name = "label_processor";
      this.label_processor.Size = new System.Drawing.Size(392, 24);
      this.label_processor.TabIndex = 6;
      this.label_processor.Text = "label1";
      this.label_processor.Visible=false;
      //
      // label_ram
      //
      this.label_ram.Location = new System.Drawing.Point(16, 496);
      this.label_ram.Name = "label_ram";
      this.label_ram.Size = new System.Drawing.Size(392, 24);
      this.label_ram.TabIndex = 10;
      this.label_ram.Text = "label1";
      this.label_ram.Visible=false;
      //
      // culture_list
      //
      this.culture_list.ItemHeight = 14;
      this.culture_list.Location = new System.Drawing.Point(22, 58);
      this.culture_list.Name = "culture_list";
      this.culture_list.Size = new System.Drawing.Size(312, 270);
      this.culture_list.TabIndex = 0;
      this.culture_list.SelectedIndexChanged += new System.EventHandler(this.culture_list_SelectedIndexChanged);
      //
      // CultureSelectionForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.ClientSize = new System.Drawing.Size(357, 387);
      this.Controls.Add(this.culture_list);
      this.Controls.Add(this.label_ram);
      this.Controls.Add(this.label_computer);
      this.Controls.Add(this.label_os);
      this.Controls.Add(this.label_framever);
      this.Controls.Add(this.label_processor);
      this.Controls.Add(this.okbutton);
      this.Controls.Add(this.culture_label);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CultureListForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Culture Selection";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.CultureSelectionForm_Closing);
      this.Load += new System.EventHandler(this.CultureSelectionForm_Load);
      this.ResumeLayout(false);

	}
	#endregion

  private void okbutton_Click(object sender, System.EventArgs e)
  {
  }

  // The data folder, relative (AppHelper.SetDataFolder puts it under the user's documents): the
  // program's own name.
  internal String BuildFolderPath()
  {
    return typeof(CultureSelectionForm).Assembly.GetName().Name;
  }

  internal void SetStatusText(string text)
  {
    label_computer.Text=text;
  }

  private void CultureSelectionForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
  {
    //if nothing selected while there is a choice, cancel close
    if (culture_list.SelectedIndex==-1 && culture_list.Items.Count>0)
    {
      e.Cancel=true;
    }
  }

  private void CultureSelectionForm_Load(object sender, System.EventArgs e)
  {
    CultureList();
  }

  private void culture_list_SelectedIndexChanged(object sender, System.EventArgs e)
  {
    okbutton.Enabled=true;
  }

  internal static string GetSelectedCulture()
  {
    return(cultureflagshared_str);
  }

  internal static void SetSelectedCulture(string v)
  {
    cultureflagshared_str=v;
  }

  private void CultureList()
  {
    try
    {
      culture_list.Items.Clear();

      System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Application.StartupPath);

      System.IO.DirectoryInfo [] dirarr;
      dirarr = dir.GetDirectories();

      //go through subfolder looking for all subfolders with names of cultures
      foreach (System.IO.DirectoryInfo subfolder in dirarr)
      {
        if (System.IO.File.Exists(subfolder.FullName + Convert.ToString(System.IO.Path.DirectorySeparatorChar) + StringLookup.GetResString(8384, "")))
        {
         try
          {
          CultureInfo culture = CultureInfo.CreateSpecificCulture(subfolder.Name);
          //add languagename (without culture) to culture list box and languagename with culture name to flag
          culture_list.Items.Add(new LabelPair(culture.Parent.NativeName,culture.Name));
          }
          catch
          {
          //never mind if one culture directory name not recognised
          }//end catch
        }//end if
      }//end foreach
      }//end try
      catch (Exception e2)
      {
      //catch exception if culture directory cannot be found
      string with_1 = StringLookup.GetResString(8388, "") + e2.Message;
      ErrorReporter.Display_Error(this,with_1);
      }//end catch
   }//end CultureList


	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{

	  if (msg.Msg==256 || msg.Msg==260)
	  {
	  KeyEventArgs ek = new KeyEventArgs(keyData);
      AppHelper.KeyEvent(AppHelper.MainWindow, this, ek, true);
	  }
    return (base.ProcessCmdKey(ref msg, keyData));
  }

  //with no language folder to choose from, the culture the form was given
  internal string GetSelectedCultureCode()
  {
    if (culture_list.SelectedItem==null)
    {
      return(culturename_str);
    }
    return(((LabelPair)culture_list.SelectedItem).GetSecond());
  }
}
