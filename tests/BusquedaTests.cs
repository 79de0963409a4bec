/*
 * Tests the two read paths over REMITO_PROCESOXML. DespachoDA.selectByDespacho maps one row to a
 * Despacho object, and GrillaCarpetaSA.SelectAll returns the whole table as a DataTable. Each test
 * inserts its own rows through BaseDePrueba and reads them back through the program's code. The
 * table is shared and never cleared, so assertions pick rows by a unique DESPACHO or compare
 * against a live count.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using RemitoProcesoXML.Busqueda;
using Xunit;

namespace RemitoProcesoXML.Tests
{
    public class BusquedaTests
    {
        static void InsertarDespacho(params object[] valores)
        {
            // The arguments bind by position to @p0 through @p11, so every call must pass all
            // twelve values, in this column order.
            BaseDePrueba.Ejecutar("INSERT INTO REMITO_PROCESOXML (DESPACHO, Cliente, [Documento de Transporte], [CUIT Importador/Exportador], [Comprador Vendedor], [Peso Bruto Bultos], [CUIT Transportista], [Medio de Transporte], [Cantidad de Bultos], [Nro de Guia], [Matricula Medio Transporte], [Inscripto en IVA]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", valores);
        }

        [Fact]
        public void SelectByDespachoLeeCadaColumnaEnSuCampo()
        {
            InsertarDespacho("26001IC04000001A", "CLIENTE", "DOC", "30-1", "COMPRADOR", "125.5", "30-2", "CAMION", "12", "GUIA", "AB123CD", "SI");
            // A row with all twelve columns NULL checks that a NULL Cliente reads back as an empty
            // string, not null.
            InsertarDespacho("26001IC04000002B", null, null, null, null, null, null, null, null, null, null, null);

            Despacho de = DespachoDA.selectByDespacho("26001IC04000001A");
            Assert.Equal(new[] { "26001IC04000001A", "CLIENTE", "DOC", "30-1", "COMPRADOR", "125.5", "30-2", "CAMION", "12", "GUIA", "AB123CD", "SI" },
                new[] { de.Despacho1, de.Cliente, de.DocTransporte, de.CuitImpoExpo, de.CompradorVendedor, de.PesoBrutoBultos, de.CuitTrans, de.MdeTransporte, de.CdeBultos, de.NroDeGuia, de.MatriculaMedioDeTransp, de.InscrpEnIVA });
            Assert.Equal("", DespachoDA.selectByDespacho("26001IC04000002B").Cliente);
            // An unknown DESPACHO gives null rather than an exception.
            Assert.Null(DespachoDA.selectByDespacho("NO EXISTE"));
            // With the connection string aimed at a port where nothing listens, the SqlException
            // must reach the caller instead of being swallowed.
            Assert.Throws<SqlException>(() => BaseDePrueba.SinBaseDeDatos(() => DespachoDA.selectByDespacho("26001IC04000001A")));
        }

        [Fact]
        public void SelectAllTraeCadaFilaYColumna()
        {
            InsertarDespacho("26001IC04000003C", "GRILLA", "DOC", "30-1", "COMPRADOR", "1", "30-2", "AVION", "1", "GUIA", "LV-ABC", "NO");

            DataTable datos = GrillaCarpetaSA.SelectAll().Datos;

            Assert.Equal(12, datos.Columns.Count);
            // Other tests also insert into this table, so the expected row count is taken fresh
            // rather than fixed.
            Assert.Equal(System.Convert.ToInt32(BaseDePrueba.Ejecutar("SELECT COUNT(*) FROM REMITO_PROCESOXML")), datos.Rows.Count);
            // Single also fails if this DESPACHO appears more than once.
            DataRow fila = datos.Rows.Cast<DataRow>().Single(f => (string)f["DESPACHO"] == "26001IC04000003C");
            Assert.Equal("AVION", fila["Medio de Transporte"]);
        }
    }
}
