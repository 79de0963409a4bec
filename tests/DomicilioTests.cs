/*
 * Tests importers' address records. The AltaDomicilio window, the add, change and delete calls of
 * the ABMDomicilio singleton, and DomicilioImportadorSA.selectById are checked, with selectById
 * also reading back the others' results. Rows are found by CUIT through BaseDePrueba.IdPorCuit,
 * which takes the highest ID, so each test uses a CUIT of its own. Each failure case reruns the
 * call in a separate domain whose connection string points at an unused port, and expects the
 * SqlException to come back.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RemitoProcesoXML.Domicilio;
using Xunit;

namespace RemitoProcesoXML.Tests
{
    public class DomicilioTests
    {
        /// <summary>
        /// The order is name, address, CUIT, postal code, locality; altaDomicilio takes CUIT,
        /// address, postal code, locality, name instead.
        /// </summary>
        static string[] Campos(DomicilioImportador leido)
        {
            return new[] { leido.Nombre, leido.Domicilio, leido.Cuit, leido.CodigoPostal, leido.Localidad };
        }

        [Fact]
        public void ElProgramaAbreLaVentanaAltaDeDomicilio()
        {
            // Application.Run blocks until the window closes, so the entry point runs on a thread
            // of its own.
            var hilo = new Thread(() => typeof(AltaDomicilio).Assembly.EntryPoint.Invoke(null, null));
            // Windows Forms needs a single-threaded apartment, and the state must be set before
            // Start.
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            Form ventana = null;
            // Polls up to 200 times at 100 ms, about 20 seconds, for a form with the window's
            // title.
            for (int i = 0; i < 200 && ventana == null; i++)
            {
                Thread.Sleep(100);
                ventana = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Alta de Domicilio");
            }
            Assert.NotNull(ventana);
            // The form belongs to the other thread, so Close is marshalled there; closing the main
            // form ends Application.Run.
            ventana.Invoke(new Action(ventana.Close));
            // Main must return within 20 seconds once its window is closed.
            Assert.True(hilo.Join(20000));
        }

        [Fact]
        public void AceptarGuardaCadaValorEnSuCampoYCierra()
        {
            var ventana = new AltaDomicilio();
            ventana.Show();
            ventana.Controls["txt_nombre"].Text = "IMPORTADORA SUR";
            ventana.Controls["txt_importadorDomici"].Text = "AV. CORRIENTES 1234";
            ventana.Controls["txt_cuitImportadorDomici"].Text = "30-00000001-1";
            ventana.Controls["txt_codigoPostal"].Text = "C1043";
            ventana.Controls["txt_localidad"].Text = "CABA";
            ((Button)ventana.Controls["btn_aceptar"]).PerformClick();

            // Accepting both saves and closes the window.
            Assert.True(ventana.IsDisposed);
            // The row is found by the CUIT just typed, so each text box must land in its own
            // column.
            Assert.Equal(new[] { "IMPORTADORA SUR", "AV. CORRIENTES 1234", "30-00000001-1", "C1043", "CABA" },
                Campos(DomicilioImportadorSA.selectById(BaseDePrueba.IdPorCuit("30-00000001-1"))));
            // The same save made directly, with no reachable database, must raise rather than fail
            // silently.
            Assert.Throws<SqlException>(() => BaseDePrueba.SinBaseDeDatos(() => ABMDomicilio.getInstancia.altaDomicilio("30-00000001-1", "AV. CORRIENTES 1234", "C1043", "CABA", "IMPORTADORA SUR")));
        }

        [Fact]
        public void EnterSinCuitNoGuardaYEscapeCierra()
        {
            var ventana = new AltaDomicilio();
            ventana.Show();
            ventana.Controls["txt_importadorDomici"].Text = "SIN CUIT 123";
            // OnKeyDown is protected, so reflection calls it to simulate a key press on the form
            // without a real keyboard event.
            MethodInfo alPulsar = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

            alPulsar.Invoke(ventana, new object[] { new KeyEventArgs(Keys.Enter) });
            // With no CUIT, Enter leaves the window open and writes no row with this address.
            Assert.False(ventana.IsDisposed);
            Assert.Equal(0, Convert.ToInt32(BaseDePrueba.Ejecutar("SELECT COUNT(*) FROM Importadores_Domicilio_PROCESOXML WHERE domicilio = @p0", "SIN CUIT 123")));

            alPulsar.Invoke(ventana, new object[] { new KeyEventArgs(Keys.Escape) });
            Assert.True(ventana.IsDisposed);
        }

        [Fact]
        public void ModificarDomicilioCambiaLaFila()
        {
            ABMDomicilio.getInstancia.altaDomicilio("30-00000002-2", "CALLE 1", "1000", "ROSARIO", "VIEJO");
            // MAX(ID) picks the row just added, even if earlier runs left rows with the same CUIT.
            int id = BaseDePrueba.IdPorCuit("30-00000002-2");

            // The CUIT changes as well, so the check reads the row by the saved ID, not by CUIT.
            ABMDomicilio.getInstancia.modificarDomicilio(id, "CALLE 2", "30-00000003-3", "2000", "CORDOBA", "NUEVO");

            Assert.Equal(new[] { "NUEVO", "CALLE 2", "30-00000003-3", "2000", "CORDOBA" }, Campos(DomicilioImportadorSA.selectById(id)));
            Assert.Throws<SqlException>(() => BaseDePrueba.SinBaseDeDatos(() => ABMDomicilio.getInstancia.modificarDomicilio(1, "CALLE 2", "30-00000003-3", "2000", "CORDOBA", "NUEVO")));
        }

        [Fact]
        public void BajaDomicilioBorraLaFila()
        {
            ABMDomicilio.getInstancia.altaDomicilio("30-00000004-4", "CALLE 4", "4000", "SALTA", "BORRAR");
            int id = BaseDePrueba.IdPorCuit("30-00000004-4");

            ABMDomicilio.getInstancia.bajaDomicilio(id);

            // selectById gives null for a missing row, which shows the delete took effect.
            Assert.Null(DomicilioImportadorSA.selectById(id));
            Assert.Throws<SqlException>(() => BaseDePrueba.SinBaseDeDatos(() => ABMDomicilio.getInstancia.bajaDomicilio(1)));
        }

        [Fact]
        public void SelectByIdLeeNuloComoVacioYDevuelveNuloSiNoExiste()
        {
            // Raw SQL puts real NULLs in nombre, CP and Localidad.
            BaseDePrueba.Ejecutar("INSERT INTO Importadores_Domicilio_PROCESOXML (nombre, domicilio, CUIT, CP, Localidad) VALUES (NULL, 'CALLE 5', @p0, NULL, NULL)", "30-00000005-5");
            int id = BaseDePrueba.IdPorCuit("30-00000005-5");

            Assert.Equal(new[] { "", "CALLE 5", "30-00000005-5", "", "" }, Campos(DomicilioImportadorSA.selectById(id)));
            // An ID 100000 beyond this one is taken as absent; reading it gives null, not an
            // exception.
            Assert.Null(DomicilioImportadorSA.selectById(id + 100000));
        }
    }
}
