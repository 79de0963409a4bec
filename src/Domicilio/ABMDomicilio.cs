/*
 * Adds, changes and removes importer address rows by calling three stored procedures: insert,
 * update by ID and delete by ID. Callers reach the one shared instance through getInstancia, which
 * creates it on first use. The class keeps no other state. Each call opens its own connection from
 * Config.ConnectionStringProcesoXML and builds a stored-procedure command with a 90-second
 * timeout. It binds its arguments by parameter name and executes without reading any result. The
 * using blocks dispose the command and connection on exit, including when an exception passes
 * through to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using RemitoProcesoXML.Conexiones;

namespace RemitoProcesoXML.Domicilio
{
    public class ABMDomicilio
    {
        /// <summary>
        /// The shared instance, which stays null until getInstancia is first read.
        /// </summary>
        private static ABMDomicilio Instancia;

        /// <summary>
        /// Private, so getInstancia is the only way to get an instance.
        /// </summary>
        private ABMDomicilio()
        {

        }

        /// <summary>
        /// Every read returns the same object, and the first read creates it.
        /// </summary>
        public static ABMDomicilio getInstancia
        {
            get
            {
                if (Instancia == null)
                {
                    Instancia = new ABMDomicilio();
                }
                return Instancia;
            }
        }

        /// <summary>
        /// The first argument is cuit, then domicilio, CP, Localidad and nombre, an order different
        /// from modificarDomicilio, so callers must match these positions.
        /// </summary>
        public void altaDomicilio(string cuit, string domicilio, string CP, string Localidad, string nombre)
        {
            try
            {
                using (SqlConnection conexionDomicilio = new SqlConnection(Config.ConnectionStringProcesoXML))
                {
                    using (SqlCommand sqlComDomicilio = new SqlCommand())
                    {
                        conexionDomicilio.Open();
                        sqlComDomicilio.CommandText = "AltaDeDomicilios_PROCESOXML";
                        sqlComDomicilio.Connection = conexionDomicilio;
                        sqlComDomicilio.CommandType = CommandType.StoredProcedure;
                        // Raised from the SqlCommand default of 30 seconds.
                        sqlComDomicilio.CommandTimeout = 90;

                        // For a stored procedure, SqlClient matches parameters by name, so the
                        // order of these Add calls does not matter. A null argument sends no
                        // value, so the procedure's default applies or the call fails.
                        sqlComDomicilio.Parameters.Add(new SqlParameter("nombre",nombre));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("domicilio", domicilio));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("cuit", cuit));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("CP", CP));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("Localidad", Localidad));

                        sqlComDomicilio.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception goes on to the caller, so a failed insert is not taken for a
                // successful one.
                throw;
            }
        }

        /// <summary>
        /// Here ID comes first, then domicilio and cuit, which is not the order that altaDomicilio
        /// uses.
        /// </summary>
        public void modificarDomicilio(int ID,string domicilio, string cuit, string CP, string localidad, string nombre)
        {
            try
            {
                using (SqlConnection conexionDomicilio = new SqlConnection(Config.ConnectionStringProcesoXML))
                {
                    using (SqlCommand sqlComDomicilio = new SqlCommand())
                    {
                        conexionDomicilio.Open();
                        sqlComDomicilio.CommandText = "ModifDomicilio_PROCESOXML";
                        sqlComDomicilio.Connection = conexionDomicilio;
                        sqlComDomicilio.CommandType = CommandType.StoredProcedure;
                        sqlComDomicilio.CommandTimeout = 90;

                        sqlComDomicilio.Parameters.Add(new SqlParameter("ID", ID));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("nombre", nombre));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("domicilio", domicilio));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("cuit", cuit));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("CP", CP));
                        sqlComDomicilio.Parameters.Add(new SqlParameter("Localidad", localidad));
                        // The affected-row count is discarded, so an ID that matches no row raises
                        // no error here.
                        sqlComDomicilio.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row with this ID. An ID that does not exist is not reported, because the row
        /// count is ignored.
        /// </summary>
        public void bajaDomicilio(int ID)
        {
            try
            {
                using (SqlConnection conexionDomicilio = new SqlConnection(Config.ConnectionStringProcesoXML))
                {
                    using (SqlCommand sqlComDomicilio = new SqlCommand())
                    {
                        conexionDomicilio.Open();
                        sqlComDomicilio.CommandText = "BajaDomicilio_PROCESOXML";
                        sqlComDomicilio.Connection = conexionDomicilio;
                        sqlComDomicilio.CommandType = CommandType.StoredProcedure;
                        sqlComDomicilio.CommandTimeout = 90;
                        sqlComDomicilio.Parameters.Add(new SqlParameter("ID", ID));

                        sqlComDomicilio.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
