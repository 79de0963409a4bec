/*
 * Declares an empty public class with no fields, properties or methods.
 */
using System.Windows.Forms;
using RemitoProcesoXML.NumeracionRemito;

namespace RemitoProcesoXML.Busqueda
{
    public class CarpetaDatos
    {
        
    }
}
