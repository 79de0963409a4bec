/*
 * Wraps the DataTable that GrillaCarpetaSA.SelectAll fills from REMITO_PROCESOXML; Datos stays
 * null until a caller assigns it.
 */
using System.Windows.Forms;
using RemitoProcesoXML.NumeracionRemito;
using System.Data;


namespace RemitoProcesoXML.Busqueda
{
    public class GrillaCarpeta
    {
        DataTable _datos;

        public DataTable Datos
        {
            get
            {
                return _datos;
            }
            set
            {
                _datos = value;
            }
        }
    }
}
