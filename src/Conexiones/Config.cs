/*
 * Reads the connectionStringProcesoXML app setting once and caches it in a static field; later
 * reads of ConnectionStringProcesoXML return the cached string without touching the configuration
 * file again.
 */
using System;
using System.Configuration;

namespace RemitoProcesoXML.Conexiones
{
    public static class Config
    {
        // Property para levantar la conectionString
        static AppSettingsReader _confReader = null;
        static string _connectionStringProcesoXML = null;

        /// <summary>
        /// Creates the shared AppSettingsReader on first use; the getter calls it before GetValue
        /// so the reader is never null there.
        /// </summary>
        private static void confReader()
        {
            if (Config._confReader == null)
            {
                Config._confReader = new AppSettingsReader();
            }
        }

        
        public static string ConnectionStringProcesoXML
        {
            get
            {
                Config.confReader();
                if (Config._connectionStringProcesoXML == null)
                {
                    Config._connectionStringProcesoXML = (string)Config._confReader.GetValue("connectionStringProcesoXML", typeof(System.String));
                }
                
                return Config._connectionStringProcesoXML;
            }
        }
    }
}
