using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Liquidlist
{
	public class Form1Tests : IDisposable
	{
		Form1 form = new Form1();

		public Form1Tests()
		{
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		T Finde<T>(string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		[Fact]
		public void Start_zeigt_Browser_Liste_und_Zurueck_oben_in_der_Liste()
		{
			DataGridView liste = Finde<DataGridView>("DataGridView1");
			Button zurück = Finde<Button>("Zurück");
			Assert.Equal(DockStyle.Left, Finde<WebBrowser>("WebBrowser1").Dock);
			Assert.Equal(DockStyle.Right, liste.Dock);
			Assert.Equal("Penner", liste.Columns[0].HeaderText);
			Assert.Same(liste, zurück.Parent);
			Assert.Equal(new Point(0, 0), zurück.Location);
			Assert.Equal(Color.FromArgb(255, 255, 170), zurück.BackColor);
		}

		[Fact]
		public void Browser_fuellt_die_Breite_neben_der_Liste()
		{
			form.Width = 900;
			Assert.Equal(900 - Finde<DataGridView>("DataGridView1").Width - 20, Finde<WebBrowser>("WebBrowser1").Width);
		}
	}
}
