namespace RemitoProcesoXML.Domicilio
{
    partial class AltaDomicilio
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txt_cuitImportadorDomici = new System.Windows.Forms.TextBox();
            this.txt_importadorDomici = new System.Windows.Forms.TextBox();
            this.lbl_cuit = new System.Windows.Forms.Label();
            this.lbl_domicilio = new System.Windows.Forms.Label();
            this.btn_aceptar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_codigoPostal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_localidad = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_nombre = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txt_cuitImportadorDomici
            // 
            this.txt_cuitImportadorDomici.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_cuitImportadorDomici.Location = new System.Drawing.Point(171, 92);
            this.txt_cuitImportadorDomici.MaxLength = 13;
            this.txt_cuitImportadorDomici.Name = "txt_cuitImportadorDomici";
            this.txt_cuitImportadorDomici.Size = new System.Drawing.Size(264, 20);
            this.txt_cuitImportadorDomici.TabIndex = 2;
            // 
            // txt_importadorDomici
            // 
            this.txt_importadorDomici.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_importadorDomici.Location = new System.Drawing.Point(171, 58);
            this.txt_importadorDomici.MaxLength = 100;
            this.txt_importadorDomici.Name = "txt_importadorDomici";
            this.txt_importadorDomici.Size = new System.Drawing.Size(264, 20);
            this.txt_importadorDomici.TabIndex = 1;
            // 
            // lbl_cuit
            // 
            this.lbl_cuit.AutoSize = true;
            this.lbl_cuit.Location = new System.Drawing.Point(27, 95);
            this.lbl_cuit.Name = "lbl_cuit";
            this.lbl_cuit.Size = new System.Drawing.Size(47, 13);
            this.lbl_cuit.TabIndex = 2;
            this.lbl_cuit.Text = "C.U.I.T.:";
            // 
            // lbl_domicilio
            // 
            this.lbl_domicilio.AutoSize = true;
            this.lbl_domicilio.Location = new System.Drawing.Point(27, 61);
            this.lbl_domicilio.Name = "lbl_domicilio";
            this.lbl_domicilio.Size = new System.Drawing.Size(52, 13);
            this.lbl_domicilio.TabIndex = 3;
            this.lbl_domicilio.Text = "Domicilio:";
            // 
            // btn_aceptar
            // 
            this.btn_aceptar.BackColor = System.Drawing.Color.White;
            this.btn_aceptar.Location = new System.Drawing.Point(213, 206);
            this.btn_aceptar.Name = "btn_aceptar";
            this.btn_aceptar.Size = new System.Drawing.Size(133, 29);
            this.btn_aceptar.TabIndex = 4;
            this.btn_aceptar.TabStop = false;
            this.btn_aceptar.Text = "Aceptar";
            this.btn_aceptar.UseVisualStyleBackColor = false;
            this.btn_aceptar.Click += new System.EventHandler(this.btn_aceptar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Codigo Postal:";
            // 
            // txt_codigoPostal
            // 
            this.txt_codigoPostal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_codigoPostal.Location = new System.Drawing.Point(171, 128);
            this.txt_codigoPostal.MaxLength = 13;
            this.txt_codigoPostal.Name = "txt_codigoPostal";
            this.txt_codigoPostal.Size = new System.Drawing.Size(264, 20);
            this.txt_codigoPostal.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Localidad:";
            // 
            // txt_localidad
            // 
            this.txt_localidad.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_localidad.Location = new System.Drawing.Point(171, 161);
            this.txt_localidad.MaxLength = 13;
            this.txt_localidad.Name = "txt_localidad";
            this.txt_localidad.Size = new System.Drawing.Size(264, 20);
            this.txt_localidad.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Nombre:";
            // 
            // txt_nombre
            // 
            this.txt_nombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_nombre.Location = new System.Drawing.Point(171, 21);
            this.txt_nombre.MaxLength = 100;
            this.txt_nombre.Name = "txt_nombre";
            this.txt_nombre.Size = new System.Drawing.Size(264, 20);
            this.txt_nombre.TabIndex = 9;
            // 
            // AltaDomicilio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(548, 253);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_nombre);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_localidad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_codigoPostal);
            this.Controls.Add(this.btn_aceptar);
            this.Controls.Add(this.lbl_domicilio);
            this.Controls.Add(this.lbl_cuit);
            this.Controls.Add(this.txt_importadorDomici);
            this.Controls.Add(this.txt_cuitImportadorDomici);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "AltaDomicilio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alta de Domicilio";
            this.Load += new System.EventHandler(this.AltaDomicilio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AltaDomicilio_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_cuitImportadorDomici;
        private System.Windows.Forms.TextBox txt_importadorDomici;
        private System.Windows.Forms.Label lbl_cuit;
        private System.Windows.Forms.Label lbl_domicilio;
        private System.Windows.Forms.Button btn_aceptar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_codigoPostal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_localidad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_nombre;
    }
}
