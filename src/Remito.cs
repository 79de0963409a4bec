/*
 * Holds the fields of one shipping note as process-wide static strings that any code can set and
 * read. The fields cover the shipment, the importer, the driver and the references. Only one set
 * of values exists at a time, and each value stays until it is overwritten, since nothing here
 * resets them. Every field starts as null, not empty, so code that reads a field before it is set
 * gets null.
 */
namespace RemitoProcesoXML
{
    /// <summary>
    /// Being static, these values are shared by every form and caller, so a new note must overwrite
    /// every field it uses or it will show values left from the last one.
    /// </summary>
    public static class Remito
    {
        private static string despacho;
        private static string cliente;
        private static string documentoDeTransporte;
        private static string cuitImportadorExportador;
        private static string compradorVendedor;
        /// <summary>
        /// Weights and counts are kept as text, and no parsing or range check happens here.
        /// </summary>
        private static string pesoBrutoBultos;
        private static string cuitTransportista;
        private static string medioDeTransporte;
        private static string matriculaMedioDeTransporte;
        private static string inscriptoEnIva;
        private static string cantidadDeBultos;
        private static string numeroDeGuia;
        private static string mercaderia;

        /// <summary>
        /// These five correspond one to one to DomicilioImportador's Nombre, Domicilio, Cuit,
        /// CodigoPostal and Localidad.
        /// </summary>
        private static string nombreImportador;
        private static string domicilioImportador;
        private static string cuitImportador;
        private static string cpImportador;
        private static string localidadImportador;

        /// <summary>
        /// The driver's name, CUIT and truck plate, held apart from the transport carrier's CUIT
        /// field.
        /// </summary>
        private static string nombreChofer;
        private static string cuitChofer;
        private static string chapaCamionChofer;
        private static string referencia;
        private static string vuestraReferencia;
        /// <summary>
        /// Every property is a plain pass-through with no validation, so null or any text is
        /// accepted.
        /// </summary>
        public static string Despacho
        {
            get { return despacho; }
            set { despacho = value; }
        }
        public static string Cliente
        {
            get { return cliente; }
            set { cliente = value; }
        }
        public static string DocumentoDeTransporte
        {
            get { return documentoDeTransporte; }
            set { documentoDeTransporte = value; }
        }
        /// <summary>
        /// This is a separate field from CUITImportador, and setting one does not change the other.
        /// </summary>
        public static string CUITImportadorExportador
        {
            get { return cuitImportadorExportador; }
            set { cuitImportadorExportador = value; }
        }
        public static string CompradorVendedor
        {
            get { return compradorVendedor; }
            set { compradorVendedor = value; }
        }
        public static string PesoBrutoBultos
        {
            get { return pesoBrutoBultos; }
            set { pesoBrutoBultos = value; }
        }
        public static string CUITTransportista
        {
            get { return cuitTransportista; }
            set { cuitTransportista = value; }
        }
        public static string MedioDeTransporte
        {
            get { return medioDeTransporte; }
            set { medioDeTransporte = value; }
        }
        public static string MatriculaMedioDeTransporte
        {
            get { return matriculaMedioDeTransporte; }
            set { matriculaMedioDeTransporte = value; }
        }
        public static string InscriptoEnIVA
        {
            get { return inscriptoEnIva; }
            set { inscriptoEnIva = value; }
        }
        public static string CantidadDeBultos
        {
            get { return cantidadDeBultos; }
            set { cantidadDeBultos = value; }
        }
        public static string NumeroDeGuia
        {
            get { return numeroDeGuia; }
            set { numeroDeGuia = value; }
        }
        public static string Mercaderia
        {
            get { return mercaderia; }
            set { mercaderia = value; }
        }

        public static string NombreImportador
        {
            get { return nombreImportador; }
            set { nombreImportador = value; }
        }
        public static string DomicilioImportador
        {
            get { return domicilioImportador; }
            set { domicilioImportador = value; }
        }
        public static string CUITImportador
        {
            get { return cuitImportador; }
            set { cuitImportador = value; }
        }
        public static string CPImportador
        {
            get { return cpImportador; }
            set { cpImportador = value; }
        }
        public static string LocalidadImportador
        {
            get { return localidadImportador; }
            set { localidadImportador = value; }
        }

        public static string NombreChofer
        {
            get { return nombreChofer; }
            set { nombreChofer = value; }
        }
        public static string CUITChofer
        {
            get { return cuitChofer; }
            set { cuitChofer = value; }
        }
        public static string ChapaCamionChofer
        {
            get { return chapaCamionChofer; }
            set { chapaCamionChofer = value; }
        }

        /// <summary>
        /// Referencia and VuestraReferencia are independent values that nothing here derives from
        /// other fields.
        /// </summary>
        public static string Referencia
        {
            get { return referencia; }
            set { referencia = value; }
        }
        public static string VuestraReferencia
        {
            get { return vuestraReferencia; }
            set { vuestraReferencia = value; }
        }
    }
}
