namespace GK7000.Plattegrond
{
	partial class UCPlattegrond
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlattegrond));
			this.backBtn = new System.Windows.Forms.Button();
			this.transparentBackground = new System.Windows.Forms.Button();
			this.Controls.Add(this.backBtn);
			this.Controls.Add(this.transparentBackground);
		}

		private System.Windows.Forms.Button backBtn;
		private System.Windows.Forms.Button transparentBackground;
	}
}
