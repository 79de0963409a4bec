/*
 * Provides a form that collects an importer's name, address, CUIT, postal code and locality and
 * inserts them through ABMDomicilio. Focus starts on the address box. Enter or the Aceptar button
 * submit the data, and Escape closes the form. The button closes the form after the attempt
 * whatever the outcome. Enter leaves the form open when a required field is empty or the insert
 * fails.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RemitoProcesoXML.Conexiones;
using System.Data.SqlClient;

namespace RemitoProcesoXML.Domicilio
{
    public partial class AltaDomicilio : Form
    {
        public AltaDomicilio()
        {
            InitializeComponent();
        }

        private void AltaDomicilio_Load(object sender, EventArgs e)
        {
            this.txt_importadorDomici.Select();
        }

        private void btn_aceptar_Click(object sender, EventArgs e)
        {
            altaDomicilio();
            this.Close();
        }
        #region Metodos

        private void AltaDomicilio_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // With KeyPreview set on the form, handling the key here stops Enter and
                    // Escape from also reaching the focused control.
                    e.Handled = true;
                    altaDomicilio();
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    this.Close();
                    break;
            }
        }

        private void altaDomicilio()
        {
            // Only address and CUIT are required, and an empty one silently skips the insert.
            // Name, postal code and locality may be empty.
            if (this.txt_importadorDomici.Text.Length == 0 || this.txt_cuitImportadorDomici.Text.Length == 0)
            { }
            else
            {
                try
                {
                    ABMDomicilio.getInstancia.altaDomicilio(this.txt_cuitImportadorDomici.Text, this.txt_importadorDomici.Text,this.txt_codigoPostal.Text,this.txt_localidad.Text,this.txt_nombre.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("No se puede grabar el domicilio. "+ex, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here keeps the typed values, so the user can retry.
                    return;
                }
                this.txt_cuitImportadorDomici.Clear();
                this.txt_importadorDomici.Clear();
                this.txt_codigoPostal.Clear();
                this.txt_codigoPostal.Clear();
                this.Close();
            }
        }
        #endregion
    }
}
