using System;
using System.Data.SqlClient;
using System.IO;
using RemitoProcesoXML.Conexiones;
using Xunit;

// The window tests share Windows Forms, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RemitoProcesoXML.Tests
{
    /// <summary>
    /// Runs a test's own SQL on the database the program uses; pairs of values are @p0, @p1, ...
    /// </summary>
    static class BaseDePrueba
    {
        public static object Ejecutar(string sql, params object[] valores)
        {
            using (SqlConnection cn = new SqlConnection(Config.ConnectionStringProcesoXML))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                for (int i = 0; i < valores.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs a call in a domain of its own, whose App.config points at a port where nothing
        /// listens; an exception from the call comes back here. Gives what the call set as "resultado".
        /// </summary>
        public static object SinBaseDeDatos(CrossAppDomainDelegate llamada)
        {
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings><add key=\"connectionStringProcesoXML\" value=\"Data Source=127.0.0.1,1;Connect Timeout=5;Encrypt=False\" /></appSettings></configuration>");
            AppDomain dominio = AppDomain.CreateDomain("SinBase", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                dominio.DoCallBack(llamada);
                return dominio.GetData("resultado");
            }
            finally
            {
                AppDomain.Unload(dominio);
                File.Delete(config);
            }
        }

        public static int IdPorCuit(string cuit)
        {
            return Convert.ToInt32(Ejecutar("SELECT MAX(ID) FROM Importadores_Domicilio_PROCESOXML WHERE CUIT = @p0", cuit));
        }
    }
}
