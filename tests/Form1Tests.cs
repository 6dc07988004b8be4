using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Liquidlist
{
	/// <summary>
	/// Each test starts the real Form1 as Program does; the browser runs on the engine and site stand-ins
	/// that .ci/run starts.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		const string Sammlung = "http://linklist.example//";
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

		static void Warte(Func<bool> bis)
		{
			for (int i = 0; i < 500 && !bis(); i++) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(bis());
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
			Assert.Equal(Color.FromArgb(255, 255, 170), zurück.BackColor);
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
			Assert.Equal(new[] { "BERLIN", "Kalle", "Hotte", "Uschi", "HAMBURG", "Hein", null },
				Liste.Rows.Cast<DataGridViewRow>().Select(zeile => zeile.Cells[0].Value));
			Assert.Equal("http://berlin.pennergame.de/change_please/2/", Liste[1, 2].Value);
			Assert.Equal(Sammlung, Liste[1, 4].Value);
			Assert.Equal(Color.DarkKhaki, Liste[0, 3].Style.BackColor);
			Assert.Equal(Color.IndianRed, Liste[0, 4].Style.BackColor);
		}
	}
}
