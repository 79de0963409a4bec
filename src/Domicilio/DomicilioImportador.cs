/*
 * Holds one importer address record as five strings, each starting as empty rather than null.
 * DomicilioImportadorSA.selectById fills it and leaves a field empty when its column is NULL.
 */
namespace RemitoProcesoXML.Domicilio
{
    public class DomicilioImportador
    {
        string domicilio = "";
        string _cuit = "";
        string _codigoPostal = "";
        string _localidad = "";
        string _nombre = "";

        public string Domicilio
        {
            get { return domicilio; }
            set { domicilio = value; }
        }

        public string Cuit
        {
            get { return _cuit; }
            set { _cuit = value; }
        }

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }

        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
