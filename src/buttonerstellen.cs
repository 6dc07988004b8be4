/*
 * Creates a large button centred over the browser of the open Form1 that shows a URL and, when
 * clicked, navigates there and disposes itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace Liquidlist
{
	class buttonerstellen
	{
		private System.Windows.Forms.Button _link;
		public string url;

		public buttonerstellen()
		{
			link = new System.Windows.Forms.Button();
			url = "";
		}
		/// <summary>
		/// The setter moves the Click handler to the new button, so only the current one calls
		/// link_Click.
		/// </summary>
		private System.Windows.Forms.Button link {
			get { return _link; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_link != null) {
					_link.Click -= link_Click;
				}
				this._link = value;
				if (_link != null) {
					_link.Click += link_Click;
				}
			}
		}
		public void openbutton()
		{
			link.Width = 250;
			link.Height = 150;
			link.Text = url;
			// Centres horizontally; a 766-wide browser gives (766 - 250) / 2 = 258.
			link.Left = (int)Math.Round((((Form1)Application.OpenForms["Form1"]).WebBrowser1.Width - link.Width) / 2.0);
			link.Top = (int)Math.Round((((Form1)Application.OpenForms["Form1"]).WebBrowser1.Height - link.Height) / 2.0);
			link.Name = "Ich bin ein Link";
			link.BackColor = Color.White;
			// Parenting to the browser is what lets Form1.linkbuttondisposer find and remove it.
			link.Parent = ((Form1)Application.OpenForms["Form1"]).WebBrowser1;
			link.BringToFront();
			link.Focus();
		}
		private void link_Click(object sender, System.EventArgs e)
		{
			doit();
		}
		public void doit()
		{
			((Form1)Application.OpenForms["Form1"]).WebBrowser1.Navigate(link.Text);
			link.Dispose();
		}
	}
}
