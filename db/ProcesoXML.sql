-- Esquema de la base ProcesoXML: las tablas y procedimientos que usa RemitoProcesoXML.
CREATE TABLE REMITO_PROCESOXML (
    DESPACHO nvarchar(50) NOT NULL,
    Cliente nvarchar(100) NULL,
    [Documento de Transporte] nvarchar(100) NULL,
    [CUIT Importador/Exportador] nvarchar(13) NULL,
    [Comprador Vendedor] nvarchar(100) NULL,
    [Peso Bruto Bultos] nvarchar(50) NULL,
    [CUIT Transportista] nvarchar(13) NULL,
    [Medio de Transporte] nvarchar(100) NULL,
    [Cantidad de Bultos] nvarchar(50) NULL,
    [Nro de Guia] nvarchar(50) NULL,
    [Matricula Medio Transporte] nvarchar(50) NULL,
    [Inscripto en IVA] nvarchar(50) NULL
)
GO
CREATE TABLE Importadores_Domicilio_PROCESOXML (
    ID int IDENTITY(1,1) PRIMARY KEY,
    nombre nvarchar(100) NULL,
    domicilio nvarchar(100) NULL,
    CUIT nvarchar(13) NULL,
    CP nvarchar(13) NULL,
    Localidad nvarchar(13) NULL
)
GO
CREATE TABLE NUMERACION_REMITOS (
    NRO_DE_REMITO int NOT NULL
)
GO
CREATE PROCEDURE AltaDeDomicilios_PROCESOXML
    @nombre nvarchar(100), @domicilio nvarchar(100), @cuit nvarchar(13), @CP nvarchar(13), @Localidad nvarchar(13)
AS
    INSERT INTO Importadores_Domicilio_PROCESOXML (nombre, domicilio, CUIT, CP, Localidad)
    VALUES (@nombre, @domicilio, @cuit, @CP, @Localidad)
GO
CREATE PROCEDURE ModifDomicilio_PROCESOXML
    @ID int, @nombre nvarchar(100), @domicilio nvarchar(100), @cuit nvarchar(13), @CP nvarchar(13), @Localidad nvarchar(13)
AS
    UPDATE Importadores_Domicilio_PROCESOXML
    SET nombre = @nombre, domicilio = @domicilio, CUIT = @cuit, CP = @CP, Localidad = @Localidad
    WHERE ID = @ID
GO
CREATE PROCEDURE BajaDomicilio_PROCESOXML
    @ID int
AS
    DELETE FROM Importadores_Domicilio_PROCESOXML WHERE ID = @ID
GO
