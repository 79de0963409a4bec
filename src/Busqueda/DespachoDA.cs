/*
 * Reads one REMITO_PROCESOXML row by its DESPACHO value and turns it into a Despacho. The query is
 * parameterized, runs on a fresh connection from Config.ConnectionStringProcesoXML, and copies
 * each non-NULL column into the matching property as text. Only the first matching row is used;
 * callers get null for no match and see every database error.
 */
using System;
using System.Data.SqlClient;
using RemitoProcesoXML.Conexiones;
using System.Windows.Forms;

namespace RemitoProcesoXML.Busqueda
{
    public static class DespachoDA
    {
        /// <summary>
        /// Looks up one dispatch by its number; returns null when no row matches and passes any
        /// error on to the caller.
        /// </summary>
        public static Despacho selectByDespacho(string NroDespacho)
        {
            // Declared outside the using blocks so the finally clause can close it; it stays null
            // if the failure happens before ExecuteReader.
            SqlDataReader dr = null;

            try
            {
                // The using blocks dispose command and connection on every exit, including both
                // returns, before the finally clause runs.
                using (SqlConnection cn = new SqlConnection(Config.ConnectionStringProcesoXML))
                using (SqlCommand cmd = new SqlCommand())
                {
                    cn.Open();

                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "Select * From REMITO_PROCESOXML WHERE DESPACHO = @DESPACHO";

                    // Ninety seconds, overriding the SqlCommand default of thirty.
                    cmd.CommandTimeout = 90;
                    // The argument is sent as a parameter value, so the number is passed as data
                    // rather than spliced into the SQL text.
                    cmd.Parameters.AddWithValue("@DESPACHO", NroDespacho);

                    dr = cmd.ExecuteReader();

                    // Read is called once: if several rows share this DESPACHO, the first one the
                    // server returns wins and the rest are ignored.
                    if (dr.Read())
                    {
                        Despacho de = new Despacho();
                        // Each column is checked for DBNull before copying; skipped properties
                        // keep their empty-string default.
                        if (!Convert.IsDBNull(dr["DESPACHO"]))
                        {
                            de.Despacho1 = dr["DESPACHO"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cliente"]))
                        {
                            de.Cliente = dr["Cliente"].ToString();
                        }
                        // Column names contain spaces and a slash, so they must match the table
                        // exactly; a renamed column throws IndexOutOfRangeException to the caller.
                        if (!Convert.IsDBNull(dr["Documento de Transporte"]))
                        {
                            de.DocTransporte = dr["Documento de Transporte"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["CUIT Importador/Exportador"]))
                        {
                            de.CuitImpoExpo = dr["CUIT Importador/Exportador"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Comprador Vendedor"]))
                        {
                            de.CompradorVendedor = dr["Comprador Vendedor"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Peso Bruto Bultos"]))
                        {
                            de.PesoBrutoBultos = dr["Peso Bruto Bultos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["CUIT Transportista"]))
                        {
                            de.CuitTrans = dr["CUIT Transportista"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Medio de Transporte"]))
                        {
                            de.MdeTransporte = dr["Medio de Transporte"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Cantidad de Bultos"]))
                        {
                            de.CdeBultos = dr["Cantidad de Bultos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Nro de Guia"]))
                        {
                            de.NroDeGuia = dr["Nro de Guia"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Matricula Medio Transporte"]))
                        {
                            de.MatriculaMedioDeTransp = dr["Matricula Medio Transporte"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Inscripto en IVA"]))
                        {
                            de.InscrpEnIVA = dr["Inscripto en IVA"].ToString();
                        }
                        return de;
                    }
                    else
                    {
                        // No row matched; callers must test for null before using the result.
                        return null;
                    }

                }
            }
            catch (Exception)
            {
                // Connection, timeout and column-name errors all go on to the caller.
                throw;
            }
            finally
            {
                // Closes the reader last, after the using blocks have already closed the
                // connection.
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }
    }
}
