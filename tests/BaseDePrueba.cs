using System;
using System.Data.SqlClient;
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

        public static int IdPorCuit(string cuit)
        {
            return Convert.ToInt32(Ejecutar("SELECT MAX(ID) FROM Importadores_Domicilio_PROCESOXML WHERE CUIT = @p0", cuit));
        }
    }
}
