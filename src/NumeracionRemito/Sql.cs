using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RemitoProcesoXML.NumeracionRemito
{
    public static class Sql
    {
        /// <summary>
        /// Metodo que devuelve el Numero de Remito Actual.....
        /// </summary>
        /// <returns>numero</returns>
        public static string GetNumeroActual()
        {
            // De donde Leo desde el app.config, si ocurre un error se devuelve nulo.
            try
            {
                // Reads the same appSettings key as Config but bypasses its cache; a missing key
                // throws NullReferenceException, which the catch turns into null.
                using (SqlConnection cnProcesoXML = new SqlConnection(ConfigurationManager.AppSettings["connectionStringProcesoXML"].ToString()))
                using (SqlCommand cmd = new SqlCommand())
                {

                    cnProcesoXML.Open();

                    cmd.Connection = cnProcesoXML;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "select max(nro_de_remito) from NUMERACION_REMITOS";

                    cmd.CommandTimeout = 90;
                    // MAX over an empty table returns DBNull, whose ToString is "", not null.
                    return cmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception)
            {
                
                return null;
            }
        }

        /// <summary>
        /// Adds a new row instead of updating one, so the table keeps every number ever stored and
        /// the current value is its maximum. Errors are shown to the user, then rethrown.
        /// </summary>
        public static void SetNumeracionActual(int numero)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConfigurationManager.AppSettings["connectionStringProcesoXML"].ToString()))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();

                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    // The name is given without "@"; SqlClient accepts it for @NUMERO in the
                    // command text.
                    cmd.Parameters.Add("NUMERO", numero);

                    cmd.CommandText = "INSERT INTO NUMERACION_REMITOS(NRO_DE_REMITO) VALUES(@NUMERO)";

                    cmd.CommandTimeout = 90;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Ha ocurrido un error al guardar el numero de remito" +  e.Message);
                throw;
            }
        }
    }
}
