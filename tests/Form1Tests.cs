using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Liquidlist
{
	/// <summary>
	/// Each test starts the real Form1 as Program does; the browser runs on the engine and site stand-ins
	/// that .ci/run starts. Where only the page itself would lead on, the test navigates there.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		const string Sammlung = "http://linklist.example//";
		const string Berlin = "http://berlin.pennergame.de/";
		static readonly Color Hellgelb = Color.FromArgb(255, 255, 170);
		Form1 form = new Form1();

		public Form1Tests()
		{
			form.Show();
			Warte(() => Browser.Url != null && Liste.Rows.Count > 1);
		}

		public void Dispose()
		{
			form.Dispose();
		}

		WebBrowser Browser => (WebBrowser)form.Controls.Find("WebBrowser1", true)[0];
		DataGridView Liste => (DataGridView)form.Controls.Find("DataGridView1", true)[0];
		Button Linkbutton => Browser.Controls.OfType<Button>().SingleOrDefault(knopf => knopf.Name == "Ich bin ein Link");

		static void Warte(Func<bool> bis)
		{
			for (int i = 0; i < 500 && !bis(); i++) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(bis());
		}

		void Warte_auf(string adresse)
		{
			Warte(() => !Browser.IsBusy && Browser.Url.AbsoluteUri == adresse);
		}

		static void Rufe(Control control, string methode, EventArgs e)
		{
			control.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// A click on a row as a mouse makes it: the current cell moves, then the grid raises its click events.
		/// </summary>
		void Klicke(int zeile)
		{
			Liste.CurrentCell = Liste[0, zeile];
			Rufe(Liste, "OnCellClick", new DataGridViewCellEventArgs(0, zeile));
			Rufe(Liste, "OnCellContentClick", new DataGridViewCellEventArgs(0, zeile));
		}

		/// <summary>
		/// Hotte's page in row 2 has no captcha: the donation is done and the next link is offered.
		/// </summary>
		Button Fertige_Spendenseite()
		{
			Klicke(2);
			Warte(() => Linkbutton != null);
			return Linkbutton;
		}

		[Fact]
		public void Start_zeigt_Browser_Liste_und_Zurueck_oben_in_der_Liste()
		{
			Button zurück = (Button)form.Controls.Find("Zurück", true)[0];
			Assert.Equal(DockStyle.Left, Browser.Dock);
			Assert.Equal(DockStyle.Right, Liste.Dock);
			Assert.Equal("Penner", Liste.Columns[0].HeaderText);
			Assert.Same(Liste, zurück.Parent);
			Assert.Equal(new Point(0, 0), zurück.Location);
			Assert.Equal(Hellgelb, zurück.BackColor);
			Assert.Equal(Sammlung, Browser.Url.AbsoluteUri);
		}

		[Fact]
		public void Browser_fuellt_die_Breite_neben_der_Liste()
		{
			form.Width = 900;
			Assert.Equal(900 - Liste.Width - 20, Browser.Width);
		}

		[Fact]
		public void Linkliste_fuellt_die_Liste_mit_den_Spendenlinks()
		{
			// The link without text, a picture, is kept as a row without a name, and the list goes on after it.
			Assert.Equal(new[] { "BERLIN", "Kalle", "Hotte", "Uschi", "HAMBURG", null, "Hein", null },
				Liste.Rows.Cast<DataGridViewRow>().Select(zeile => zeile.Cells[0].Value));
			Assert.Equal(Berlin + "change_please/2/", Liste[1, 2].Value);
			Assert.Equal(Sammlung, Liste[1, 4].Value);
			Assert.Equal(Color.DarkKhaki, Liste[0, 3].Style.BackColor);
			Assert.Equal(Color.IndianRed, Liste[0, 4].Style.BackColor);
		}

		[Fact]
		public void Klick_auf_eine_Zeile_oeffnet_ihre_Adresse_die_leere_Zeile_nichts()
		{
			Klicke(7);
			Assert.False(Browser.IsBusy);
			Klicke(1);
			Warte_auf(Berlin + "change_please/1/");
			Assert.Equal(Hellgelb, Liste[0, 1].Style.BackColor);
		}

		[Fact]
		public void Captchaseite_ruft_setupForm_mit_der_Aktionsadresse()
		{
			StringWriter ausgabe = new StringWriter();
			Console.SetOut(ausgabe);
			Klicke(1);
			Warte_auf(Berlin + "change_please/1/");
			Assert.Contains("setupForm(\"" + Berlin + "change_please_action/1/\")", ausgabe.ToString());
		}

		[Fact]
		public void Fertige_Spendenseite_bietet_die_naechste_Adresse_bis_zum_Ende_der_Liste()
		{
			Button link = Fertige_Spendenseite();
			Assert.Equal(Hellgelb, Liste[0, 2].Style.BackColor);
			Assert.True(Liste[0, 3].Selected);
			Assert.Equal(Berlin + "change_please/3/", link.Text);
			Assert.InRange(2 * link.Left + link.Width - Browser.Width, -1, 1);
			Assert.InRange(2 * link.Top + link.Height - Browser.Height, -1, 1);
			link.PerformClick();
			Assert.Null(Linkbutton);
			// Uschi's page is done too, and the next row ends the list.
			Warte_auf(Sammlung);
			Assert.Null(Linkbutton);
		}

		[Fact]
		public void Aktionsseite_mit_Captcha_oeffnet_die_naechste_Zeile()
		{
			Klicke(1);
			Warte_auf(Berlin + "change_please/1/");
			Browser.Navigate(Berlin + "change_please_action/1/");
			Warte(() => Linkbutton != null);
			Assert.Equal(Berlin + "change_please/2/", Browser.Url.AbsoluteUri);
			Assert.Equal(Hellgelb, Liste[0, 1].Style.BackColor);
			Assert.Equal(Berlin + "change_please/3/", Linkbutton.Text);
		}

		[Fact]
		public void Zurueck_laedt_die_Sammlung_und_entfernt_den_Linkbutton()
		{
			Fertige_Spendenseite();
			((Button)form.Controls.Find("Zurück", true)[0]).PerformClick();
			Assert.Null(Linkbutton);
			Warte_auf(Sammlung);
		}

		[Fact]
		public void Popups_nur_von_der_Sammlung()
		{
			CancelEventArgs fenster = new CancelEventArgs();
			Rufe(Browser, "OnNewWindow", fenster);
			Assert.False(fenster.Cancel);
			Klicke(1);
			Warte_auf(Berlin + "change_please/1/");
			Rufe(Browser, "OnNewWindow", fenster);
			Assert.True(fenster.Cancel);
		}

		[Fact]
		public void Andere_Seite_des_Spiels_entfernt_den_Linkbutton()
		{
			Fertige_Spendenseite();
			Browser.Navigate(Berlin + "overview/");
			Warte(() => Linkbutton == null);
		}
	}
}
