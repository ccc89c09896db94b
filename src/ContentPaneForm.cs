using System;
using System.Windows.Forms;
using App;

public sealed class ContentPaneForm : Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Integration.ElementHost elementHost;
    private App.ContentPane contentPane;

    public ContentPaneForm() {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.elementHost = new System.Windows.Forms.Integration.ElementHost();
        this.contentPane = new ContentPane();
        this.SuspendLayout();
        this.elementHost.Location = new System.Drawing.Point(12, 12);
        this.elementHost.Name = StringLookup.Get(1635197600);
        this.elementHost.Size = new System.Drawing.Size(776, 426);
        this.elementHost.TabIndex = 0;
        this.elementHost.Text = StringLookup.Get(1635197600);
        this.elementHost.Child = this.contentPane;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 450);
        this.Controls.Add(this.elementHost);
        this.Name = StringLookup.Get(1635165830);
        this.Text = StringLookup.Get(1635165830);
        this.ResumeLayout(false);
    }
}
