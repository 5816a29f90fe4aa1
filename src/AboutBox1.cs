/*
 * Builds the About dialog in its constructor, showing the product name and version; it closes
 * through the OK button, which Enter also triggers.
 */
using System;
using System.Windows.Forms;

namespace DalleNo
{
	/// <summary>
	/// The About box: the program's product name and version, and an OK button that closes it.
	/// </summary>
	public class AboutBox1 : Form
	{
		private Label lblProduct;
		private Button okButton;

		public AboutBox1()
		{
			this.lblProduct = new Label();
			this.okButton = new Button();
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Size = new System.Drawing.Size(260, 40);
			this.lblProduct.TabIndex = 0;
			// Both values are read from the running application's assembly information, and the
			// newline puts the version on a second line.
			this.lblProduct.Text = Application.ProductName + "\nVersion " + Application.ProductVersion;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(197, 60);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// AboutBox1
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(284, 95);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.okButton);
			// A fixed border stops resizing, so the hard-coded control positions stay valid.
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Text = "About " + Application.ProductName;
		}

		/// <summary>
		/// Close also dismisses the box when it was shown without ShowDialog, where the button's
		/// DialogResult alone would not close it.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
