namespace GK7000
{
    partial class Touch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Touch));
            this.tmrUC = new System.Windows.Forms.Timer(this.components);
            this.lblOpstart = new System.Windows.Forms.Label();
            this.imageListActions = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panBack = new System.Windows.Forms.Panel();
            this.panTouch = new System.Windows.Forms.Panel();
            this.tmrLicense = new System.Windows.Forms.Timer(this.components);
            this.gestures = new MouseGestures.MouseGestures(this.components);
            this.panBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrUC
            // 
            this.tmrUC.Interval = 2000;
            this.tmrUC.Tick += new System.EventHandler(this.tmrUC_Tick);
            // 
            // lblOpstart
            // 
            this.lblOpstart.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblOpstart.ForeColor = System.Drawing.Color.White;
            this.lblOpstart.Location = new System.Drawing.Point(176, 208);
            this.lblOpstart.Name = "lblOpstart";
            this.lblOpstart.Size = new System.Drawing.Size(466, 31);
            this.lblOpstart.TabIndex = 21;
            this.lblOpstart.Text = "Configuratie wordt ingeladen. Even geduld aub...";
            this.lblOpstart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageListActions
            // 
            this.imageListActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListActions.ImageStream")));
            this.imageListActions.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListActions.Images.SetKeyName(0, "LightOff.png");
            this.imageListActions.Images.SetKeyName(1, "VerbruikerUit.png");
            this.imageListActions.Images.SetKeyName(2, "Sfeer.png");
            this.imageListActions.Images.SetKeyName(3, "PijlOmhoogUit.png");
            this.imageListActions.Images.SetKeyName(4, "PijlOmlaagUit.png");
            this.imageListActions.Images.SetKeyName(5, "alarmOff.png");
            this.imageListActions.Images.SetKeyName(6, "progOff.png");
            this.imageListActions.Images.SetKeyName(7, "Push.png");
            this.imageListActions.Images.SetKeyName(8, "Push.png");
            this.imageListActions.Images.SetKeyName(9, "Push.png");
            this.imageListActions.Images.SetKeyName(10, "LightOn.png");
            this.imageListActions.Images.SetKeyName(11, "VerbruikerAan.png");
            this.imageListActions.Images.SetKeyName(12, "Sfeer.png");
            this.imageListActions.Images.SetKeyName(13, "PijlOmhoogAan.png");
            this.imageListActions.Images.SetKeyName(14, "PijlOmlaagAan.png");
            this.imageListActions.Images.SetKeyName(15, "alarmOn.png");
            this.imageListActions.Images.SetKeyName(16, "progOn.png");
            this.imageListActions.Images.SetKeyName(17, "AircoOff.png");
            this.imageListActions.Images.SetKeyName(18, "AircoOn.png");
            this.imageListActions.Images.SetKeyName(19, "HeatOff.png");
            this.imageListActions.Images.SetKeyName(20, "HeatOn.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 513);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(96, 4);
            this.panel1.TabIndex = 4;
            // 
            // panBack
            // 
            this.panBack.AutoSize = true;
            this.panBack.BackColor = System.Drawing.Color.Transparent;
            this.panBack.Controls.Add(this.panTouch);
            this.panBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBack.Location = new System.Drawing.Point(0, 0);
            this.panBack.Name = "panBack";
            this.panBack.Size = new System.Drawing.Size(1008, 729);
            this.panBack.TabIndex = 23;
            // 
            // panTouch
            // 
            this.panTouch.AutoSize = true;
            this.panTouch.BackColor = System.Drawing.Color.Transparent;
            this.panTouch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTouch.Location = new System.Drawing.Point(0, 0);
            this.panTouch.Name = "panTouch";
            this.panTouch.Size = new System.Drawing.Size(1008, 729);
            this.panTouch.TabIndex = 24;
            // 
            // tmrLicense
            // 
            this.tmrLicense.Interval = 5000;
            this.tmrLicense.Tick += new System.EventHandler(this.tmrLicense_Tick);
            // 
            // gestures
            // 
            this.gestures.Gesture += new MouseGestures.MouseGestures.GestureHandler(this.mouseGestures_Gesture);
            // 
            // Touch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.panBack);
            this.Controls.Add(this.lblOpstart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Touch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welvarel PROTouch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panBack.ResumeLayout(false);
            this.panBack.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
