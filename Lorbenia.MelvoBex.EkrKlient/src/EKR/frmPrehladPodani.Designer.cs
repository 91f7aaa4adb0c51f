#pragma warning disable 1591

namespace Lorbenia.MelvoBex.EkrKlient.EKR {
	partial class frmPrehladPodani {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlGrid;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btnDetail;
		private System.Windows.Forms.Button btnAktualizuj;
		private Misc.Pager gridPager;
		private System.Windows.Forms.Panel pnlSearch;
		private System.Windows.Forms.ComboBox cmbTypPodania;
		private System.Windows.Forms.TextBox tbLicencia;
		private System.Windows.Forms.Label lblTyp;
		private System.Windows.Forms.Label lblModul;
		private System.Windows.Forms.ComboBox cmbModul;
		private System.Windows.Forms.Label lblIdentifikatorBiznisPripadu;
		private System.Windows.Forms.TextBox tbIdentifikatorBiznisPripadu;
		private System.Windows.Forms.TextBox tbPopis;
		private System.Windows.Forms.Label lblDatumDo;
		private Janus.Windows.CalendarCombo.CalendarCombo calDatumDo;
		private System.Windows.Forms.Label lblPopis;
		private System.Windows.Forms.Label lblLicencia;
		private System.Windows.Forms.Label lblDatumOd;
		private Janus.Windows.CalendarCombo.CalendarCombo calDatumOd;
		private System.Windows.Forms.Button btnZasielky;
		private Janus.Windows.GridEX.GridEX dgHistoria;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.dgHistoria = new Janus.Windows.GridEX.GridEX();
			this.gridPager = new Lorbenia.MelvoBex.EkrKlient.Misc.Pager();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnZasielky = new System.Windows.Forms.Button();
			this.btnDetail = new System.Windows.Forms.Button();
			this.pnlSearch = new System.Windows.Forms.Panel();
			this.cmbTypPodania = new System.Windows.Forms.ComboBox();
			this.tbLicencia = new System.Windows.Forms.TextBox();
			this.lblTyp = new System.Windows.Forms.Label();
			this.lblModul = new System.Windows.Forms.Label();
			this.cmbModul = new System.Windows.Forms.ComboBox();
			this.lblIdentifikatorBiznisPripadu = new System.Windows.Forms.Label();
			this.tbIdentifikatorBiznisPripadu = new System.Windows.Forms.TextBox();
			this.tbPopis = new System.Windows.Forms.TextBox();
			this.lblDatumDo = new System.Windows.Forms.Label();
			this.calDatumDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.lblPopis = new System.Windows.Forms.Label();
			this.lblLicencia = new System.Windows.Forms.Label();
			this.lblDatumOd = new System.Windows.Forms.Label();
			this.calDatumOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.btnAktualizuj = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgHistoria)).BeginInit();
			this.panel6.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.pnlGrid);
			this.pnlMain.Controls.Add(this.pnlSearch);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(842, 573);
			this.pnlMain.TabIndex = 0;
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.dgHistoria);
			this.pnlGrid.Controls.Add(this.gridPager);
			this.pnlGrid.Controls.Add(this.panel6);
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(0, 136);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(842, 437);
			this.pnlGrid.TabIndex = 2;
			// 
			// dgHistoria
			// 
			this.dgHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgHistoria.Location = new System.Drawing.Point(0, 0);
			this.dgHistoria.Name = "dgHistoria";
			this.dgHistoria.Size = new System.Drawing.Size(842, 379);
			this.dgHistoria.TabIndex = 14;
			this.dgHistoria.DoubleClick += new System.EventHandler(this.btnDetail_Click);
			// 
			// gridPager
			// 
			this.gridPager.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridPager.Location = new System.Drawing.Point(0, 379);
			this.gridPager.Name = "gridPager";
			this.gridPager.Padding = new System.Windows.Forms.Padding(2);
			this.gridPager.PagingEnabled = true;
			this.gridPager.PagingOptions = "10;20;50;100;200";
			this.gridPager.RecordsPerPage = 10;
			this.gridPager.Size = new System.Drawing.Size(842, 27);
			this.gridPager.TabIndex = 13;
			this.gridPager.PageChanged += new Lorbenia.MelvoBex.EkrKlient.Misc.Pager.DPageChanged(this.gridPager_PageChanged);
			this.gridPager.PageSizeChanged += new Lorbenia.MelvoBex.EkrKlient.Misc.Pager.DPageSizeChanged(this.gridPager_PageSizeChanged);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.SystemColors.Control;
			this.panel6.Controls.Add(this.btnZasielky);
			this.panel6.Controls.Add(this.btnDetail);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 406);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(842, 31);
			this.panel6.TabIndex = 2;
			// 
			// btnZasielky
			// 
			this.btnZasielky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZasielky.Location = new System.Drawing.Point(659, 3);
			this.btnZasielky.Name = "btnZasielky";
			this.btnZasielky.Size = new System.Drawing.Size(87, 27);
			this.btnZasielky.TabIndex = 0;
			this.btnZasielky.Text = "Zásielky";
			this.btnZasielky.UseVisualStyleBackColor = true;
			this.btnZasielky.Click += new System.EventHandler(this.btnZasielky_Click);
			// 
			// btnDetail
			// 
			this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDetail.Location = new System.Drawing.Point(752, 3);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(87, 27);
			this.btnDetail.TabIndex = 1;
			this.btnDetail.Text = "Otvoriť";
			this.btnDetail.UseVisualStyleBackColor = true;
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Controls.Add(this.cmbTypPodania);
			this.pnlSearch.Controls.Add(this.tbLicencia);
			this.pnlSearch.Controls.Add(this.lblTyp);
			this.pnlSearch.Controls.Add(this.lblModul);
			this.pnlSearch.Controls.Add(this.cmbModul);
			this.pnlSearch.Controls.Add(this.lblIdentifikatorBiznisPripadu);
			this.pnlSearch.Controls.Add(this.tbIdentifikatorBiznisPripadu);
			this.pnlSearch.Controls.Add(this.tbPopis);
			this.pnlSearch.Controls.Add(this.lblDatumDo);
			this.pnlSearch.Controls.Add(this.calDatumDo);
			this.pnlSearch.Controls.Add(this.lblPopis);
			this.pnlSearch.Controls.Add(this.lblLicencia);
			this.pnlSearch.Controls.Add(this.lblDatumOd);
			this.pnlSearch.Controls.Add(this.calDatumOd);
			this.pnlSearch.Controls.Add(this.btnAktualizuj);
			this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSearch.Location = new System.Drawing.Point(0, 0);
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Size = new System.Drawing.Size(842, 136);
			this.pnlSearch.TabIndex = 3;
			// 
			// cmbTypPodania
			// 
			this.cmbTypPodania.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTypPodania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTypPodania.FormattingEnabled = true;
			this.cmbTypPodania.Location = new System.Drawing.Point(525, 66);
			this.cmbTypPodania.Name = "cmbTypPodania";
			this.cmbTypPodania.Size = new System.Drawing.Size(309, 23);
			this.cmbTypPodania.TabIndex = 7;
			// 
			// tbLicencia
			// 
			this.tbLicencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLicencia.Location = new System.Drawing.Point(525, 12);
			this.tbLicencia.MaxLength = 50;
			this.tbLicencia.Name = "tbLicencia";
			this.tbLicencia.Size = new System.Drawing.Size(309, 21);
			this.tbLicencia.TabIndex = 5;
			// 
			// lblTyp
			// 
			this.lblTyp.AutoSize = true;
			this.lblTyp.Location = new System.Drawing.Point(445, 69);
			this.lblTyp.Name = "lblTyp";
			this.lblTyp.Size = new System.Drawing.Size(74, 15);
			this.lblTyp.TabIndex = 21;
			this.lblTyp.Text = "Typ podania";
			this.lblTyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblModul
			// 
			this.lblModul.AutoSize = true;
			this.lblModul.Location = new System.Drawing.Point(107, 69);
			this.lblModul.Name = "lblModul";
			this.lblModul.Size = new System.Drawing.Size(42, 15);
			this.lblModul.TabIndex = 18;
			this.lblModul.Text = "Modul";
			this.lblModul.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbModul
			// 
			this.cmbModul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModul.FormattingEnabled = true;
			this.cmbModul.Location = new System.Drawing.Point(155, 66);
			this.cmbModul.Name = "cmbModul";
			this.cmbModul.Size = new System.Drawing.Size(164, 23);
			this.cmbModul.TabIndex = 3;
			// 
			// lblIdentifikatorBiznisPripadu
			// 
			this.lblIdentifikatorBiznisPripadu.AutoSize = true;
			this.lblIdentifikatorBiznisPripadu.Location = new System.Drawing.Point(369, 42);
			this.lblIdentifikatorBiznisPripadu.Name = "lblIdentifikatorBiznisPripadu";
			this.lblIdentifikatorBiznisPripadu.Size = new System.Drawing.Size(150, 15);
			this.lblIdentifikatorBiznisPripadu.TabIndex = 20;
			this.lblIdentifikatorBiznisPripadu.Text = "Identifikátor biznis prípadu";
			this.lblIdentifikatorBiznisPripadu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbIdentifikatorBiznisPripadu
			// 
			this.tbIdentifikatorBiznisPripadu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbIdentifikatorBiznisPripadu.Location = new System.Drawing.Point(525, 39);
			this.tbIdentifikatorBiznisPripadu.MaxLength = 50;
			this.tbIdentifikatorBiznisPripadu.Name = "tbIdentifikatorBiznisPripadu";
			this.tbIdentifikatorBiznisPripadu.Size = new System.Drawing.Size(309, 21);
			this.tbIdentifikatorBiznisPripadu.TabIndex = 6;
			// 
			// tbPopis
			// 
			this.tbPopis.Location = new System.Drawing.Point(155, 95);
			this.tbPopis.MaxLength = 50;
			this.tbPopis.Name = "tbPopis";
			this.tbPopis.Size = new System.Drawing.Size(164, 21);
			this.tbPopis.TabIndex = 4;
			// 
			// lblDatumDo
			// 
			this.lblDatumDo.AutoSize = true;
			this.lblDatumDo.Location = new System.Drawing.Point(12, 42);
			this.lblDatumDo.Name = "lblDatumDo";
			this.lblDatumDo.Size = new System.Drawing.Size(137, 15);
			this.lblDatumDo.TabIndex = 15;
			this.lblDatumDo.Text = "Dátum prijatia v EKR do";
			this.lblDatumDo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// calDatumDo
			// 
			this.calDatumDo.DateFormat = Janus.Windows.CalendarCombo.DateFormat.DateTime;
			this.calDatumDo.DropDownCalendar.Name = "";
			this.calDatumDo.IsNullDate = true;
			this.calDatumDo.Location = new System.Drawing.Point(155, 39);
			this.calDatumDo.Name = "calDatumDo";
			this.calDatumDo.Nullable = true;
			this.calDatumDo.NullButtonText = "Zrušiť";
			this.calDatumDo.ShowNullButton = true;
			this.calDatumDo.Size = new System.Drawing.Size(164, 21);
			this.calDatumDo.TabIndex = 2;
			this.calDatumDo.TodayButtonText = "Dnes";
			// 
			// lblPopis
			// 
			this.lblPopis.AutoSize = true;
			this.lblPopis.Location = new System.Drawing.Point(111, 98);
			this.lblPopis.Name = "lblPopis";
			this.lblPopis.Size = new System.Drawing.Size(38, 15);
			this.lblPopis.TabIndex = 16;
			this.lblPopis.Text = "Popis";
			this.lblPopis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLicencia
			// 
			this.lblLicencia.AutoSize = true;
			this.lblLicencia.Location = new System.Drawing.Point(440, 15);
			this.lblLicencia.Name = "lblLicencia";
			this.lblLicencia.Size = new System.Drawing.Size(79, 15);
			this.lblLicencia.TabIndex = 19;
			this.lblLicencia.Text = "Číslo licencie";
			this.lblLicencia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDatumOd
			// 
			this.lblDatumOd.AutoSize = true;
			this.lblDatumOd.Location = new System.Drawing.Point(12, 15);
			this.lblDatumOd.Name = "lblDatumOd";
			this.lblDatumOd.Size = new System.Drawing.Size(137, 15);
			this.lblDatumOd.TabIndex = 14;
			this.lblDatumOd.Text = "Dátum prijatia v EKR od";
			this.lblDatumOd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// calDatumOd
			// 
			this.calDatumOd.DateFormat = Janus.Windows.CalendarCombo.DateFormat.DateTime;
			this.calDatumOd.DropDownCalendar.Name = "";
			this.calDatumOd.IsNullDate = true;
			this.calDatumOd.Location = new System.Drawing.Point(155, 12);
			this.calDatumOd.Name = "calDatumOd";
			this.calDatumOd.Nullable = true;
			this.calDatumOd.NullButtonText = "Zrušiť";
			this.calDatumOd.ShowNullButton = true;
			this.calDatumOd.Size = new System.Drawing.Size(164, 21);
			this.calDatumOd.TabIndex = 1;
			this.calDatumOd.TodayButtonText = "Dnes";
			// 
			// btnAktualizuj
			// 
			this.btnAktualizuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAktualizuj.Location = new System.Drawing.Point(751, 98);
			this.btnAktualizuj.Name = "btnAktualizuj";
			this.btnAktualizuj.Size = new System.Drawing.Size(83, 27);
			this.btnAktualizuj.TabIndex = 0;
			this.btnAktualizuj.Text = "Vyhľadať";
			this.btnAktualizuj.UseVisualStyleBackColor = true;
			this.btnAktualizuj.Click += new System.EventHandler(this.btnAktualizuj_Click);
			// 
			// frmPrehladPodani
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(842, 573);
			this.Controls.Add(this.pnlMain);
			this.Name = "frmPrehladPodani";
			this.Text = "Prehľad odoslaných podaní";
			this.Load += new System.EventHandler(this.frmPrehladPodani_Load);
			((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgHistoria)).EndInit();
			this.panel6.ResumeLayout(false);
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}

#pragma warning restore 1591
