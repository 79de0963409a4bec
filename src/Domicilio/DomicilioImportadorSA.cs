/*
 * Reads one row of Importadores_Domicilio_PROCESOXML by ID and copies its five address columns
 * into a new DomicilioImportador. The query is parameterized text rather than a stored procedure.
 * The class is static and keeps no state, and each call opens and releases its own connection. The
 * finally block closes the reader and then disposes the command and connection, on return and on
 * exception alike.
 */
using System;
using System.Data.SqlClient;
using RemitoProcesoXML.Conexiones;
using System.Data;

namespace RemitoProcesoXML.Domicilio
{
   public class DomicilioImportadorSA
    {
       /// <summary>
       /// Returns the importer address with the given ID. It returns null when no row matches and
       /// passes any exception on to the caller.
       /// </summary>
       public static DomicilioImportador selectById(int id)
        {
            // These are declared outside the try so that finally can release whatever was created
            // before a failure. The null checks cover a failure before an object exists.
            SqlConnection conexion_importador = null;
            SqlCommand sqlCom_importador = null;
            SqlDataReader sqlReader_importador = null;

            try
            {
                conexion_importador = new SqlConnection(Config.ConnectionStringProcesoXML);
                sqlCom_importador = new SqlCommand();
                conexion_importador.Open();
                sqlCom_importador.Connection = conexion_importador;
                sqlCom_importador.CommandType = CommandType.Text;
                // Columns are later read by name, so the result must contain domicilio, CUIT, CP,
                // Localidad and nombre, or the reader indexer throws IndexOutOfRangeException.
                sqlCom_importador.CommandText = "Select * From Importadores_Domicilio_PROCESOXML WHERE ID = @id"; 
                sqlCom_importador.CommandTimeout = 90; 
                sqlCom_importador.Parameters.AddWithValue("@id", id);
                sqlReader_importador = sqlCom_importador.ExecuteReader();

                // Only the first row is read. If several rows share the ID, the rest are ignored.
                if (sqlReader_importador.Read())
                {
                    DomicilioImportador domicilio_importador = new DomicilioImportador();

                    // A NULL column is skipped, so that property keeps its empty-string default
                    // instead of becoming null.
                    if (!Convert.IsDBNull(sqlReader_importador["domicilio"]))
                    {
                        // ToString turns a non-text column type into its text form, so the record
                        // always holds strings.
                        domicilio_importador.Domicilio = sqlReader_importador["domicilio"].ToString();
                    }
                    if (!Convert.IsDBNull(sqlReader_importador["CUIT"]))
                    {
                        domicilio_importador.Cuit = sqlReader_importador["CUIT"].ToString();
                    }
                    if (!Convert.IsDBNull(sqlReader_importador["CP"]))
                    {
                        domicilio_importador.CodigoPostal = sqlReader_importador["CP"].ToString();
                    }
                    if (!Convert.IsDBNull(sqlReader_importador["Localidad"]))
                    {
                        domicilio_importador.Localidad = sqlReader_importador["Localidad"].ToString();
                    }
                    if (!Convert.IsDBNull(sqlReader_importador["nombre"]))
                    {
                        domicilio_importador.Nombre = sqlReader_importador["nombre"].ToString();
                    }

                    return domicilio_importador;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The reader is closed before the connection it uses is disposed.
                if (sqlReader_importador != null)
                {
                    sqlReader_importador.Close();
                }
                if (sqlCom_importador != null)
                {
                    sqlCom_importador.Dispose();
                }
                if (conexion_importador != null)
                {
                    conexion_importador.Dispose();
                }
            }
        }
        
    }
}
