using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Liquidlist
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form1 : System.Windows.Forms.Form
	{
		public Form1()
		{
			Load += Form1_Load;
			Resize += Form1_Resize;
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Erforderlich für den Windows Form-Designer
		/// </summary>
		private System.ComponentModel.IContainer components;

		public const string pennerseite = "linklist.example/";
		//Hinweis: Das folgende Verfahren ist für den Windows Form-Designer erforderlich
		//Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
		//Das Bearbeiten mit dem Code-Editor ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.WebBrowser1 = new System.Windows.Forms.WebBrowser();
			this.DataGridView1 = new System.Windows.Forms.DataGridView();
			this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Link = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Zurück = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.DataGridView1).BeginInit();
            this.SuspendLayout();
			this.WebBrowser1.Dock = System.Windows.Forms.DockStyle.Left;
			this.WebBrowser1.Location = new System.Drawing.Point(0, 0);
			this.WebBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.WebBrowser1.Name = "WebBrowser1";
			this.WebBrowser1.ScriptErrorsSuppressed = true;
			this.WebBrowser1.Size = new System.Drawing.Size(766, 463);
			this.WebBrowser1.TabIndex = 0;
			this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

			this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Username,
				this.Link
			});
			this.DataGridView1.Dock = System.Windows.Forms.DockStyle.Right;
			this.DataGridView1.Location = new System.Drawing.Point(913, 0);
			this.DataGridView1.MultiSelect = false;
			this.DataGridView1.Name = "DataGridView1";
			this.DataGridView1.ReadOnly = true;
			this.DataGridView1.Size = new System.Drawing.Size(166, 463);
			this.DataGridView1.TabIndex = 1;
			this.Username.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Username.HeaderText = "Penner";
			this.Username.Name = "Username";
			this.Username.ReadOnly = true;
			this.Link.HeaderText = "Column1";
			this.Link.Name = "Link";
			this.Link.ReadOnly = true;
			this.Link.Visible = false;
			this.Zurück.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.Zurück.Location = new System.Drawing.Point(772, 0);
			this.Zurück.Name = "Zurück";
			this.Zurück.Size = new System.Drawing.Size(307, 22);
			this.Zurück.TabIndex = 2;
			this.Zurück.Text = "Zurück zur Liquidlist";
			this.Zurück.UseVisualStyleBackColor = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1079, 463);
			this.Controls.Add(this.Zurück);
			this.Controls.Add(this.DataGridView1);
			this.Controls.Add(this.WebBrowser1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "Die Liquidlist - Spendenlinksammlung für alle Nachspendefreaks :)";

            ((System.ComponentModel.ISupportInitialize)this.DataGridView1).EndInit();
            this.ResumeLayout(false);
		}
		internal virtual System.Windows.Forms.WebBrowser WebBrowser1 {
			get { return _WebBrowser1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_WebBrowser1 != null) {
					_WebBrowser1.NewWindow -= WebBrowser1_NewWindow;
					_WebBrowser1.DocumentCompleted -= WebBrowser1_DocumentCompleted;
				}
                _WebBrowser1 = value;
                if (_WebBrowser1 != null) {
                    _WebBrowser1.NewWindow += WebBrowser1_NewWindow;
                    _WebBrowser1.DocumentCompleted += WebBrowser1_DocumentCompleted;
                }
			}
		}
        private System.Windows.Forms.WebBrowser _WebBrowser1;
        
		internal virtual System.Windows.Forms.DataGridView DataGridView1 {
			get { return _DataGridView1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_DataGridView1 != null) {
					_DataGridView1.CellClick -= DataGridView1_CellClick;
					_DataGridView1.CellContentClick -= DataGridView1_CellContentClick;
				}
                _DataGridView1 = value;
                if (_DataGridView1 != null) {
                    _DataGridView1.CellClick += DataGridView1_CellClick;
                    _DataGridView1.CellContentClick += DataGridView1_CellContentClick;
                }
			}
		}
        private System.Windows.Forms.DataGridView _DataGridView1;
        
		internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Username {
			get { return _Username; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Username = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _Username;
		internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Link {
			get { return _Link; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Link = value; }
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn _Link;
		internal virtual System.Windows.Forms.Button Zurück {
			get { return _Zurück; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_Zurück != null) {
					_Zurück.Click -= Zurück_Click;
				}
                _Zurück = value;
                if (_Zurück != null) {
                    _Zurück.Click += Zurück_Click;
                }
			}
		}
        private System.Windows.Forms.Button _Zurück;
	}
}
