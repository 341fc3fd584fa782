/*
 * Prepares deserialized Addendas report data for printing. It stamps invalid-document texts,
 * copies payroll metadata, and builds the verification QR image that the report shows. GetCBB and
 * GetCBBCPP30 build a verification string from the first MGW10010 entry and have generarCBB write
 * a bitmap under the ReportingPath setting. They then read the bitmap back as Base64 PNG, delete
 * the file and place the text on the entries. GetCBB also fetches an original string from
 * StampServiceClient and copies it into each page group. formateaparametros, MetadataNominas,
 * GetCBB and GetCBBCPP30 swallow their exceptions and return the object passed in, so callers see
 * partial results instead of errors.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Text.RegularExpressions;
using Reporting.Com.Util;
using TorvoTo.FiscalServices;
using TorvoTo.DigitalStorageServices;
using AdditionalNominas = TorvoTo.DigitalStorageServices.AdditionalNominas;
using SaciEntities.Sessions;
using System.Configuration;

namespace Reporting.Com.Reporting
{
    /// <summary>
    /// The class has no fields, so each call works only on its arguments, on files under
    /// ReportingPath and on the install directory read from the registry.
    /// </summary>
    class AddendaDAODummy
    {
        /// <summary>
        /// These imports bind to QRCodeWin32.dll, which is loaded on the first call; generarCBB
        /// calls them in order: message, colours, configuration and appearance, then measure, size
        /// and save.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRSetMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string Message);

        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRSetBackColor(UInt16 red, UInt16 green, UInt16 blue);

        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRSetBarColor(UInt16 red, UInt16 green, UInt16 blue);

        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRConfigure(UInt16 Version, UInt16 Level, UInt16 Mask);

        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRAppearance(double ModuleSize, UInt16 Orientation, UInt16 BorderStyle);

        /// <summary>
        /// generarCBB passes one-element ushort arrays here and reads index 0 of each after the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRGetActualSize(bool ScreenIsTarget, UInt16 TargetHDC, UInt16[] ActualWidth, UInt16[] ActualHeight);

        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRSetSize(UInt16 Width, UInt16 Height);

        [System.Runtime.InteropServices.DllImport("QRCodeWin32.dll")]
        private static extern int QRSaveAsBMP(string FileName);

        /// <summary>
        /// Reads the first three characters of parametros as flags and applies them to every
        /// MGW10010 entry: position 0 sets the preview text, position 1 the copy text and position
        /// 2 the cancelled text. An exception such as an empty MGW10010 stops processing, because
        /// the do loop reads index 0 before checking the count; a is returned with the entries
        /// already changed.
        /// </summary>
        public Addendas formateaparametros(Addendas a, string parametros)
        {
            try
            {

                int contador = 0;
                string error = "No se puede agregar firma digital a un documento inválido para efectos fiscales";

                // Padding guarantees that indexes 0–2 exist, so short flag strings read as unset.
                // For example "1" becomes "1   " and sets only the preview text and the
                // fiscal-field overwrite; "" or null becomes "   " and sets nothing.
                parametros = parametros + "   ";
                do
                {
                    // A '1' in either the preview or the copy position replaces certificate
                    // numbers, seals and original strings with the error text. Each group of
                    // fields is touched only where CFDDOCUMENTOS or MGW10045 exists.
                    if (parametros[0] == '1' || parametros[1] == '1')
                    {

                        if (a.MGW10010[contador].MGW10008.CFDDOCUMENTOS != null)
                        {
                            a.MGW10010[contador].MGW10008.CFDDOCUMENTOS.NOCERTIFICADOSAT = error;
                            a.MGW10010[contador].MGW10008.CFDDOCUMENTOS.NOCERTIFICADO = error;
                            a.MGW10010[contador].MGW10008.CFDDOCUMENTOS.SELLO = error;
                            a.MGW10010[contador].MGW10008.CFDDOCUMENTOS.SELLOSAT = error;
                            a.MGW10010[contador].MGW10008.CFDDOCUMENTOS.SELLOCFD = error;
                            a.MGW10010[contador].MGW10008.CFDDOCUMENTOS.CADENAORIGINAL = error;
                        }
                        if (a.MGW10010[contador].MGW10008.MGW10045 != null)
                        {
                            a.MGW10010[contador].MGW10008.MGW10045.CCADENAORIGINAL = error;
                        }
                    }

                    if (parametros[0] == '1')
                    {
                        a.MGW10010[contador].MGW10008.CTEXTOPREVIEW = "Documento Invalido: para Efectos Fiscales";
                    }
                    if (parametros[1] == '1')
                    {
                        a.MGW10010[contador].MGW10008.CTEXTOCOPIA = "COPIA DEL DOCUMENTO. Documento Inválido: para efectos fiscales.";
                    }
                    if (parametros[2] == '1')
                    {
                        a.MGW10010[contador].MGW10008.CTEXTOCANCELADO = "CANCELADO";
                    }

                    contador += 1;
                } while (contador < a.MGW10010.Count());
            }
            catch
            {

            }
            return a;
        }

        /// <summary>
        /// Copies payroll period data from valNom into CFDNOMINA on every entry that has one, with
        /// WaterMarkNominas as the observations text; entries without CFDNOMINA are left alone.
        /// TIPOSALARIO is set only when SalaryType is not null. An empty MGW10010, or a null valNom
        /// met at an entry with CFDNOMINA, raises an exception that is swallowed; a is returned
        /// with the entries processed before it.
        /// </summary>
        public Addendas MetadataNominas(Addendas a, AdditionalNominas valNom, string WaterMarkNominas)
        {
            
            int contador = 0;
            try
            {
                do
                {
                    if (a.MGW10010[contador].MGW10008.CFDNOMINA != null)
                    {
                        a.MGW10010[contador].MGW10008.CFDNOMINA.EJERCICIONOMINA = valNom.Year.ToString();
                        a.MGW10010[contador].MGW10008.CFDNOMINA.NUMEROPERIODONOMINA = valNom.Period.ToString();
                        a.MGW10010[contador].MGW10008.CFDNOMINA.FECHAINICIALPERPAGO = valNom.StartPeriodDate.ToString();
                        a.MGW10010[contador].MGW10008.CFDNOMINA.FECHAFINALPERPAGO = valNom.EndPeriodDate.ToString();
                        a.MGW10010[contador].MGW10008.CFDNOMINA.NETONOMINA = valNom.TotalPayroll.ToString();
                        a.MGW10010[contador].MGW10008.CFDNOMINA.OBSERVACIONESNOMINA = WaterMarkNominas;
                        if (valNom.SalaryType != null)
                        {
                            a.MGW10010[contador].MGW10008.CFDNOMINA.TIPOSALARIO = valNom.SalaryType.ToString();
                        }

                    }

                    contador += 1;
                } while (contador < a.MGW10010.Count());
               
            }
            catch
            {

            }
            return a;
        }

        /// <summary>
        /// Wraps a value in double quotes so that it reaches the child process as one argument
        /// under the usual Windows command-line parsing rules; null becomes the empty argument "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                value = "";
            // Each double quote is escaped with a backslash, and any backslashes right before it
            // are doubled so they stay literal. For example a"b becomes a\"b, and x\"y becomes
            // x\\\"y.
            value = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes sit right before the closing quote, so they are doubled:
            // C:\out\ becomes C:\out\\, which the child reads back as C:\out\.
            value = Regex.Replace(value, @"(\\+)$", @"$1$1");
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Draws the code in process through the native QRCodeWin32 library. If any native call
        /// throws, for example because the DLL cannot be loaded, it falls back to running
        /// cyroVel.exe from the install directory.
        /// </summary>
        public void generarCBB(string aCadenaCBB, string aArchivoCBB)
        {
            // The one-element arrays receive the symbol size from QRGetActualSize, matching its
            // ushort-array declaration.
            ushort laAltura;
            ushort[] lAnchura = { 0 }; ushort[] lAltura = { 0 };
            try
            {

                // The message, white background, black bars, configuration and appearance are set
                // first and the size is measured only after them. QRSetSize and QRSaveAsBMP come
                // last, so the saved bitmap uses the enlarged size.
                QRSetMessage(aCadenaCBB);
                QRSetBackColor(255, 255, 255);
                QRSetBarColor(0, 0, 0);
                QRConfigure(0, 3, 0);
                QRAppearance(0.05, 1, 0);
                QRGetActualSize(true, 0, lAnchura, lAltura);
                ushort elAncho = lAltura[0];
                laAltura = lAnchura[0];
                // Both measured values grow by 110 before QRSetSize. Traced through the code, a
                // measured width of 200 and height of 300 gives QRSetSize(410, 310); the ushort
                // casts wrap for sums above 65535.
                ushort elAlt = (ushort)(elAncho + 110);
                laAltura = (ushort)(laAltura + 110);
                QRSetSize((ushort)elAlt, laAltura);
                QRSaveAsBMP(aArchivoCBB);

            }
            catch
            {
                // Reached when a native call throws, for example when QRCodeWin32.dll cannot be
                // loaded; the int results of the calls play no part in this choice. The install
                // directory comes from the DIRECTORIOBASE registry value.
                string dirApp = "";
                string strReg = "DIRECTORIOBASE";
                string strExe = "Servidor de Aplicaciones\\";

                // Buscamos en el key de 32 bits, aunque el servidor sea de 64 bits
                dirApp = (string)Microsoft.Win32.Registry.GetValue(
                         "HKEY_LOCAL_MACHINE\\SOFTWARE\\Computación en Acción, SA CV\\LORLEREL I Servidor de Aplicaciones\\", strReg, null);

                // Registry.GetValue returns null when the key or the value is missing, which
                // triggers the Wow6432Node lookup. If that also gives null, or the value is empty,
                // the trailing-backslash check below throws and the exception leaves generarCBB.
                if (dirApp == null)
                {
                    // Si trae null buscamos en el key de 64 bits
                    dirApp = (string)Microsoft.Win32.Registry.GetValue(
                             "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Computación en Acción, SA CV\\LORLEREL I Servidor de Aplicaciones\\", strReg, null);
                }

                // Agregamos \\ en caso de no tenerlo
                if (dirApp[dirApp.Length - 1] != '\\')
                    dirApp += "\\";

                // Both arguments are quoted so that message text with spaces or quotes stays one
                // argument. WaitForExit makes the caller read the bitmap only after the tool has
                // finished.
                Process p = Process.Start(dirApp + strExe + "cyroVel.exe", QuoteArgument(aCadenaCBB) + " " + QuoteArgument(aArchivoCBB));
                p.WaitForExit();
            }
        }
		/// <summary>
		/// Always runs QRCode.exe from the install directory, with the message, the output path and
		/// the version as three quoted arguments, and waits for it to exit; no native call is
		/// tried. A missing DIRECTORIOBASE value raises an exception to the caller. GetCBB and
		/// GetCBBCPP30 use this overload.
		/// </summary>
		public void generarCBB(string aCadenaCBB, string aArchivoCBB, string version)
        {
           
            string dirApp = "";
            string strReg = "DIRECTORIOBASE";
            string strExe = "Servidor de Aplicaciones\\";

            // Buscamos en el key de 32 bits, aunque el servidor sea de 64 bits
            dirApp = (string)Microsoft.Win32.Registry.GetValue(
                     "HKEY_LOCAL_MACHINE\\SOFTWARE\\Computación en Acción, SA CV\\LORLEREL I Servidor de Aplicaciones\\", strReg, null);

            if (dirApp == null)
            {
                // Si trae null buscamos en el key de 64 bits
                dirApp = (string)Microsoft.Win32.Registry.GetValue(
                         "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Computación en Acción, SA CV\\LORLEREL I Servidor de Aplicaciones\\", strReg, null);
            }

            // Agregamos \\ en caso de no tenerlo
            if (dirApp[dirApp.Length - 1] != '\\')
                dirApp += "\\";

            // version is passed through as given; callers send "def" when they found none.
            Process p = Process.Start(dirApp + strExe + "QRCode.exe", QuoteArgument(aCadenaCBB) + " " + QuoteArgument(aArchivoCBB) + " " + QuoteArgument(version));
            p.WaitForExit();
           
        }

        /// <summary>
        /// Builds the query string used for versions other than 3.3 and 4.0, with every part
        /// upper-cased. The total format gives ten integer digits and six decimals in the current
        /// culture, so abc, xyz, 1234.5 and uuid-1 give
        /// ?re=ABC&amp;rr=XYZ&amp;tt=0000001234.500000&amp;id=UUID-1. Totals with more digits print
        /// wider. A null RFC or UUID throws from ToUpper.
        /// </summary>
        public string armarCadenaCBB(string aRFCEmisor, string aRFCReceptor, double aImporte, string aUUID)
        {
            string xImporte = "";

            xImporte = string.Format("{0:0000000000.000000}", aImporte);

            return "?re=" + aRFCEmisor.ToUpper() +
                "&rr=" + aRFCReceptor.ToUpper() +
                "&tt=" + xImporte.ToUpper() +
                "&id=" + aUUID.ToUpper();
        }

        /// <summary>
        /// Concatenates the IdCCP, the origin departure time and the stamp date into the
        /// verification URL without URL encoding; string.Concat turns null parts into empty text.
        /// </summary>
        public string getCBBStringCartaPorte30(string idCPP, string fechaHoraSalidaLlegada, string fechaTimbrado)
        {
            return string.Concat(
                        "https://verificacfdi.facturaelectronica.sat.gob.mx/verificaccp/default.aspx?IdCCP=",
                        idCPP,
                        "&FechaOrig=",
                        fechaHoraSalidaLlegada,
                        "&FechaTimb=",
                        fechaTimbrado
                    );
        }

        /// <summary>
        /// Builds the verification QR for the document in MGW10010[0], stores it as Base64 PNG in
        /// Imagenes.E_CBB, fills the original-string fields from the stamping service, and returns
        /// a. A QR is drawn only when existeCBB becomes 1: always for version 3.3 or 4.0, and for
        /// other versions only when a UUID is found. Each stage has its own try, so a failure
        /// leaves the defaults ("x", "def", empty Base64) for the next stage.
        /// </summary>
        public Addendas GetCBB(Addendas a, Session session, string guid)
        {
            string cbb = "x", version = "def";

            try
            {
                // A null CFDDOCUMENTOS throws here and gives "def", and an empty VERSION also
                // gives "def". A null VERSION passes through as null, and both then take the
                // short-query branch.
                version = a.MGW10010[0].MGW10008.CFDDOCUMENTOS.VERSION != "" ? a.MGW10010[0].MGW10008.CFDDOCUMENTOS.VERSION : "def";
            }
            catch (Exception e)
            {
                e.Message.ToString();
                version = "def";
            }

          
            int existeCBB = 0;
            // The current UTC millisecond (0–999) is appended to the bitmap name, so runs for the
            // same UUID in different milliseconds write different files.
            string miliseconds = DateTime.UtcNow.Millisecond.ToString();

            try
            {
                string cadenaCBB = "";
                // For example, VERSION "3.2", "def" or null builds the short query with
                // armarCadenaCBB, while "3.3" and "4.0" build the full URL with getCBBString.
                if (version != "3.3" && version !="4.0") //version 3.2
                {
                    // When CFDEMISOR has an RFC, the RFCs and total come from the CFD* nodes.
                    // existeCBB is set only when a UUID exists, so a string built with an empty
                    // UUID is never drawn.
                    if (a.MGW10010[0].MGW10008.CFDEMISOR != null && a.MGW10010[0].MGW10008.CFDEMISOR.RFC != "")
                    {
                        if (a.MGW10010[0].MGW10008.CFDDOCUMENTOS.UUID != null)
                        {

                            cadenaCBB = armarCadenaCBB(a.MGW10010[0].MGW10008.CFDEMISOR.RFC, a.MGW10010[0].MGW10008.CFDRECEPTOR.RFC,
                                Convert.ToDouble(a.MGW10010[0].MGW10008.CFDTOTALES.TOTAL), a.MGW10010[0].MGW10008.CFDDOCUMENTOS.UUID);
                            existeCBB = 1;
                        }
                        else
                        {
                            cadenaCBB = armarCadenaCBB(a.MGW10010[0].MGW10008.CFDEMISOR.RFC, a.MGW10010[0].MGW10008.CFDRECEPTOR.RFC,
                               Convert.ToDouble(a.MGW10010[0].MGW10008.CFDTOTALES.TOTAL), "");
                        }
                    }
                    else if (a.MGW10010[0].MGW10008.MGW10045.CUUID != null)   // si la variable es aceptableporsat o es preview
                    {
                        // Reached when CFDEMISOR is missing or its RFC is empty; the RFCs and
                        // total come from MGW10000, MGW10002 and CTOTAL. A null MGW10045 throws at
                        // the check above and skips the QR stage.
                        cadenaCBB = armarCadenaCBB(a.MGW10010[0].MGW10008.MGW10000.CRFCEMPRESA, a.MGW10010[0].MGW10008.MGW10002.CRFC,
                            Convert.ToDouble(a.MGW10010[0].MGW10008.CTOTAL), a.MGW10010[0].MGW10008.MGW10045.CUUID);
                        existeCBB = 1;
                    }
                    else
                    {
                        cadenaCBB = armarCadenaCBB(a.MGW10010[0].MGW10008.MGW10000.CRFCEMPRESA, a.MGW10010[0].MGW10008.MGW10002.CRFC,
                            Convert.ToDouble(a.MGW10010[0].MGW10008.CTOTAL),"");
                    }
                }
                
                else //version 3.3 y 4.0
                {
                     // A null SELLO, or one shorter than eight characters, throws inside
                     // getCBBString before existeCBB is set. In that case no QR is drawn and the
                     // "x" branch below runs.
                     cadenaCBB = getCBBString(a.MGW10010[0].MGW10008.CFDDOCUMENTOS.UUID, a.MGW10010[0].MGW10008.CFDEMISOR.RFC, a.MGW10010[0].MGW10008.CFDRECEPTOR.RFC,
                                System.Convert.ToDecimal(a.MGW10010[0].MGW10008.CFDTOTALES.TOTAL), a.MGW10010[0].MGW10008.CFDDOCUMENTOS.SELLO);
                     existeCBB = 1;
                }

                #region codigo QR
                // codigo QR
                if (existeCBB == 1)
                {
                    // The bitmap goes into an xml subfolder of the ReportingPath app setting,
                    // which is created when missing.
                    cbb = System.Configuration.ConfigurationManager.AppSettings["ReportingPath"];
                    if (!System.IO.Directory.Exists(cbb + "\\xml")) //Si no existe se crea
                    {
                        System.IO.Directory.CreateDirectory(cbb + "\\xml");
                    }
                    string Uuid = "";
                    if (a.MGW10010[0].MGW10008.CFDDOCUMENTOS != null)
                    {
                         Uuid = a.MGW10010[0].MGW10008.CFDDOCUMENTOS.UUID;
                    }
                    
                    // For example, UUID abc at millisecond 42 gives
                    // <ReportingPath>\xml\cbb_abc42.bmp; Uuid stays empty when CFDDOCUMENTOS is
                    // null.
                    cbb = cbb + "\\xml\\cbb_" + Uuid + miliseconds + ".bmp";
                    // The three-argument overload always runs the external tool and waits for it,
                    // so the file is complete before it is read below.
                    generarCBB(cadenaCBB, cbb, version);
                }
                #endregion
            }
            catch (Exception e)
            {
                e.Message.ToString();

            }

            //convertir imagen a string base 64
            string cbbX = "";
            try
            {
                // The image is disposed before its stream, and the file is deleted only after the
                // stream is closed, because Windows will not delete a file that this stream still
                // holds open.
                if (existeCBB == 1)
                {
                    Tools misTools = new Tools();
                    FileStream fs = new FileStream(cbb, FileMode.Open, FileAccess.Read);
                    try
                    {
                        Image img = Image.FromStream(fs);
                        cbbX = misTools.ImageToBase64(img, ImageFormat.Png);
                        img.Dispose();
                    }
                    finally
                    {
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();

                        try
                        {
                            // Delete failures are ignored, which leaves the bitmap in the folder.
                            File.Delete(cbb);
                        }
                        catch (Exception e)
                        {
                            e.Message.ToString();

                        }
                    }
                }
                else
                {
                    // Without a drawn QR, a file named x is opened relative to the current
                    // directory. When it cannot be opened or read, the outer catch leaves cbbX
                    // empty.
                    Tools misTools = new Tools();
                    cbb = "x";
                    FileStream fs = new FileStream(cbb, FileMode.Open, FileAccess.Read);

                    try
                    {
                        Image img = Image.FromStream(fs);
                        cbbX = misTools.ImageToBase64(img, ImageFormat.Png);
                        img.Dispose();
                    }
                    finally
                    {
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                    }

                }
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }


            try
            {
                // serie and copia hold the page counter and copy of the last filled entry.
                // Starting them at "-w" makes the first entry a new group unless both of its
                // values are "-w".
                string serie = "-w";
                string copia = "-w";
                int i = 0;
                string cadenaClientes = "";

                // One client serves the whole loop, and cadenaClientes keeps the first non-empty
                // result, so the service is called once per run. A failed or empty result makes
                // the next new group ask again.
                StampServiceClient stampService = new StampServiceClient();
                do
                {
                    // Every entry gets an Imagenes object, even those skipped below, so later
                    // readers of Imagenes never meet null.
                    if (a.MGW10010[i].MGW10008.Imagenes == null)
                        a.MGW10010[i].MGW10008.Imagenes = new AddendasMGW10010MGW10008Imagenes();
                    // Only the first entry of each run of equal CCONTADORPAGINA and CCOPIA values
                    // gets E_CBB and the original string. For pages A, A, B the first and third
                    // are filled, and the second keeps the Imagenes it had.
                    if (serie != a.MGW10010[i].MGW10008.CCONTADORPAGINA || copia != a.MGW10010[i].MGW10008.CCOPIA)
                    {

                        a.MGW10010[i].MGW10008.Imagenes.E_CBB = cbbX;
                        try
                        { //mandar consumir el ws de cadena original del la extension 
                            // The service is asked only for a guid longer than 32 characters. With
                            // a drawn QR it requests CFD33cadClient metadata, and without one
                            // CFD33cadena; an empty guid leaves the original strings as they are.
                            if (guid != "")
                            {
                                if (existeCBB == 1)
                                {
                                    if (guid.Length > 32)
                                    {
                                        if (cadenaClientes == "")
                                        {
                                            // A null session or a service fault lands in the catch
                                            // below, so only this entry's original string is
                                            // skipped.
                                            cadenaClientes = stampService.GetOriginalString(session.guid, guid, TorvoTo.FiscalServices.MetadataType.CFD33cadClient);
                                        }

                                        if (a.MGW10010[i].MGW10008.CFDDOCUMENTOS != null)
                                        {
                                            a.MGW10010[i].MGW10008.CFDDOCUMENTOS.CADENAORIGINAL = cadenaClientes;
                                        }
                                        if (a.MGW10010[i].MGW10008.MGW10045 != null)
                                        {
                                            a.MGW10010[i].MGW10008.MGW10045.CCADENAORIGINAL = cadenaClientes;
                                        }
                                    }
                                }
                                else
                                {
                                    if (guid.Length > 32)
                                    {
                                        if (cadenaClientes == "")
                                        {
                                            cadenaClientes = stampService.GetOriginalString(session.guid, guid, TorvoTo.FiscalServices.MetadataType.CFD33cadena);
                                        }

                                        if (a.MGW10010[i].MGW10008.CFDDOCUMENTOS != null)
                                        {
                                            a.MGW10010[i].MGW10008.CFDDOCUMENTOS.CADENAORIGINAL = cadenaClientes;
                                        }
                                        if (a.MGW10010[i].MGW10008.MGW10045 != null)
                                        {
                                            a.MGW10010[i].MGW10008.MGW10045.CCADENAORIGINAL = cadenaClientes;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            e.Message.ToString();
                        }
                        // These are updated only inside the if, so they always describe the last
                        // filled entry.
                        serie = a.MGW10010[i].MGW10008.CCONTADORPAGINA;
                        copia = a.MGW10010[i].MGW10008.CCOPIA;
                    }
                    i += 1;
                } while (i < a.MGW10010.Count());
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
            return a;
        }

        /// <summary>
        /// Genera el código de CBB que se inserta en la extensión de comercio de la carta porte
        /// </summary>
        public Addendas GetCBBCPP30(Addendas a, XmlDocument cfdi)
        {
            // A missing IdCCP, FechaTimbrado or Version node makes .Value throw; the outer catch
            // swallows it and a is returned unchanged.
            try
            {
                // local-name() matches the elements whatever their namespace, so no namespace
                // manager is needed.
                string idCPP = cfdi.SelectSingleNode("/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/@IdCCP").Value;
                string fechaTimbrado = cfdi.SelectSingleNode("/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']/@FechaTimbrado").Value;
                string version = cfdi.SelectSingleNode("/*[local-name()='Comprobante']/@Version").Value;

                string fechaHoraSalidaLlegada = "";

                // obtenemos la fecha y hora de la ubicacion Origen
                foreach (XmlElement ubicacion in cfdi.SelectSingleNode("/*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Ubicaciones']"))
                {
                    // Only the first Ubicacion whose TipoUbicacion equals Origen, ignoring case,
                    // supplies the date; with none, FechaOrig stays empty in the URL.
                    if (string.Compare(ubicacion.GetAttribute("TipoUbicacion"), "Origen", true) == 0)
                    {
                        fechaHoraSalidaLlegada = ubicacion.GetAttribute("FechaHoraSalidaLlegada");
                        break;
                    }
                }

                // An empty Version attribute is sent to QRCode.exe as "def".
                if (string.IsNullOrEmpty(version))
                {
                    version = "def";
                }

                string cadenaCBB = getCBBStringCartaPorte30(idCPP, fechaHoraSalidaLlegada, fechaTimbrado);

                string urlCBB = System.Configuration.ConfigurationManager.AppSettings["ReportingPath"];
                if (!System.IO.Directory.Exists(urlCBB + "\\xml")) //Si no existe se crea
                {
                    System.IO.Directory.CreateDirectory(urlCBB + "\\xml");
                }
                // The name is cbb_<IdCCP>.bmp with no time suffix, so two calls for the same IdCCP
                // write the same path.
                urlCBB = urlCBB + "\\xml\\cbb_" + idCPP + ".bmp";
                generarCBB(cadenaCBB, urlCBB, version);

                // convertir imagen a string base 64
                Tools misTools = new Tools();
                // If the tool wrote no file, this FileStream throws before the inner try, the
                // outer catch swallows it, and CCP_QR is not set.
                FileStream fs = new FileStream(urlCBB, FileMode.Open, FileAccess.Read);
                string cbbX = string.Empty;
                try
                {
                    // An unreadable image is caught here, and the empty cbbX is still stored in
                    // CCP_QR below.
                    try
                    {
                        Image img = Image.FromStream(fs);
                        cbbX = misTools.ImageToBase64(img, ImageFormat.Png);
                        img.Dispose();
                    }
                    catch (Exception e)
                    {
                        e.Message.ToString();
                    }
                }
                finally
                {
                    // The stream is closed before File.Delete, because the open handle would block
                    // deletion.
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();

                    //eliminar imagen creada
                    try
                    {
                        File.Delete(urlCBB);
                    }
                    catch (Exception e)
                    {
                        e.Message.ToString();
                    }
                }

                // Only the first entry's CFDCARTAPORTE receives the QR; a null CFDCARTAPORTE
                // throws and is swallowed.
                a.MGW10010[0].MGW10008.CFDCARTAPORTE.CCP_QR = cbbX;
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
            return a;
        }


        /// <summary>
        /// Transforms xmlAddenda with SolverRDLXML, deserializes the result into Addendas, then
        /// replaces its MGW10010 with ten fixed entries and returns it. Entries 0–3 carry sample
        /// IDs, descriptions, products and warehouse codes, while entries 4–9 carry only document
        /// IDs. When deserialization fails, deserializeAddenda returns null and the MGW10010
        /// assignment near the end throws NullReferenceException to the caller.
        /// </summary>
        public Addendas GetAddenda(XmlDocument xmlAddenda)
        {
            SolverRDLXML solverXml = new SolverRDLXML();
            Addendas datosAddenda = deserializeAddenda(
               solverXml.transformacion(xmlAddenda, "", "000", null, 0, "x", "y", ""));

            //datos de prueba para ver si se nmuestran las colecciones

            int tamano = 10;
            // Every slot 0–9 is filled by index below, so no null entry reaches MGW10010.
            AddendasMGW10010[] detalles = new AddendasMGW10010[tamano];

            detalles[0] = new AddendasMGW10010();
            detalles[0].MGW10008 = new AddendasMGW10010MGW10008();
            detalles[0].MGW10008.CIDDOCUMENTO = "100";
            detalles[0].MGW10008.CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[0].MGW10008.CCUENTAMENSAJERIA = "cCuentam01_encabezado";
            detalles[0].MGW10008.CREFERENCIA = "Referencia docto";
            detalles[0].MGW10008.CSERIEDOCUMENTO = "serie 01";

            detalles[0].MGW10008.MGW10007 = new AddendasMGW10010MGW10008MGW10007();
            detalles[0].MGW10008.MGW10007.CDESCRIPCION = "Descripción del encabezado";

            int contador;



            //// codigo QR
            string cbb = "C:\\\\cbb.jpg";
            // The image is read from a fixed path; any failure leaves
            // detalles[0].MGW10008.Imagenes null.
            try
            {
                Tools misTools = new Tools();
                Image img = Image.FromFile(cbb);
                string cbb2 = misTools.ImageToBase64(img, System.Drawing.Imaging.ImageFormat.Png);
                detalles[0].MGW10008.Imagenes = new AddendasMGW10010MGW10008Imagenes();
                detalles[0].MGW10008.Imagenes.E_CBB = cbb2;
            }
            catch
            {

            }


            detalles[0].CIDDOCUMENTO = "100";
            detalles[0].CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[0].CNUMEROMOVIMIENTO = "1";
            detalles[0].CIDPRODUCTO = "producto 1 kit de lavado";
            detalles[0].CFECHAEXTRA = "68";

            detalles[0].MGW10003 = new AddendasMGW10010MGW10003();
            detalles[0].MGW10003.CCODIGOALMACEN = "cCodigoA01_0";

            // Only entry 0 gets a nested MGW10010 array, with two items, and only its first item
            // gets FuncionesSD.
            detalles[0].MGW10010 = new AddendasMGW10010MGW10010[2];
            detalles[0].MGW10010[0] = new AddendasMGW10010MGW10010();
            detalles[0].MGW10010[1] = new AddendasMGW10010MGW10010();

            detalles[0].MGW10010[0].CIDDOCUMENTO = "100";
            detalles[0].MGW10010[0].CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[0].MGW10010[0].CIMPORTEEXTRA1 = "CIMPORTEEXTRA1";
            detalles[0].MGW10010[1].CIDDOCUMENTO = "100";

            detalles[0].MGW10010[0].FuncionesSD = new AddendasMGW10010MGW10010FuncionesSD();
            detalles[0].MGW10010[0].FuncionesSD.F_CARACTABREVIAMOVTO1 = "paquete de lavado todo incluido 3x1";

            detalles[1] = new AddendasMGW10010();
            detalles[1].MGW10008 = new AddendasMGW10010MGW10008();
            detalles[1].MGW10008.CIDDOCUMENTO = "100";
            detalles[1].MGW10008.CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[1].MGW10008.CCUENTAMENSAJERIA = "cCuentam01_encabezado";
            detalles[1].MGW10008.CREFERENCIA = "Referencia docto";
            detalles[1].MGW10008.CSERIEDOCUMENTO = "serie 01";

            detalles[1].MGW10008.MGW10007 = new AddendasMGW10010MGW10008MGW10007();
            detalles[1].MGW10008.MGW10007.CDESCRIPCION = "Descripción del encabezado";

            detalles[1].CIDDOCUMENTO = "100";
            detalles[1].CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[1].CNUMEROMOVIMIENTO = "2";
            detalles[1].CIDPRODUCTO = "producto 2";
            detalles[1].CFECHAEXTRA = "11";

            detalles[1].MGW10003 = new AddendasMGW10010MGW10003();
            detalles[1].MGW10003.CCODIGOALMACEN = "cCodigoA01_01";

            detalles[2] = new AddendasMGW10010();
            detalles[2].MGW10008 = new AddendasMGW10010MGW10008();
            detalles[2].MGW10008.CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[2].MGW10008.CIDDOCUMENTO = "100";
            detalles[2].MGW10008.CCUENTAMENSAJERIA = "cCuentam01_encabezado";
            detalles[2].MGW10008.CREFERENCIA = "Referencia docto";
            detalles[2].MGW10008.CSERIEDOCUMENTO = "serie 01";

            detalles[2].MGW10008.MGW10007 = new AddendasMGW10010MGW10008MGW10007();
            detalles[2].MGW10008.MGW10007.CDESCRIPCION = "Descripción del encabezado";

            detalles[2].CIDDOCUMENTO = "100";
            detalles[2].CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[2].CNUMEROMOVIMIENTO = "3";
            detalles[2].CIDPRODUCTO = "producto 3 bote 500ml";
            detalles[2].CFECHAEXTRA = "30";

            detalles[2].MGW10003 = new AddendasMGW10010MGW10003();
            detalles[2].MGW10003.CCODIGOALMACEN = "cCodigoA01_022";

            detalles[3] = new AddendasMGW10010();
            detalles[3].MGW10008 = new AddendasMGW10010MGW10008();
            detalles[3].MGW10008.CIDDOCUMENTO = "100";
            detalles[3].MGW10008.CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[3].MGW10008.CCUENTAMENSAJERIA = "cCuentam01_encabezado";
            detalles[3].MGW10008.CREFERENCIA = "Referencia docto";
            detalles[3].MGW10008.CSERIEDOCUMENTO = "serie 01";

            detalles[3].MGW10008.MGW10007 = new AddendasMGW10010MGW10008MGW10007();
            detalles[3].MGW10008.MGW10007.CDESCRIPCION = "Descripción del encabezado";

            detalles[3].CIDDOCUMENTO = "100";
            detalles[3].CIDDOCUMENTOREPORTEPAGINA = "100.1";
            detalles[3].CNUMEROMOVIMIENTO = "4";
            detalles[3].CIDPRODUCTO = "producto 4 articulo de limpieza";
            detalles[3].CFECHAEXTRA = "25.33";

            detalles[3].MGW10003 = new AddendasMGW10010MGW10003();
            detalles[3].MGW10003.CCODIGOALMACEN = "cCodigoA01_0333";

            // Slots 4 to 9 get only MGW10008 and document IDs, so their other nested objects stay
            // null.
            for (contador = 4; contador < tamano; contador++)
            {
                detalles[contador] = new AddendasMGW10010();
                detalles[contador].MGW10008 = new AddendasMGW10010MGW10008();
                detalles[contador].MGW10008.CIDDOCUMENTO = "100";
                detalles[contador].MGW10008.CIDDOCUMENTOREPORTEPAGINA = "100.1";
                detalles[contador].CIDDOCUMENTO = "100";
                detalles[contador].CIDDOCUMENTOREPORTEPAGINA = "100.1";
            }

            datosAddenda.MGW10010 = detalles;
     
            return datosAddenda;
        }

        /// <summary>
        /// Reads InnerXml through an XmlTextReader into XmlSerializer for Addendas. Any failure,
        /// including a null document or XML that does not match Addendas, returns null.
        /// </summary>
        public static Addendas deserializeAddenda(XmlDocument xmlAddenda)
        {
            Addendas retObj = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(Addendas));

                XmlTextReader reader = new XmlTextReader(new StringReader(xmlAddenda.InnerXml));
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // XML refers to.
                reader.XmlResolver = null;
                retObj = (Addendas)ser.Deserialize(reader);
            }
            catch
            {

            }
            return retObj;
        }

        /// <summary>
        /// Builds the verification URL used for versions 3.3 and 4.0 from the id, issuer RFC,
        /// receiver RFC, total and the last eight characters of the seal. The total has 18 integer
        /// digits and six decimals in the current culture, so 1234.5m becomes
        /// 000000000000001234.500000. A seal ending in ABCDEFGH gives fe=ABCDEFGH, and a null seal
        /// or one shorter than eight characters throws. The query begins with ?&amp;.
        /// </summary>
        public string getCBBString(string UUID, string EmisorRFC, string ReceptorRFC, decimal total, string sello)
        {

            string uri = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx";
            string Atotal = string.Format("{0:000000000000000000.000000}", total);

            return uri + "?&id=" + UUID + "&re="
             + EmisorRFC + "&rr=" + ReceptorRFC
             + "&tt=" + Atotal + "&fe=" + sello.Substring((sello.Length - 8));
        }


    }

    /// <summary>
    /// Wraps an existing SoapException and reads the four Error fields from its Detail element,
    /// while RaiseException builds a SoapException whose detail holds exactly those fields. The
    /// constructor uses SoapException's parameterless base constructor, so only the wrapped
    /// exception carries the fault data.
    /// </summary>
    class CustomSoapException : SoapException
    {
        /// <summary>
        /// Selects whether RaiseException attaches ClientFaultCode or ServerFaultCode.
        /// </summary>
        public enum FaultCode { Client, Server };
        protected SoapException soapException = null;

        public CustomSoapException(SoapException soapEx)
        {
            soapException = soapEx;
        }

        /// <summary>
        /// Each property runs an unqualified XPath on the wrapped Detail, and a null Detail or a
        /// missing node throws NullReferenceException.
        /// </summary>
        public string ErrorMessage
        {
            get { return soapException.Detail.SelectSingleNode("Error/ErrorMessage").InnerText; }
        }
        public string CustomErrorMessage
        {
            get { return soapException.Detail.SelectSingleNode("Error/CustomErrorMessage").InnerText; }
        }
        public string ErrorNumber
        {
            get { return soapException.Detail.SelectSingleNode("Error/ErrorNumber").InnerText; }
        }
        public string DataSource
        {
            get { return soapException.Detail.SelectSingleNode("Error/DataSource").InnerText; }
        }
        public static SoapException RaiseException(string errorMessage, string customErrorMessage, string errorNumber, string dataSource, CustomSoapException.FaultCode code)
        {
            return RaiseException(errorMessage, customErrorMessage, errorNumber, dataSource, code, null);
        }

        /// <summary>
        /// Builds a detail element named by SoapException.DetailElementName that holds one Error
        /// element with ErrorNumber, ErrorMessage, CustomErrorMessage and DataSource children in
        /// that order. It returns a plain SoapException, not a CustomSoapException, with actor
        /// WSSoapException.
        /// </summary>
        public static SoapException RaiseException(string errorMessage, string customErrorMessage, string errorNumber, string dataSource, CustomSoapException.FaultCode code, Exception aException)
        {
            XmlQualifiedName faultCodeLocation = null;
            string actor = "WSSoapException";
            // An empty namespace keeps Error and its children unqualified, so the unprefixed XPath
            // in the properties above finds them.
            string ns = "";

            // Only the two enum values are handled; any other value cast to FaultCode leaves
            // faultCodeLocation null.
            switch (code)
            {
                case CustomSoapException.FaultCode.Client:
                    {
                        faultCodeLocation = SoapException.ClientFaultCode;
                        break;
                    }
                case CustomSoapException.FaultCode.Server:
                    {
                        faultCodeLocation = SoapException.ServerFaultCode;
                        break;
                    }
            }

            XmlDocument xmlDoc = new XmlDocument();

            XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);
            XmlNode newNode = xmlDoc.CreateNode(XmlNodeType.Element, "Error", ns);
            XmlNode errorNumberNode = xmlDoc.CreateNode(XmlNodeType.Element, "ErrorNumber", ns);
            errorNumberNode.InnerText = errorNumber;
            XmlNode errorMessageNode = xmlDoc.CreateNode(XmlNodeType.Element, "ErrorMessage", ns);
            errorMessageNode.InnerText = errorMessage;
            XmlNode customErrorMessageNode = xmlDoc.CreateNode(XmlNodeType.Element, "CustomErrorMessage", ns);
            customErrorMessageNode.InnerText = customErrorMessage;
            XmlNode dataSourceNode = xmlDoc.CreateNode(XmlNodeType.Element, "DataSource", ns);
            dataSourceNode.InnerText = dataSource;

            newNode.AppendChild(errorNumberNode);
            newNode.AppendChild(errorMessageNode);
            newNode.AppendChild(customErrorMessageNode);
            newNode.AppendChild(dataSourceNode);

            rootNode.AppendChild(newNode);

            // errorMessage serves both as the exception message and as the ErrorMessage element.
            return new SoapException(errorMessage, faultCodeLocation, actor, rootNode, aException);
        }
    }

    /// <summary>
    /// Holds a name and an array of Detail items with no checks; the Detail property is internal,
    /// so only this assembly can read or set it.
    /// </summary>
    public class Data
    {
        private string name;

        private Detail[] detail;

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        internal Detail[] Detail
        {
            get
            {
                return this.detail;
            }
            set
            {
                this.detail = value;
            }
        }

        public Data()
        {
        }
    }
    /// <summary>
    /// Holds a single name with no checks.
    /// </summary>
    public class Detail
    {

        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public Detail()
        {
        }
    }
}
