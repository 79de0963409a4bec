using System;
using System.Windows.Forms;
using RemitoProcesoXML.NumeracionRemito;
using RemitoProcesoXML.Conexiones;
using System.Data;
using System.Data.SqlClient;

namespace RemitoProcesoXML.Busqueda
{
    public class GrillaCarpetaSA
    {
        /// <summary>
        /// Loads every row of REMITO_PROCESOXML with no filter or paging, so time and memory grow
        /// with the table; passes any error on to the caller.
        /// </summary>
        public static GrillaCarpeta SelectAll()
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Config.ConnectionStringProcesoXML))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();

                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "SELECT * FROM REMITO_PROCESOXML";

                    cmd.CommandTimeout = 90;

                    GrillaCarpeta gc = new GrillaCarpeta();
                    // Fill works on the connection opened above and leaves it open, so the using
                    // block closes it.
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                    DataTable dtt = new DataTable();
                    dataAdapter.Fill(dtt);
                    gc.Datos = dtt;

                    return gc;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
