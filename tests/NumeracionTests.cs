using System;
using System.IO;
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
            Assert.Equal("", Sql.GetNumeroActual());

            Sql.SetNumeracionActual(7);
            Sql.SetNumeracionActual(12);

            Assert.Equal("12", Sql.GetNumeroActual());
        }

        [Fact]
        public void SinBaseDeDatosElNumeroActualEsNulo()
        {
            // A domain of its own, whose App.config points at a port where nothing listens.
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings><add key=\"connectionStringProcesoXML\" value=\"Data Source=127.0.0.1,1;Connect Timeout=5;Encrypt=False\" /></appSettings></configuration>");
            AppDomain dominio = AppDomain.CreateDomain("SinBase", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });

            dominio.DoCallBack(() => AppDomain.CurrentDomain.SetData("numero", Sql.GetNumeroActual() ?? "nulo"));

            Assert.Equal("nulo", dominio.GetData("numero"));
            AppDomain.Unload(dominio);
            File.Delete(config);
        }
    }
}
