/*
 * Holds one dispatch record as twelve string properties, each a plain get/set over a private field
 * with no checks. DespachoDA.selectByDespacho creates it and copies one REMITO_PROCESOXML row into
 * it, one column per property, as text from ToString. Because each field starts as an empty
 * string, a property whose column held NULL reads back as "" rather than null.
 */
using System.Data.SqlClient;
using RemitoProcesoXML.Conexiones;

namespace RemitoProcesoXML.Busqueda
{
    public class Despacho
    {
        /// <summary>
        /// Every field starts as "", so callers can test for an absent value with an empty-string
        /// check; a setter can still store null.
        /// </summary>
        private string _despacho = "";
        private string _cliente = "";
        private string _docTransporte = "";
        private string _cuitImpoExpo = "";
        private string _compradorVendedor = "";
        /// <summary>
        /// Weight is kept as the column's text form, so any numeric use needs parsing by the
        /// caller.
        /// </summary>
        private string _pesoBrutoBultos = "";
        private string _cuitTrans = "";
        private string _MdeTransporte = "";
        private string _CdeBultos = "";
        private string _NroDeGuia = "";
        private string _matriculaMedioDeTransp = "";
        private string _inscrpEnIVA = "";

        #region Getter y Setter

        /// <summary>
        /// Filled from the DESPACHO column, the value selectByDespacho matches against its
        /// argument.
        /// </summary>
        public string Despacho1
        {
            get
            {
                return _despacho;
            }
            set
            {
                _despacho = value;
            }
        }

        public string Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
            }
        }

        public string DocTransporte
        {
            get
            {
                return _docTransporte;
            }
            set
            {
                _docTransporte = value;
            }
        }

        public string CuitImpoExpo
        {
            get
            {
                return _cuitImpoExpo;
            }
            set
            {
                _cuitImpoExpo = value;
            }
        }

        public string CompradorVendedor
        {
            get
            {
                return _compradorVendedor;
            }
            set
            {
                _compradorVendedor = value;
            }
        }

        public string PesoBrutoBultos
        {
            get
            {
                return _pesoBrutoBultos;
            }
            set
            {
                _pesoBrutoBultos = value;
            }
        }

        public string CuitTrans
        {
            get
            {
                return _cuitTrans;
            }
            set
            {
                _cuitTrans = value;
            }
        }

        /// <summary>
        /// Filled from the "Medio de Transporte" column.
        /// </summary>
        public string MdeTransporte
        {
            get
            {
                return _MdeTransporte;
            }
            set
            {
                _MdeTransporte = value;
            }
        }

        /// <summary>
        /// Filled from the "Cantidad de Bultos" column as text, not as a number.
        /// </summary>
        public string CdeBultos
        {
            get
            {
                return _CdeBultos;
            }
            set
            {
                _CdeBultos = value;
            }
        }

        public string NroDeGuia
        {
            get
            {
                return _NroDeGuia;
            }
            set
            {
                _NroDeGuia = value;
            }
        }

        public string MatriculaMedioDeTransp
        {
            get
            {
                return _matriculaMedioDeTransp;
            }
            set
            {
                _matriculaMedioDeTransp = value;
            }
        }

        /// <summary>
        /// Filled from the "Inscripto en IVA" column through ToString, so its form depends on that
        /// column's SQL type.
        /// </summary>
        public string InscrpEnIVA
        {
            get
            {
                return _inscrpEnIVA;
            }
            set
            {
                _inscrpEnIVA = value;
            }
        }
        #endregion

    }
}
