using System.Drawing;

namespace GeneratorKontBankowych
{
	partial class frmParametry
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParametry));
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbNrIdKontrahenta = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtIdRachunku = new System.Windows.Forms.TextBox();
			this.cmbBank = new System.Windows.Forms.ComboBox();
			this.cmdAuto = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkCechy = new System.Windows.Forms.CheckBox();
			this.listCechy = new System.Windows.Forms.CheckedListBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(355, 335);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "&Anuluj";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.CmdCancelClick);
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(274, 335);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(119, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Nr rozliczeniowy banku:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new System.Drawing.Point(6, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(154, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Identyfikator numeru rachunku:";
			// 
			// cmbNrIdKontrahenta
			// 
			this.cmbNrIdKontrahenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNrIdKontrahenta.FormattingEnabled = true;
			this.cmbNrIdKontrahenta.Items.AddRange(new object[] {
									"Symbol kontrahenta / Identyfikator kontrahenta",
									"Numer NIP kontrahenta"});
			this.cmbNrIdKontrahenta.Location = new System.Drawing.Point(185, 60);
			this.cmbNrIdKontrahenta.Name = "cmbNrIdKontrahenta";
			this.cmbNrIdKontrahenta.Size = new System.Drawing.Size(245, 21);
			this.cmbNrIdKontrahenta.TabIndex = 2;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 63);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(173, 13);
			this.label10.TabIndex = 8;
			this.label10.Text = "Numer identyfikacyjny kontrahenta:";
			// 
			// txtIdRachunku
			// 
			this.txtIdRachunku.Location = new System.Drawing.Point(185, 34);
			this.txtIdRachunku.MaxLength = 16;
			this.txtIdRachunku.Name = "txtIdRachunku";
			this.txtIdRachunku.Size = new System.Drawing.Size(139, 20);
			this.txtIdRachunku.TabIndex = 1;
			this.txtIdRachunku.Enter += new System.EventHandler(this.TxtEnter);
			this.txtIdRachunku.Leave += new System.EventHandler(this.TxtLeave);
			this.txtIdRachunku.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyPress);
			// 
			// cmbBank
			// 
			this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBank.FormattingEnabled = true;
			this.cmbBank.Items.AddRange(new object[] {
									"Cena netto",
									"Cena netto po rabacie",
									"Cena brutto",
									"Cena brutto po rabacie",
									"Cena magazynowa"});
			this.cmbBank.Location = new System.Drawing.Point(129, 6);
			this.cmbBank.Name = "cmbBank";
			this.cmbBank.Size = new System.Drawing.Size(301, 21);
			this.cmbBank.TabIndex = 0;
			// 
			// cmdAuto
			// 
			this.cmdAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdAuto.ForeColor = System.Drawing.Color.Blue;
			this.cmdAuto.Location = new System.Drawing.Point(6, 28);
			this.cmdAuto.Name = "cmdAuto";
			this.cmdAuto.Size = new System.Drawing.Size(406, 23);
			this.cmdAuto.TabIndex = 0;
			this.cmdAuto.Text = "Dodanie automatycznego generowania rachunków";
			this.cmdAuto.UseVisualStyleBackColor = true;
			this.cmdAuto.Click += new System.EventHandler(this.CmdAutoClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkCechy);
			this.groupBox1.Controls.Add(this.listCechy);
			this.groupBox1.Controls.Add(this.cmdAuto);
			this.groupBox1.Location = new System.Drawing.Point(12, 99);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(418, 230);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Generowanie automatyczne";
			// 
			// checkCechy
			// 
			this.checkCechy.AutoSize = true;
			this.checkCechy.Location = new System.Drawing.Point(6, 63);
			this.checkCechy.Name = "checkCechy";
			this.checkCechy.Size = new System.Drawing.Size(232, 17);
			this.checkCechy.TabIndex = 1;
			this.checkCechy.Text = "Tylko kontrahenci o przypisanych cechach:";
			this.checkCechy.UseVisualStyleBackColor = true;
			this.checkCechy.CheckedChanged += new System.EventHandler(this.CheckCechyCheckedChanged);
			// 
			// listCechy
			// 
			this.listCechy.CheckOnClick = true;
			this.listCechy.ColumnWidth = 202;
			this.listCechy.Enabled = false;
			this.listCechy.FormattingEnabled = true;
			this.listCechy.Location = new System.Drawing.Point(6, 86);
			this.listCechy.MultiColumn = true;
			this.listCechy.Name = "listCechy";
			this.listCechy.Size = new System.Drawing.Size(405, 139);
			this.listCechy.TabIndex = 2;
			// 
			// frmParametry
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(438, 367);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbBank);
			this.Controls.Add(this.txtIdRachunku);
			this.Controls.Add(this.cmbNrIdKontrahenta);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmParametry";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Parametry";
			this.Load += new System.EventHandler(this.FrmParametryLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		private System.Windows.Forms.CheckedListBox listCechy;
		private System.Windows.Forms.CheckBox checkCechy;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button cmdAuto;
		private System.Windows.Forms.ComboBox cmbNrIdKontrahenta;
		private System.Windows.Forms.TextBox txtIdRachunku;
		private System.Windows.Forms.ComboBox cmbBank;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
	}
}
