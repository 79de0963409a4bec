// STAND-IN FOR SQL SERVER, for running and testing RemitoProcesoXML where no SQL Server can be had.
// It is not SQL Server: it listens on 127.0.0.1, speaks only the part of TDS 7.4 that the program's
// System.Data.SqlClient calls use, and hands every statement on to SQLite in memory
// (Microsoft.Data.Sqlite), so its data lasts only as long as it runs. Stored procedures are kept as
// their parameters and body, and the body runs on SQLite with a call's values.
// Use: dotnet SqlServer.dll <schema.sql> [port]   (port 1433 unless given)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Servidor
{
    static readonly SqliteConnection Base = new SqliteConnection("Data Source=:memory:");
    static readonly Dictionary<string, (List<string> Parametros, string Cuerpo)> Procedimientos =
        new Dictionary<string, (List<string>, string)>(StringComparer.OrdinalIgnoreCase);
    // SQL_Latin1_General_CP1_CI_AS, which SqlClient needs for its string parameters.
    static readonly byte[] Intercalacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    // A failure that SQL Server itself would report, sent back to the client as an ERROR token.
    class ErrorSql : Exception
    {
        public readonly int Numero;
        public ErrorSql(int numero, string mensaje) : base(mensaje) { Numero = numero; }
    }

    static void Main(string[] args)
    {
        Base.Open();
        string esquema = File.ReadAllText(args[0]);
        foreach (string lote in Regex.Split(esquema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            if (lote.Trim().Length > 0)
            {
                Ejecutar(new BinaryWriter(Stream.Null), lote, new Dictionary<string, object>(), false);
            }
        }
        var oyente = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 1433);
        oyente.Start();
        Console.WriteLine("SqlServer stand-in listening on " + oyente.LocalEndpoint);
        while (true)
        {
            TcpClient cliente = oyente.AcceptTcpClient();
            new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
        }
    }

    // One connection: reads each client message and answers it, until the client closes.
    static void Atender(TcpClient cliente)
    {
        using (cliente)
        {
            try
            {
                NetworkStream red = cliente.GetStream();
                while (true)
                {
                    (byte tipo, byte[] datos) = LeerMensaje(red);
                    var salida = new MemoryStream();
                    var w = new BinaryWriter(salida);
                    switch (tipo)
                    {
                        case 0x12: // PRELOGIN: VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS
                            w.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                                16, 0, 0, 0, 0, 0, 0x02, 0x00, 0x00 });
                            break;
                        case 0x10: // LOGIN7: any login is taken
                            string programa = "SqlServer stand-in";
                            w.Write((byte)0xAD);
                            w.Write((ushort)(1 + 4 + 1 + programa.Length * 2 + 4));
                            w.Write((byte)1);
                            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                            EscribirBVarChar(w, programa);
                            w.Write(new byte[] { 16, 0, 0, 0 });
                            w.Write((byte)0xE3);
                            w.Write((ushort)(1 + 1 + Intercalacion.Length + 1));
                            w.Write((byte)7);
                            w.Write((byte)Intercalacion.Length);
                            w.Write(Intercalacion);
                            w.Write((byte)0);
                            EscribirDone(w, 0xFD, 0, 0);
                            break;
                        case 0x01: // SQL batch: ALL_HEADERS, then the statement
                            int cabeceras = BitConverter.ToInt32(datos, 0);
                            Responder(w, salida, Encoding.Unicode.GetString(datos, cabeceras, datos.Length - cabeceras), null, new Dictionary<string, object>(), false);
                            break;
                        case 0x03:
                            LeerRpc(w, salida, datos);
                            break;
                        case 0x06: // attention: the client gave up on its request
                            EscribirDone(w, 0xFD, 0x20, 0);
                            break;
                        default:
                            throw new IOException("unsupported TDS message 0x" + tipo.ToString("X2"));
                    }
                    Enviar(red, salida.ToArray());
                }
            }
            catch (Exception e) when (e is IOException || e is EndOfStreamException || e is SocketException)
            {
            }
        }
    }

    static (byte, byte[]) LeerMensaje(Stream red)
    {
        var datos = new MemoryStream();
        var cabecera = new byte[8];
        while (true)
        {
            red.ReadExactly(cabecera);
            var cuerpo = new byte[((cabecera[2] << 8) | cabecera[3]) - 8];
            red.ReadExactly(cuerpo);
            datos.Write(cuerpo);
            if ((cabecera[1] & 0x01) != 0)
            {
                return (cabecera[0], datos.ToArray());
            }
        }
    }

    // Sends an answer as tabular result packets of at most 4096 bytes.
    static void Enviar(Stream red, byte[] datos)
    {
        int enviado = 0;
        byte numero = 1;
        do
        {
            int trozo = Math.Min(4096 - 8, datos.Length - enviado);
            bool ultimo = enviado + trozo == datos.Length;
            red.Write(new byte[] { 0x04, (byte)(ultimo ? 1 : 0), (byte)((trozo + 8) >> 8), (byte)(trozo + 8), 0, 0, numero++, 0 });
            red.Write(datos, enviado, trozo);
            enviado += trozo;
        } while (enviado < datos.Length);
    }

    // RPC: sp_executesql (@stmt, @params, then the values) or a stored procedure by name.
    static void LeerRpc(BinaryWriter w, MemoryStream salida, byte[] datos)
    {
        int p = BitConverter.ToInt32(datos, 0);
        int largoNombre = BitConverter.ToUInt16(datos, p);
        p += 2;
        string procedimiento;
        if (largoNombre == 0xFFFF)
        {
            procedimiento = BitConverter.ToUInt16(datos, p) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(datos, p);
            p += 2;
        }
        else
        {
            procedimiento = Encoding.Unicode.GetString(datos, p, largoNombre * 2);
            p += largoNombre * 2;
        }
        p += 2;
        var posicionales = new List<object>();
        var valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        while (p < datos.Length)
        {
            string nombre = Encoding.Unicode.GetString(datos, p + 1, datos[p] * 2).TrimStart('@');
            p += 1 + datos[p] * 2 + 1;
            byte tipo = datos[p++];
            object valor;
            if (tipo == 0x26) // INTN
            {
                int largo = datos[++p];
                p++;
                valor = largo == 0 ? null : largo == 1 ? datos[p] : largo == 2 ? BitConverter.ToInt16(datos, p) : largo == 4 ? BitConverter.ToInt32(datos, p) : (object)BitConverter.ToInt64(datos, p);
                p += largo;
            }
            else if (tipo == 0xE7) // NVARCHAR
            {
                p += 2 + 5;
                int largo = BitConverter.ToUInt16(datos, p);
                p += 2;
                valor = largo == 0xFFFF ? null : Encoding.Unicode.GetString(datos, p, largo);
                p += largo == 0xFFFF ? 0 : largo;
            }
            else
            {
                throw new IOException("unsupported parameter type 0x" + tipo.ToString("X2"));
            }
            if (nombre.Length == 0)
            {
                posicionales.Add(valor);
            }
            else
            {
                valores[nombre] = valor;
            }
        }
        if (procedimiento.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            Responder(w, salida, (string)posicionales[0], null, valores, true);
        }
        else
        {
            Responder(w, salida, null, procedimiento.Trim('[', ']'), valores, true);
        }
    }

    // Runs a statement, or calls a procedure, under the lock of the one SQLite connection; a
    // failure answers ERROR and a DONE with the error bit in place of any result.
    static void Responder(BinaryWriter w, MemoryStream salida, string sql, string procedimiento, Dictionary<string, object> valores, bool esRpc)
    {
        try
        {
            lock (Base)
            {
                if (procedimiento == null)
                {
                    Ejecutar(w, sql, valores, esRpc);
                    return;
                }
                if (!Procedimientos.TryGetValue(procedimiento, out var definicion))
                {
                    throw new ErrorSql(2812, "Could not find stored procedure '" + procedimiento + "'.");
                }
                foreach (string nombre in valores.Keys)
                {
                    if (!definicion.Parametros.Contains(nombre, StringComparer.OrdinalIgnoreCase))
                    {
                        throw new ErrorSql(8145, "@" + nombre + " is not a parameter for procedure " + procedimiento + ".");
                    }
                }
                foreach (string nombre in definicion.Parametros)
                {
                    if (!valores.ContainsKey(nombre))
                    {
                        throw new ErrorSql(201, "Procedure or function '" + procedimiento + "' expects parameter '@" + nombre + "', which was not supplied.");
                    }
                }
                // Every value given is a declared parameter and every parameter has a value.
                Ejecutar(w, definicion.Cuerpo, valores, true);
            }
        }
        catch (Exception e) when (e is ErrorSql || e is SqliteException)
        {
            salida.SetLength(0);
            string mensaje = e.Message;
            string servidor = "ProcesoXML";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + mensaje.Length * 2 + 1 + servidor.Length * 2 + 1 + 4));
            w.Write(e is ErrorSql error ? error.Numero : 50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)mensaje.Length);
            w.Write(Encoding.Unicode.GetBytes(mensaje));
            EscribirBVarChar(w, servidor);
            EscribirBVarChar(w, "");
            w.Write(1);
            EscribirDone(w, esRpc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
        }
    }

    // Hands one batch on to SQLite and writes its result sets and closing DONE. CREATE PROCEDURE
    // keeps the procedure; "int IDENTITY(1,1)" becomes SQLite's INTEGER (as INTEGER PRIMARY KEY).
    static void Ejecutar(BinaryWriter w, string sql, Dictionary<string, object> valores, bool esRpc)
    {
        Match crear = Regex.Match(sql, @"^\s*CREATE\s+PROC(?:EDURE)?\s+\[?([\w.]+?)\]?\s+(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        if (crear.Success)
        {
            Procedimientos[crear.Groups[1].Value] = (Regex.Matches(crear.Groups[2].Value, @"@(\w+)").Select(m => m.Groups[1].Value).ToList(), crear.Groups[3].Value);
            EscribirDone(w, 0xFD, 0, 0);
            return;
        }
        using SqliteCommand cmd = Base.CreateCommand();
        cmd.CommandText = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", RegexOptions.IgnoreCase);
        // Parameter names match without regard to case, as on SQL Server's default collation.
        foreach (string nombre in Regex.Matches(cmd.CommandText, @"@\w+").Select(m => m.Value).Distinct())
        {
            if (!valores.TryGetValue(nombre.Substring(1), out object valor))
            {
                throw new ErrorSql(137, "Must declare the scalar variable \"" + nombre + "\".");
            }
            cmd.Parameters.AddWithValue(nombre, valor ?? DBNull.Value);
        }
        using SqliteDataReader lector = cmd.ExecuteReader();
        do
        {
            if (lector.FieldCount > 0)
            {
                EscribirDone(w, esRpc ? (byte)0xFF : (byte)0xFD, 0x11, EscribirResultado(w, lector), 0xC1);
            }
        } while (lector.NextResult());
        int afectadas = lector.RecordsAffected;
        if (esRpc && afectadas >= 0)
        {
            EscribirDone(w, 0xFF, 0x11, afectadas);
        }
        EscribirDone(w, esRpc ? (byte)0xFE : (byte)0xFD, (ushort)(afectadas >= 0 && !esRpc ? 0x10 : 0), Math.Max(afectadas, 0));
    }

    // COLMETADATA and ROW tokens: a column holding only whole numbers as INTN(8), others as NVARCHAR.
    static int EscribirResultado(BinaryWriter w, SqliteDataReader lector)
    {
        var filas = new List<object[]>();
        while (lector.Read())
        {
            var fila = new object[lector.FieldCount];
            lector.GetValues(fila);
            filas.Add(fila);
        }
        var enteros = new bool[lector.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)lector.FieldCount);
        for (int c = 0; c < lector.FieldCount; c++)
        {
            enteros[c] = filas.Any(f => f[c] is long) && filas.All(f => f[c] is long || f[c] is DBNull);
            w.Write(0);
            w.Write((ushort)0x0001);
            if (enteros[c])
            {
                w.Write(new byte[] { 0x26, 8 });
            }
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Intercalacion);
            }
            EscribirBVarChar(w, lector.GetName(c));
        }
        foreach (object[] fila in filas)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < fila.Length; c++)
            {
                if (enteros[c])
                {
                    w.Write((byte)(fila[c] is DBNull ? 0 : 8));
                    if (!(fila[c] is DBNull))
                    {
                        w.Write((long)fila[c]);
                    }
                }
                else if (fila[c] is DBNull)
                {
                    w.Write((ushort)0xFFFF);
                }
                else
                {
                    byte[] texto = Encoding.Unicode.GetBytes(Convert.ToString(fila[c], CultureInfo.InvariantCulture));
                    w.Write((ushort)texto.Length);
                    w.Write(texto);
                }
            }
        }
        return filas.Count;
    }

    // DONE, DONEPROC or DONEINPROC; SqlClient counts the rows as affected unless the command is 0xC1 (SELECT).
    static void EscribirDone(BinaryWriter w, byte token, ushort estado, long filas, ushort comando = 0)
    {
        w.Write(token);
        w.Write(estado);
        w.Write(comando);
        w.Write(filas);
    }

    static void EscribirBVarChar(BinaryWriter w, string texto)
    {
        w.Write((byte)texto.Length);
        w.Write(Encoding.Unicode.GetBytes(texto));
    }
}
