/*
 * Tests the remito numbering kept in NUMERACION_REMITOS through Sql.GetNumeroActual and
 * Sql.SetNumeracionActual, and how each behaves when the database cannot be reached.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using RemitoProcesoXML.NumeracionRemito;
using Xunit;

namespace RemitoProcesoXML.Tests
{
    public class NumeracionTests
    {
        [Fact]
        public void NumeroActualEsElMayorGuardado()
        {
            BaseDePrueba.Ejecutar("DELETE FROM NUMERACION_REMITOS");
            // With no rows, the current number reads as an empty string.
            Assert.Equal("", Sql.GetNumeroActual());

            // Two inserts, so the check proves the larger value wins, not just the only one.
            Sql.SetNumeracionActual(7);
            Sql.SetNumeracionActual(12);

            Assert.Equal("12", Sql.GetNumeroActual());

            // A failed insert shows its message box (closed here) and then reaches the caller.
            Assert.Throws<SqlException>(() => BaseDePrueba.SinBaseDeDatos(() =>
            {
                // The timer ticks only while a message loop runs, which the modal message box
                // supplies.
                var cerrar = new Timer { Interval = 500, Enabled = true };
                cerrar.Tick += (s, e) => Application.OpenForms[0].Close();
                Sql.SetNumeracionActual(13);
            }));
        }

        [Fact]
        public void SinBaseDeDatosElNumeroActualEsNulo()
        {
            // A failed read is not thrown; null comes back, and is turned into "nulo" so it can be
            // passed out through the domain's data.
            Assert.Equal("nulo", BaseDePrueba.SinBaseDeDatos(() => AppDomain.CurrentDomain.SetData("resultado", Sql.GetNumeroActual() ?? "nulo")));
        }
    }
}
