/// <summary>
/// Holds six picture boxes whose images come from the form's resource file. Getters return five of
/// the images, and the sixth is returned as a shrunken copy. InitializeComponent loads every image
/// and places the boxes, so the getters depend on the constructor having run.
/// </summary>
[MarkerAttribute]
internal sealed class ImageGalleryForm : global::System.Windows.Forms.Form
{
 private global::System.Windows.Forms.PictureBox pictureBox1;
 private global::System.Windows.Forms.PictureBox pictureBox2;
 private global::System.Windows.Forms.PictureBox pictureBox3;
 private global::System.Windows.Forms.PictureBox pictureBox4;
 private global::System.Windows.Forms.PictureBox pictureBox5;
 private global::System.Windows.Forms.PictureBox pictureBox6;

 internal ImageGalleryForm()
 {
  InitializeComponent();
 }

 private void InitializeComponent()
 {
  global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ImageGalleryForm));

  pictureBox1 = new global::System.Windows.Forms.PictureBox();
  pictureBox2 = new global::System.Windows.Forms.PictureBox();
  pictureBox3 = new global::System.Windows.Forms.PictureBox();
  pictureBox4 = new global::System.Windows.Forms.PictureBox();
  pictureBox5 = new global::System.Windows.Forms.PictureBox();
  pictureBox6 = new global::System.Windows.Forms.PictureBox();
  ((global::System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
  ((global::System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
  this.SuspendLayout();
  //
  // pictureBox1
  //
  pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
  pictureBox1.Location = new global::System.Drawing.Point(70, 84);
  pictureBox1.Name = "pictureBox1";
  pictureBox1.Size = new global::System.Drawing.Size(445, 255);
  pictureBox1.TabIndex = 48;
  pictureBox1.TabStop = false;
  //
  // pictureBox2
  //
  pictureBox2.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
  pictureBox2.Location = new global::System.Drawing.Point(466, 152);
  pictureBox2.Name = "pictureBox2";
  pictureBox2.Size = new global::System.Drawing.Size(209, 223);
  pictureBox2.TabIndex = 70;
  pictureBox2.TabStop = false;
  //
  // pictureBox3
  //
  pictureBox3.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
  pictureBox3.Location = new global::System.Drawing.Point(633, 16);
  pictureBox3.Name = "pictureBox3";
  pictureBox3.Size = new global::System.Drawing.Size(56, 64);
  pictureBox3.TabIndex = 96;
  pictureBox3.TabStop = false;
  //
  // pictureBox4
  //
  pictureBox4.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
  pictureBox4.Location = new global::System.Drawing.Point(576, 16);
  pictureBox4.Name = "pictureBox4";
  pictureBox4.Size = new global::System.Drawing.Size(56, 64);
  pictureBox4.TabIndex = 97;
  pictureBox4.TabStop = false;
  //
  // pictureBox5
  //
  pictureBox5.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
  pictureBox5.Location = new global::System.Drawing.Point(120, 40);
  pictureBox5.Name = "pictureBox5";
  pictureBox5.Size = new global::System.Drawing.Size(200, 288);
  pictureBox5.TabIndex = 42;
  pictureBox5.TabStop = false;
  //
  // pictureBox6
  //
  pictureBox6.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
  pictureBox6.Location = new global::System.Drawing.Point(181, 16);
  pictureBox6.Name = "pictureBox6";
  pictureBox6.Size = new global::System.Drawing.Size(294, 294);
  pictureBox6.TabIndex = 98;
  pictureBox6.TabStop = false;
  //
  // formOF_Config
  //
  this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
  this.ClientSize = new global::System.Drawing.Size(701, 422);
  this.Controls.Add(this.pictureBox6);
  this.Controls.Add(this.pictureBox2);
  this.Controls.Add(this.pictureBox1);
  this.Controls.Add(this.pictureBox4);
  this.Controls.Add(this.pictureBox3);
  this.Controls.Add(this.pictureBox5);
  this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
  this.Name = "formOF_Config";
  this.Text = "عنوان - تكست براى اين جا";
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
  ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
  this.ResumeLayout(false);
 }

 internal System.Drawing.Image CreateThumbnail()
 {
  global::System.Drawing.Bitmap thumbnail = new global::System.Drawing.Bitmap(200, 200);

  using(global::System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(thumbnail))
		  {
   // The whole source image is stretched into 200x200 without keeping its aspect ratio, so a
   // 400x576 image is halved across and shrunk to about 35% down. Throws if pictureBox5 has no
   // image.
   System.Drawing.Rectangle sourceRect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, this.pictureBox5.Image.Size);
   
   System.Drawing.Rectangle destRect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, thumbnail.Size);
   
   graphics.DrawImage(pictureBox5.Image, destRect, sourceRect, System.Drawing.GraphicsUnit.Pixel);
  }

  return thumbnail;
 }

 public System.Drawing.Image GetSidePhoto()
 {
  return this.pictureBox2.Image;
 }

 public System.Drawing.Image GetBackgroundArt()
 {
  return this.pictureBox6.Image;
 }

 public System.Drawing.Image GetTopLeftIcon()
 {
  return this.pictureBox4.Image;
 }

 public System.Drawing.Image GetTopRightIcon()
 {
  return this.pictureBox3.Image;
 }

 public System.Drawing.Image GetMainPhoto()
 {
  return this.pictureBox1.Image;
 }
}
