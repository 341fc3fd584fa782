/*
 * Converts a text layout description, read line by line from a StreamReader, into report XML by
 * filling the template Plantilla.rdl that the constructor loads from the executable's folder.
 * mLeeryOrdenar drives everything. It first calls mObtenerMargenes, which reads the whole stream
 * for paper size, margins and each band's height and print position, rewinds it, and lets
 * mPosicionRealSecciones fill in positions left at 0. A second pass then creates one List per band
 * with mGenerarLista and collects each text, label or calc object's properties into a shared
 * string array through mObtieneValor. mArmaXML turns those into a Textbox, looking names up in
 * Values.xml. Finally mAnalizarListas drops empty lists and mAgregaTablas copies parameters and
 * data sets from Tablas.xml. All state lives in instance fields and gCont is never reset, so a
 * second run on the same instance continues its numbering.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ConvFormasPreimp
{
    /// <summary>
    /// Each public method relies on fields set by an earlier step (band tables, counters, gSeccion,
    /// gTipodeObjeto), so calling one outside the order used in mLeeryOrdenar works on unset or
    /// stale values.
    /// </summary>
    public class XMLParser
    {
        //Propiedades de las filas de la matriz donde se almacen la info de cada objeto
        const int kNombreCampo = 1;
        /// <summary>
        /// These are slot indices into the aValores array. Slot 0 is never used, and mArmaXML sets
        /// every one of these slots back to null after reading it, so each object starts from an
        /// empty set of properties.
        /// </summary>
        const int kAlineacion  = 2;
        const int kFormato     = 3;
        const int kColor       = 4;
        const int kTipoDeLetra = 5;
        const int kTamanioLetra= 6;
        const int kFontStyle   = 7;
        const int kHeight      = 8;
        const int kWidth       = 9;
        const int kLeft        = 10;
        const int kTop         = 11;
        //Para poner en que seccion debe situarse el control
        const int kHeader      = 12;
        /// <summary>
        /// These section codes go into gSeccion and the aSeccion array and index nothing. The same
        /// number, as text (for example "13" for the detail band), is compared with the seccion
        /// attribute in Values.xml.
        /// </summary>
        const int kBody        = 13;
        const int kFooter      = 14;
        const double kMargenFP = 0.00;
        
         //Instanciacion del reader para el lado RTM
        StreamReader                gReaderRtm;       
        
        //Variables en donde se guarda el alto de cada grupo y su posición (incluyendo detalle)
        double[]                    gAlturaGpoEncabezado = new double[10];
        /// <summary>
        /// The band tables are indexed from 1 by gNumGpoEnc and gNumGpoFtb, and slot 0 is never
        /// written. That leaves room for nine header bands and nine footer bands.
        /// </summary>
        double[]                    gAlturaGpoPieDePagina= new double[10];
        double[]                    gPosImpGpoEncabezado = new double[10];
        double[]                    gPosImpGpoPieDePagina= new double[10];
        /// <summary>
        /// The detail band height and print position are values returned by mMilesimasAPulgadas. A
        /// position still 0 after the first pass is later computed from the header bands.
        /// </summary>
        double                      gAlturaDetalle;
        double                      gPosImpDetalle;
        /// <summary>
        /// The paper size is written into the template with "cm" appended and reused as the width
        /// of every generated list and rectangle.
        /// </summary>
        double                      gAltoPapel;
        double                      gAnchoPapel;
        /// <summary>
        /// This starts as the detail band's PrintCount (number of detail lines). mObtenerMargenes
        /// then multiplies it by gAlturaDetalle, so it becomes the total height of the detail
        /// lines; for example 10 lines of 0.5 give 5.
        /// </summary>
        double                      gPrintCount;
        //Contador para nombre de objeto
        int                         gCont       = 1;
        /// <summary>
        /// This starts at 1 because List1 is the template's own container list. Each band list
        /// created by mGenerarLista takes the next number, so generated lists are Lista2, Lista3
        /// and so on.
        /// </summary>
        int                         gNumLista   = 1;
        /// <summary>
        /// During the first pass these count stored bands. mPosicionRealSecciones resets them to 1
        /// so the second pass reads the tables back in the same order.
        /// </summary>
        int                         gNumGpoEnc  = 1;
        int                         gNumGpoFtb  = 1;
        /// <summary>
        /// This is the document being filled. Every import lands in it and mLeeryOrdenar returns
        /// it.
        /// </summary>
        XmlDocument                 gXMLPlantilla   = new XmlDocument();
        /// <summary>
        /// This is the name dictionary. Each Campos element, matched by name and optionally by
        /// seccion or type, supplies Text and Value children.
        /// </summary>
        XmlDocument                 gXMLValues      = new XmlDocument();
        /// <summary>
        /// When true, the detail list is placed inside a rectangle sized for all detail lines, and
        /// header and footer lists get a Grouping element.
        /// </summary>
        Boolean                     gConPoliza;
        /// <summary>
        /// This is the section of the band currently being read. It is set in mLeeryOrdenar and
        /// read by mGenerarLista, mArmaXML and the dictionary lookup.
        /// </summary>
        int                         gSeccion;
        /// <summary>
        /// This holds the type token of the object whose properties are being read. It decides
        /// which property mObtieneValor treats as the object's name and which prefix mArmaXML uses.
        /// </summary>
        string                      gTipodeObjeto;
        /// <summary>
        /// This is the folder from which Values.xml, Plantilla.rdl and Tablas.xml are loaded,
        /// joined with a backslash.
        /// </summary>
        string                      gRutaEjecutable;

        //Constructor. Aquí se reciben el StreamReader y el booleano que indican si la forma manejará póliza
        //también se carga la plantilla solamente y se almacena en memoria, ya que una vez
        //analizada la info RTM, se añadirá a la plantilla en memoria, y al final se escribirá el doc
        public XMLParser(StreamReader aReaderRtm, Boolean aConPoliza, string aRutaEjecutable)
        {
            gReaderRtm = aReaderRtm;
            gRutaEjecutable = aRutaEjecutable;
            // With a null XmlResolver, Load does not resolve external resources such as a
            // referenced DTD.
            gXMLValues.XmlResolver = null;
            gXMLPlantilla.XmlResolver = null;
            try
            {
                // Only XmlException is caught. A malformed file is shown in a message box and
                // construction continues with that document left unloaded. gConPoliza then stays
                // false because its assignment comes after both loads.
                gXMLValues.Load(gRutaEjecutable + "\\Values.xml");
                gXMLPlantilla.Load(gRutaEjecutable + "\\Plantilla.rdl");
                gConPoliza = aConPoliza;
            }
            catch(XmlException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            
            gTipodeObjeto = "";
        }
        //Destructor. Sirve para sacar del XmlDoc el elemento raíz y null a los objetos.
        //Así mantenemos la memoria por lisa en todo momento
        ~XMLParser()
        {
            gXMLPlantilla = null;
            gXMLValues = null;
        }
        //Función para obtener las medidas de las hojas en uso.
        public void mObtenerMargenes()
        {
            // This is the first pass over the whole stream. Page properties go straight into the
            // template, and band heights and positions go into the arrays. Each value is taken
            // from two characters after the first "=", so after quote removal "mmPaperHeight =
            // 279400" yields "279400".
            string aCadenaRTM = ""; 
            int    lContIndice = 0;
            double    lValor=0;
            bool bestanaprial = false;
            bool bpostanaprial = false;
            // Relative paths such as "PageHeight" are resolved from the Report element, while
            // paths starting with "/" are absolute.
            System.Xml.XmlNode lObjectElement = gXMLPlantilla.SelectSingleNode("/Report");
            do
            {
                aCadenaRTM = gReaderRtm.ReadLine();
                aCadenaRTM = aCadenaRTM.Replace("'", "");
                if (aCadenaRTM.IndexOf("mmPaperHeight") != -1)
                {
                    lContIndice = aCadenaRTM.IndexOf("=") + 2;
                    aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                    // For example, 279400 becomes 27.94 and is written as "27.94cm" into
                    // PageHeight, the body height and List1's height.
                    gAltoPapel = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                    var lNode = lObjectElement.SelectSingleNode("PageHeight");
                    lNode.InnerText = gAltoPapel + "cm";
                    lNode = lObjectElement.SelectSingleNode("/Report/Body/Height");
                    lNode.InnerText = gAltoPapel + "cm";
                    lNode = lObjectElement.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/Height");
                    lNode.InnerText = gAltoPapel + "cm";
                }
                else if (aCadenaRTM.IndexOf("mmPaperWidth") != -1)
                {
                    lContIndice = aCadenaRTM.IndexOf("=") + 2;
                    aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                    gAnchoPapel = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                    var lNode = lObjectElement.SelectSingleNode("PageWidth");
                    lNode.InnerText = gAnchoPapel + "cm";
                    // This relative "Width" is the Report element's own Width child, not the
                    // body's.
                    lNode = lObjectElement.SelectSingleNode("Width");
                    lNode.InnerText = gAnchoPapel + "cm";
                    lNode = lObjectElement.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/Width");
                    lNode.InnerText = gAnchoPapel + "cm";
                }
                else if (aCadenaRTM.IndexOf("mmMarginBottom") != -1)
                {
                    lContIndice = aCadenaRTM.IndexOf("=") + 2;
                    aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                    lValor = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                    var lNode = lObjectElement.SelectSingleNode("BottomMargin");
                    lNode.InnerText = lValor + "cm";
                }
                else if (aCadenaRTM.IndexOf("mmMarginLeft") != -1)
                {
                    lContIndice = aCadenaRTM.IndexOf("=") + 2;
                    aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                    lValor = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                    var lNode = lObjectElement.SelectSingleNode("LeftMargin");
                    lNode.InnerText = lValor + "cm";
                }
                else if (aCadenaRTM.IndexOf("mmMarginRight") != -1)
                {
                    lContIndice = aCadenaRTM.IndexOf("=") + 2;
                    aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                    lValor = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                    var lNode = lObjectElement.SelectSingleNode("RightMargin");
                    lNode.InnerText = lValor + "cm";
                }
                else if (aCadenaRTM.IndexOf("mmMarginTop") != -1)
                {
                    lContIndice = aCadenaRTM.IndexOf("=") + 2;
                    aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                    lValor = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                    var lNode = lObjectElement.SelectSingleNode("TopMargin");
                    lNode.InnerText = lValor + "cm";
                }
                // Logica para obtener la altura y posición de todos los grupos
                else if (aCadenaRTM.IndexOf("TppHeaderBand") != -1
                    || aCadenaRTM.IndexOf("TppGroupHeaderBand") != -1)
                {
                    // The inner loop reads ahead until both mmHeight and mmPrintPosition have been
                    // seen for this band, stores them at slot gNumGpoEnc, and moves to the next
                    // slot. The two flags are reset only when both are set.
                    do
                    {
                        aCadenaRTM = gReaderRtm.ReadLine();
                        if (aCadenaRTM.IndexOf("mmHeight") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            gAlturaGpoEncabezado[gNumGpoEnc] = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                            bestanaprial = true;
                        }
                        else if (aCadenaRTM.IndexOf("mmPrintPosition") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            gPosImpGpoEncabezado[gNumGpoEnc] = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                            bpostanaprial = true;
                        }
                        if (bestanaprial == true && bpostanaprial == true)
                        {
                            bestanaprial=false;
                            bpostanaprial=false;
                            gNumGpoEnc += 1;
                            break;
                        }
                    } while (gReaderRtm.Peek() != -1);
                }
                else if (aCadenaRTM.IndexOf("TppFooterBand") != -1
                    || aCadenaRTM.IndexOf("TppGroupFooterBand") != -1)
                {
                    // Footer bands follow the same two-flag scheme as header bands, using the
                    // footer tables and gNumGpoFtb.
                    do
                    {
                        aCadenaRTM = gReaderRtm.ReadLine();
                        if (aCadenaRTM.IndexOf("mmHeight") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            gAlturaGpoPieDePagina[gNumGpoFtb] = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                            bestanaprial = true;
                        }
                        else if (aCadenaRTM.IndexOf("mmPrintPosition") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            gPosImpGpoPieDePagina[gNumGpoFtb] = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                            bpostanaprial = true;
                        }
                        if (bestanaprial == true && bpostanaprial == true)
                        {
                            bestanaprial = false;
                            bpostanaprial = false;
                            gNumGpoFtb += 1;
                            break;
                        }
                    } while (gReaderRtm.Peek() != -1);
                }
                else if (aCadenaRTM.IndexOf("TppDetailBand") != -1)
                {
                    // The detail band is stored in single fields, so a later detail band
                    // overwrites an earlier one. PrintCount is also captured here.
                    do
                    {
                        aCadenaRTM = gReaderRtm.ReadLine();
                        if (aCadenaRTM.IndexOf("PrintCount") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            // PrintCount is a line count, so it is parsed as an integer and not
                            // passed through mMilesimasAPulgadas.
                            gPrintCount = Int32.Parse(aCadenaRTM);
                        }
                        if (aCadenaRTM.IndexOf("mmHeight") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            gAlturaDetalle = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                            bestanaprial = true;
                        }
                        else if (aCadenaRTM.IndexOf("mmPrintPosition") != -1)
                        {
                            lContIndice = aCadenaRTM.IndexOf("=") + 2;
                            aCadenaRTM = aCadenaRTM.Substring(lContIndice);
                            gPosImpDetalle = Double.Parse(mMilesimasAPulgadas(aCadenaRTM));
                            bpostanaprial = true;
                        }
                        if (bestanaprial == true && bpostanaprial == true)
                        {
                            bestanaprial = false;
                            bpostanaprial = false;
                            break;
                        }
                    } while (gReaderRtm.Peek() != -1);
                }
            } while (gReaderRtm.Peek() != -1);

            //Posicionamos el puntero al inicio del archivo para volver a leerlo y buscar los componentes y sus propiedades
            gReaderRtm.BaseStream.Seek(0, SeekOrigin.Begin);
            // The counters were left one past the last stored band, so they are stepped back to
            // the band count. For example, two header bands leave gNumGpoEnc at 3, which becomes
            // 2.
            gNumGpoEnc -= 1;
            gNumGpoFtb -= 1;
            // This turns the line count into total detail height: PrintCount 12 with a detail
            // height of 0.5 gives 6.
            gPrintCount = gPrintCount * gAlturaDetalle;
            mPosicionRealSecciones();
        }

        /// <summary>
        /// This fills print positions left at 0 by stacking bands. Each header after the first
        /// starts where the previous header ends. The detail starts after the last header. The last
        /// footer starts after the detail lines, and footer i takes footer i+1's position plus its
        /// height. Example: header 1 at 0 with height 2.5 and header 2 at 0 with height 1 give
        /// header 2 at 2.5 and detail at 3.5; with gPrintCount 6 the last footer sits at 9.5.
        /// </summary>
        public void mPosicionRealSecciones()
        {
         //===================== PARA OBTENER LAS POSICIONES REALES DE LOS GRUPOS EN FORMA PREIMPRESA -- INICIO

            int gI;
            // Header 1 keeps whatever position was read, so filling starts at the second header.
            for(gI = 2; gI <= gNumGpoEnc; gI++)
            {
                if(gPosImpGpoEncabezado[gI] == 0)
                {
                    gPosImpGpoEncabezado[gI] = gPosImpGpoEncabezado[gI - 1] + gAlturaGpoEncabezado[gI - 1];    
                }
            }
            if(gPosImpDetalle == 0)
            {
                // After the loop gI is gNumGpoEnc + 1, so gI - 1 is the last header. With no
                // headers gNumGpoEnc is 0, gI stays 2, and slot 1 is still 0, which puts the
                // detail at 0.
                gPosImpDetalle = gPosImpGpoEncabezado[gI - 1] + gAlturaGpoEncabezado[gI - 1];
            }
            // The loop counts down from the last footer to 1. With no footers gNumGpoFtb is 0 and
            // the body never runs.
            for(gI = gNumGpoFtb; gI <= gNumGpoFtb && gI > 0; gI--)
            {
                if (gPosImpGpoPieDePagina[gI] == 0 && gI < gNumGpoFtb)
                {
                    gPosImpGpoPieDePagina[gI] = gPosImpGpoPieDePagina[gI + 1] + gAlturaGpoPieDePagina[gI + 1];
                }
                else if (gPosImpGpoPieDePagina[gI] == 0 && gI == gNumGpoFtb)
                {                    
                    // The last footer is placed after all detail lines: detail at 3.5 plus
                    // gPrintCount 6 gives 9.5.
                    gPosImpGpoPieDePagina[gI] = gPosImpDetalle + (gPrintCount);
                }
            }
            // The counters go back to 1 so mGenerarLista takes band entries in the same order the
            // second pass meets the bands.
            gNumGpoEnc = 1;
            gNumGpoFtb = 1;

        //===================== PARA OBTENER LAS POSICIONES REALES DE LOS GRUPOS EN FORMA PREIMPRESA -- FIN
        }

        /// <summary>
        /// This runs the whole conversion and returns the filled template. It returns null when a
        /// subreport line is met, in which case the template still holds whatever was already
        /// imported.
        /// </summary>
        public XmlDocument mLeeryOrdenar(string aNombrePlantilla)
        {
            // r lists the object types turned into Textboxes, and rSecciones lists the lines that
            // start a band.
            Regex r = new Regex("TppDBText|TppDBMemo|TppLabel|TppCalc|TppDBCalc");
            Regex rSecciones = new Regex("TppDetailBand|TppHeaderBand|TppFooterBand|TppGroupHeaderBand|TppGroupFooterBand|TppSubReport");
            string    aCadenaRTM = "";
            string[] aTokens;
            string[] bTokens;
            // This is the shared property buffer. Only slots 1 to 11 are used; mObtieneValor fills
            // them and mArmaXML empties them after each object.
            string[] aValores = new string[100];
            // Sized for one list per header, footer and detail band, and indexed by list number
            // from 2.
            int[]    aSeccion = new int[gAlturaGpoEncabezado.Length + gAlturaGpoPieDePagina.Length + 2];
            int      aContadorSeccion = 0;
            bool lEncontrado = false;
            bool lTerminaProceso = false;
            // This counts nested objects of other types inside the current band, so their own
            // "end" lines are not taken as the band's end.
            int lProfundidad = 0;
            // This must run first: it fills the band tables, rewinds the reader and resets the
            // band counters.
            mObtenerMargenes();
            do
            {
                aCadenaRTM = gReaderRtm.ReadLine();
                // Lines outside any band are skipped until a band line appears.
                if (rSecciones.Match(aCadenaRTM).Success)
                {
                    if (aCadenaRTM.IndexOf("TppHeaderBand") != -1 || aCadenaRTM.IndexOf("TppGroupHeaderBand") != -1)
                        gSeccion = kHeader;
                    else if (aCadenaRTM.IndexOf("TppDetailBand") != -1)
                        gSeccion = kBody;
                    else if (aCadenaRTM.IndexOf("TppFooterBand") != -1 || aCadenaRTM.IndexOf("TppGroupFooterBand") != -1)
                        gSeccion = kFooter;
                    // The list is created before the band's objects are read, because mArmaXML
                    // appends into Lista<gNumLista>. When the band's height is 0, no list is
                    // created and gNumLista still names the previous list, so this band's objects
                    // go there.
                    mGenerarLista(aSeccion, aContadorSeccion);
                    aContadorSeccion += 1;
                    do
                    {
                        aCadenaRTM = gReaderRtm.ReadLine();
                        // Quotes are stripped so the keyword tests and the "end" comparison work
                        // on bare text.
                        aCadenaRTM = aCadenaRTM.Replace("'", "");
                        
                        //Para cancelar el procesamiento si encuentra un subreporte
                        if (aCadenaRTM.IndexOf("TppSubReport") != -1)
                        {
                            lTerminaProceso = true;
                            break;
                        }
                        
                        // A line holding only "end" closes the current band once every nested
                        // object opened in it is closed, and the outer loop then looks for the
                        // next band.
                        if (aCadenaRTM.Trim() == "end")
                        {
                            if (lProfundidad == 0)
                                break;
                            lProfundidad -= 1;
                        }
                        else if (aCadenaRTM.Trim().StartsWith("object ") && !r.Match(aCadenaRTM).Success)
                        {
                            // Converted object types are excluded here because their own "end" is
                            // consumed by the property loop below and never reaches this check.
                            lProfundidad += 1;
                        }
                        if (r.Match(aCadenaRTM).Success)
                        {
                            // The type must appear as its own space-separated token. A line where
                            // it occurs only inside a longer token passes the regex but matches no
                            // case, so no Textbox is built.
                            aTokens = aCadenaRTM.Split(' ');
                            foreach (string aToken in aTokens)
                            {
                                switch (aToken)
                                {
                                    case "TppDBText":
                                    case "TppDBMemo":
                                    case "TppLabel":
                                    case "TppCalc":
                                    case "TppDBCalc":
                                        gTipodeObjeto = aToken;
                                        // Property lines are read until one contains a token that
                                        // trims to "end", and every earlier line goes to
                                        // mObtieneValor. The first such line closes the object,
                                        // whichever object it belongs to.
                                        while (gReaderRtm.Peek() != -1)
                                        {
                                            #region "Para evitar buscar un control contenido dentro de otro. Cuerpo de control"
                                                aCadenaRTM = gReaderRtm.ReadLine();
                                                bTokens = aCadenaRTM.Split(' ');
                                                foreach (string bToken in bTokens)
                                                {
                                                    if(bToken.Trim() == "end")
                                                        lEncontrado = true;
                                                }
                                                if (lEncontrado == false)
                                                {
                                                    mObtieneValor(aCadenaRTM, ref aValores);
                                                }
                                                else
                                                {
                                                    lEncontrado = false;
                                                    break;
                                                }
                                            #endregion
                                        }
                                        // The Textbox is built from whatever slots this object
                                        // set; slots it never set are still null from the previous
                                        // reset.
                                        mArmaXML(aValores);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }   
                    } while (gReaderRtm.Peek() != -1);           
                }
            } while (lTerminaProceso == false && gReaderRtm.Peek() != -1 );
            if (lTerminaProceso == false)
            {
                mAnalizarListas(aSeccion);
                mAgregaTablas(aNombrePlantilla);
                return gXMLPlantilla;
            }
            return null;
        }
        
        /// <summary>
        /// This creates the List for the band just entered, using that band's height and position
        /// from the tables. It advances the header or footer counter so the next band of that kind
        /// reads the next entry, and records the list's section in aSeccion for mAnalizarListas.
        /// </summary>
        public void mGenerarLista(int[] aSeccion, int aContSeccion)
        {
            XmlDocument gXMLListaEncabezado = new XmlDocument();
            XmlDocument gXMLListaGrupos = new XmlDocument();
            XmlDocument gXMLRectanguloPreimp = new XmlDocument();
            double lAltura = 0.0;
            double lPosImp = 0.0;
            if (gSeccion == kBody)
            {
                lAltura = gAlturaDetalle;
                lPosImp = gPosImpDetalle;
            }
            else if (gSeccion == kHeader)
            {
                lAltura = gAlturaGpoEncabezado[gNumGpoEnc];
                lPosImp = gPosImpGpoEncabezado[gNumGpoEnc];
                gNumGpoEnc += 1;
            }
            else if (gSeccion == kFooter)
            {
                lAltura = gAlturaGpoPieDePagina[gNumGpoFtb];
                lPosImp = gPosImpGpoPieDePagina[gNumGpoFtb];
                gNumGpoFtb += 1;
            }

            //Si encuentra contenido en el detalle creamos el rectángulo para generar las líneas del detalle de forma preimpresa
            if (lAltura != 0.0 && gSeccion == kBody && gConPoliza == true)
            {
                // The rectangle is as tall as all detail lines (gPrintCount) and sits at the
                // detail position, and the detail list is then placed inside it.
                gXMLRectanguloPreimp.LoadXml("<Rectangle Name='Rectangle1'>"
                    + "<Height>" + gPrintCount + "cm</Height>"
                    + "<Width>" + gAnchoPapel + "cm</Width>"
                    + "<Left>0.0cm</Left>"
                    + "<Top>" + lPosImp + "cm</Top>"
                    + "<ReportItems>"
                        + "</ReportItems>"
                    + "</Rectangle>"
                );
                // Inside the rectangle, the list is positioned relative to it, so its Top becomes
                // 0.
                lPosImp = 0.00;
                mImportaNodoCompleto("/Report/Body/ReportItems/List[@Name='List1']/ReportItems", gXMLRectanguloPreimp);
            }
            if (lAltura != 0.0)
            {
                gNumLista += 1;// Sólo se suma aquí porque la lista se añade a la plantilila sólo si se encuentran objetos dentro de la sección
                // The list's number matches its aSeccion index and the paths used by mArmaXML and
                // mAnalizarListas. Numbers are concatenated with double.ToString.
                gXMLListaEncabezado.LoadXml("<List Name='Lista" + gNumLista + "'>"
                    + "<Height>" + lAltura + "cm</Height>"
                    + "<Width>" + gAnchoPapel + "cm</Width>"
                    + "<Left>0.0cm</Left>"
                    + "<Top>" + lPosImp + "cm</Top>"
                    + "<Style>"
                        + "<BorderStyle>"
                            + "<Default>Dotted</Default>"
                            + "<Left>Dotted</Left>"
                            + "<Right>Dotted</Right>"
                            + "<Top>Dotted</Top>"
                            + "<Bottom>Dotted</Bottom>"
                        + "</BorderStyle>"
                        + "<BorderColor>"
                            + "<Default>Black</Default>"
                            + "<Left>Black</Left>"
                            + "<Right>Black</Right>"
                            + "<Top>Black</Top>"
                            + "<Bottom>Black</Bottom>"
                        + "</BorderColor>"
                        + "<BorderWidth>"
                            + "<Default>1pt</Default>"
                            + "<Left>1pt</Left>"
                            + "<Right>1pt</Right>"
                            + "<Top>1pt</Top>"
                            + "<Bottom>1pt</Bottom>"
                        + "</BorderWidth>"
                    + "</Style>"
                    + "<ReportItems>"
                        + "</ReportItems>"
                    + "</List>"
                );
                // With the 22-slot array, this index stays in range while the header and footer
                // counts stay within their tables.
                aSeccion[gNumLista] = gSeccion;
                if (gConPoliza == true && gSeccion == kBody)
                {
                    // The target must match where mArmaXML and mAnalizarListas look for this list:
                    // under Rectangle1 for the detail band with póliza, otherwise directly under
                    // List1.
                    mImportaNodoCompleto("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/Rectangle[@Name='Rectangle1']/ReportItems", gXMLListaEncabezado);
                }
                else
                {
                    mImportaNodoCompleto("/Report/Body/ReportItems/List[@Name='List1']/ReportItems", gXMLListaEncabezado);
                }
                // *******Solo para encabezdos y pies******//
                    //logica para agregar los group
                if (gConPoliza == true)
                {
                    if (gSeccion == kHeader || gSeccion == kFooter)
                    {
                        // Header and footer lists are grouped on the Cheques_Folio field. The
                        // grouping is imported into the list created just above, so that list must
                        // exist first.
                        gXMLListaGrupos.LoadXml("<Grouping Name='GrupoLista" + gNumLista + "'>"
                        + "<PageBreakAtStart>false</PageBreakAtStart>"
                        + "<PageBreakAtEnd>false</PageBreakAtEnd>"
                        + "<GroupExpressions>"
                            + "<GroupExpression>=Fields!Cheques_Folio.Value</GroupExpression>"
                        + "</GroupExpressions>"
                        + "</Grouping>"
                    );
                        mImportaNodoCompleto("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/List[@Name='Lista" + gNumLista + "']", gXMLListaGrupos);
                        gXMLListaGrupos.RemoveAll();
                    }
                }
                        //Fin lógica grupos
                //**************************************//
            }
        }
        
        /// <summary>
        /// This parses one property line and stores its value in the aValores slot chosen by the
        /// keyword it contains. Keywords are tested in a fixed order, the first match wins, and
        /// lines matching none are ignored. Quotes and brackets are removed first, so "DataField =
        /// 'Folio'" yields "Folio".
        /// </summary>
        public void mObtieneValor(string alCadenaRTM, ref string[] aValores)
        {
            int lContIndice;
            string lNombreCorto = "";
            alCadenaRTM = alCadenaRTM.Replace("'", "");
            alCadenaRTM = alCadenaRTM.Replace("[", "");
            alCadenaRTM = alCadenaRTM.Replace("]", "");
            // Quotes are already gone at this point, so the two characters skipped are the "=" and
            // the space after it.
            lContIndice = alCadenaRTM.IndexOf("=") + 2; //+2 para quitar el = y el primer '
            // The property holding the object's name depends on its type: DataField for data-bound
            // text, memo and calc, Caption for labels, and CustomType for TppCalc.
            if (gTipodeObjeto == "TppDBText" || gTipodeObjeto == "TppDBMemo" || gTipodeObjeto == "TppDBCalc")
            {
                lNombreCorto = "DataField";
            }
            else if (gTipodeObjeto == "TppLabel")
            {
                lNombreCorto = "Caption";
            }
            else if (gTipodeObjeto == "TppCalc")
            {
                lNombreCorto = "CustomType";
            }
            if (alCadenaRTM.IndexOf(lNombreCorto) != -1)
            {//Guarda el nombre del objeto
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kNombreCampo] = alCadenaRTM;
            }
            else if (alCadenaRTM.IndexOf("Alignment") != -1)
            {//Tomar la alineacion
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kAlineacion] = alCadenaRTM;
            }
            else if (alCadenaRTM.IndexOf("DisplayFormat") != -1)
            {//Obtener el formato en cualquiera de los casos (number,currency,dd/mm/yy)
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                // Only the part before the first ";" is kept, so "#,0.00;-#,0.00" becomes
                // "#,0.00". Without a ";" the whole value is kept.
                lContIndice = alCadenaRTM.IndexOf(";");
                if (lContIndice == -1)
                    lContIndice = alCadenaRTM.Length;
                alCadenaRTM = alCadenaRTM.Substring(0,lContIndice);
                aValores[kFormato] = alCadenaRTM;
            }
            else if (alCadenaRTM.IndexOf("Font.Color") != -1)
            {
                // This skips two more characters than other properties, so "Font.Color = clBlack"
                // becomes "Black".
                alCadenaRTM = alCadenaRTM.Substring(lContIndice+2); //Quitar el prefijo
                aValores[kColor] = alCadenaRTM;
            }
            else if (alCadenaRTM.IndexOf("Font.Name") != -1)
            {//Tomar la fuente
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kTipoDeLetra] = alCadenaRTM;
            }
            else if (alCadenaRTM.IndexOf("Font.Size") != -1)
            {
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kTamanioLetra] = alCadenaRTM ;
            }
            else if (alCadenaRTM.IndexOf("Font.Style") != -1)
            {
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kFontStyle] = alCadenaRTM;
            }
            else if (alCadenaRTM.IndexOf("mmHeight") != -1)
            {
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                // Sizes and offsets are converted and given a "cm" suffix; for example 12700
                // becomes "1.27cm".
                aValores[kHeight] = alCadenaRTM;
                aValores[kHeight] = mMilesimasAPulgadas(aValores[kHeight]) + "cm";
            }
            else if (alCadenaRTM.IndexOf("mmLeft") != -1)
            {
              alCadenaRTM = alCadenaRTM.Substring(lContIndice);
              aValores[kLeft] = alCadenaRTM;
              aValores[kLeft] = mMilesimasAPulgadas(aValores[kLeft]) +"cm";
              

            }
            else if (alCadenaRTM.IndexOf("mmTop") != -1)
            {
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kTop] = alCadenaRTM;
                aValores[kTop] = mMilesimasAPulgadas(aValores[kTop]) + "cm";

            }
            else if (alCadenaRTM.IndexOf("mmWidth") != -1)
            {
                alCadenaRTM = alCadenaRTM.Substring(lContIndice);
                aValores[kWidth] = alCadenaRTM;
                aValores[kWidth] = mMilesimasAPulgadas(aValores[kWidth]) + "cm";

            }
        }

        /// <summary>
        /// This builds one Textbox element from the collected slots and appends it to the
        /// ReportItems of the current list Lista&lt;gNumLista&gt;, clearing each slot after use.
        /// The name is a prefix plus gCont: data fields use their dictionary Text, labels use
        /// "Etiqueta" and calcs use "Formula", giving for example "Etiqueta7".
        /// </summary>
        public void mArmaXML(string[] aValores)
        {
            string[] lColorFont;
            string lTextoDatafield = "";
            XmlDocument lXMLObjetos = new XmlDocument();
            lXMLObjetos.RemoveAll();
            //Lógica para asignar nombre al objeto 
            if(gTipodeObjeto == "TppDBText" || gTipodeObjeto == "TppDBMemo")
                lTextoDatafield = mObtenDatosDiccionario(aValores[kNombreCampo], "Text");
            else if (gTipodeObjeto == "TppLabel")
                lTextoDatafield = "Etiqueta";
            else if (gTipodeObjeto == "TppCalc" || gTipodeObjeto == "TppDBCalc")
                lTextoDatafield = "Formula";
            //Crear primer nodo - TextBox
            System.Xml.XmlElement xmlElementXMLObjetos = lXMLObjetos.CreateElement("Textbox");
            // gCont is shared across all bands, so Textbox names stay distinct within the report.
            xmlElementXMLObjetos.SetAttribute("Name", lTextoDatafield + gCont);
            lXMLObjetos.AppendChild(xmlElementXMLObjetos);
            gCont += 1;
            //Fin lógica
            //Posicionamiento del objeto
            System.Xml.XmlElement xmlCoordenadas = lXMLObjetos.CreateElement("Top");
            // Elements are appended in the order Top, Left, Width, Height, Text, Value, CanGrow,
            // Style. Each slot is nulled right after it is copied.
            xmlCoordenadas.InnerText = aValores[kTop];
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            aValores[kTop] = null;
            xmlCoordenadas = lXMLObjetos.CreateElement("Left");
            xmlCoordenadas.InnerText = aValores[kLeft];
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            aValores[kLeft] = null;
            xmlCoordenadas = lXMLObjetos.CreateElement("Width");
            xmlCoordenadas.InnerText = aValores[kWidth] ;
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            aValores[kWidth] = null;
            xmlCoordenadas = lXMLObjetos.CreateElement("Height");
            xmlCoordenadas.InnerText = aValores[kHeight];
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            aValores[kHeight] = null;
            //Texto
            xmlCoordenadas = lXMLObjetos.CreateElement("Text");
            // Calc fields are looked up with the overload that matches entries typed TppDBCalc.
            // Everything else uses name and section.
            if (gTipodeObjeto != "TppDBCalc")
                xmlCoordenadas.InnerText = mObtenDatosDiccionario(aValores[kNombreCampo], "Text");
            else
                xmlCoordenadas.InnerText = mObtenDatosDiccionario(aValores[kNombreCampo], "Text", "TppDBCalc");
            
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);//agrega texto
            xmlCoordenadas = lXMLObjetos.CreateElement("Value");
            if (gTipodeObjeto != "TppDBCalc")
                xmlCoordenadas.InnerText = mObtenDatosDiccionario(aValores[kNombreCampo], "Value");
            else
                xmlCoordenadas.InnerText = mObtenDatosDiccionario(aValores[kNombreCampo], "Value", "TppDBCalc");

            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            aValores[kNombreCampo] = null;
            //La propiedad Growth 
            xmlCoordenadas = lXMLObjetos.CreateElement("CanGrow");
            xmlCoordenadas.InnerText = "false";
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            //Agrega nodo Style/
            xmlCoordenadas = lXMLObjetos.CreateElement("Style");
            xmlElementXMLObjetos.AppendChild(xmlCoordenadas);
            //Inicio de propiedades de estilo que pueden cambiar
            //Formato (notación de numero)
            System.Xml.XmlElement xmlFormat;
            // Format is written only when the object had a DisplayFormat line; the other style
            // elements are always written.
            if (aValores[kFormato] != null)
            {
                xmlFormat = lXMLObjetos.CreateElement("Format");
                xmlFormat.InnerText = aValores[kFormato];
                xmlCoordenadas.AppendChild(xmlFormat);
                aValores[kFormato] = null;
            }
            //Tamaño de letra
            xmlFormat = lXMLObjetos.CreateElement("FontSize");
            xmlFormat.InnerText = aValores[kTamanioLetra] + "pt";
            xmlCoordenadas.AppendChild(xmlFormat);
            aValores[kTamanioLetra] = null; 
            //Estilo de letra
            lColorFont = aValores[kFontStyle].Split(' ');
            foreach (string lTipoStyleFont in lColorFont)
            {
                if (lTipoStyleFont == "fsBold")
                {
                    xmlFormat = lXMLObjetos.CreateElement("FontWeight");
                    xmlFormat.InnerText = "Bold";
                    xmlCoordenadas.AppendChild(xmlFormat);
                }
                else if (lTipoStyleFont == "fsUnderline")
                {
                    xmlFormat = lXMLObjetos.CreateElement("TextDecoration");
                    xmlFormat.InnerText = "Underline";
                    xmlCoordenadas.AppendChild(xmlFormat);
                }
                else if (lTipoStyleFont == "fsItalic")
                {
                    xmlFormat = lXMLObjetos.CreateElement("FontStyle");
                    xmlFormat.InnerText = "Italic";
                    xmlCoordenadas.AppendChild(xmlFormat);
                }
            }
            lColorFont = null;
            //Tipo de fuente
            aValores[kFontStyle] = null;
            xmlFormat = lXMLObjetos.CreateElement("FontFamily");
            xmlFormat.InnerText = aValores[kTipoDeLetra];
            xmlCoordenadas.AppendChild(xmlFormat);
            aValores[kTipoDeLetra] = null;
            //Alineacion
            xmlFormat = lXMLObjetos.CreateElement("TextAlign");
            // Without an Alignment line the text is Left. With one, only taRightJustify or
            // taCenter set a value, so any other alignment leaves TextAlign empty.
            if (aValores[kAlineacion] != null)
            {
                string[] lAlineacion = aValores[kAlineacion].Split(' ');
                foreach (string lTipoAlineacion in lAlineacion)
                {
                    if (lTipoAlineacion == "taRightJustify")
                        xmlFormat.InnerText = "Right";
                    else if (lTipoAlineacion == "taCenter")
                        xmlFormat.InnerText = "Center";
                }
            }
            else
            {
                xmlFormat.InnerText = "Left";
            }
            xmlCoordenadas.AppendChild(xmlFormat);
            aValores[kAlineacion] = null;
            //Color de letra
            xmlFormat = lXMLObjetos.CreateElement("Color");
            xmlFormat.InnerText = aValores[kColor];
            xmlCoordenadas.AppendChild(xmlFormat);
            aValores[kColor] = null;
            //Fin de propiedades de estilo que pueden cambiar
            if (gConPoliza == true && gSeccion == kBody)
            {
                // The path mirrors where mGenerarLista placed the list: inside Rectangle1 for the
                // detail band with póliza, otherwise directly under List1.
                mImportaNodoCompleto("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/Rectangle[@Name='Rectangle1']/ReportItems/List[@Name='Lista" + gNumLista + "']/ReportItems", lXMLObjetos);
            }
            else
            {
                mImportaNodoCompleto("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/List[@Name='Lista" + gNumLista + "']/ReportItems", lXMLObjetos);
            }
        }
        //Función para encontrar el nombre de campo en tb_diccionario, si lo encuentra da el alias como se ve en forma impresa.
        //Algunos son nombres directos de diccionario de control maestro (SDK)
        public string mObtenDatosDiccionario(string aValor, string aDato)
        {
            // This first looks for a Campos entry with this name and the current gSeccion, then
            // for one with the name alone. It returns the inner text of its aDato child, or aValor
            // unchanged when neither entry exists.
            string aValorDiccionario = "";
            System.Xml.XmlNode lNodoCampo;
            System.Xml.XmlNode lNodoDato;
            System.Xml.XmlElement lXMLValuesRaiz = gXMLValues.DocumentElement;
            lNodoCampo = lXMLValuesRaiz.SelectSingleNode("descendant::Campos[@name='" + aValor + "' and @seccion='" + gSeccion + "']");
            if (lNodoCampo == null)
            {
                lNodoCampo = lXMLValuesRaiz.SelectSingleNode("descendant::Campos[@name='" + aValor + "']");
                if (lNodoCampo == null)
                {
                    return aValor;
                }
                else
                {
                    lNodoDato = lNodoCampo.SelectSingleNode(aDato);
                    aValorDiccionario = lNodoDato.InnerText;
                    return aValorDiccionario;
                }            
            }
            else{
                lNodoDato = lNodoCampo.SelectSingleNode(aDato);
                aValorDiccionario = lNodoDato.InnerText;
                return aValorDiccionario;
            }
        }

        /// <summary>
        /// This lookup ignores the section and only matches entries whose type attribute is
        /// TppDBCalc. When none matches, the name itself is returned.
        /// </summary>
        public string mObtenDatosDiccionario(string aValor, string aDato, string aTipoObjeto)
        {
            string aValorDiccionario = "";
            System.Xml.XmlNode lNodoCampo;
            System.Xml.XmlNode lNodoDato;
            System.Xml.XmlElement lXMLValuesRaiz = gXMLValues.DocumentElement;

            lNodoCampo = lXMLValuesRaiz.SelectSingleNode("descendant::Campos[@name='" + aValor + "' and @type='TppDBCalc']");
            if (lNodoCampo != null)
            {
                lNodoDato = lNodoCampo.SelectSingleNode(aDato);
                aValorDiccionario = lNodoDato.InnerText;
                return aValorDiccionario;
            }
            else
                return aValor;
        }
       
        //Función para convertir los milimetros que arroja RTM a pulgadas que es la medida para RDL.
        public string mMilesimasAPulgadas(string aValor)
        {
            // The value is parsed, rounded to two decimals, divided by 10000 and rounded again;
            // "279400" gives 27.94. Parse and ToString both use the current culture, so the result
            // parses back in mObtenerMargenes.
            double aValorEnPulgadas;
            aValorEnPulgadas = Double.Parse(aValor);
            aValorEnPulgadas = Math.Round(aValorEnPulgadas, 2);
            aValorEnPulgadas = aValorEnPulgadas / 10000;
            aValorEnPulgadas = Math.Round(aValorEnPulgadas, 2);
            return aValorEnPulgadas.ToString();
        }
        //Función importa el código del objeto al nodo Items y dentro de Report
        public void mImportaNodoCompleto(string aRutaNodo, XmlDocument aSeccionNodo)
        {
            // This deep-imports the root of aSeccionNodo into the template and appends it at
            // aRutaNodo. That node must already exist, which is why rectangles and lists are
            // imported before their contents.
            System.Xml.XmlNode newNode = gXMLPlantilla.ImportNode(aSeccionNodo.DocumentElement, true);
            //Obtenemos el nodo raíz Report
            gXMLPlantilla.SelectSingleNode(aRutaNodo).AppendChild(newNode);
        }

        /// <summary>
        /// This walks list numbers 2 to the last created and removes every list whose ReportItems
        /// has no children, using aSeccion to know whether the list lives inside Rectangle1. With
        /// póliza, the rectangle is then removed if nothing is left inside it. Afterwards gNumLista
        /// is one past the last list.
        /// </summary>
        public void mAnalizarListas(int[] aSeccion)
        {
            //Aquí se borran las listas que tengan 0 controles añadidos
            System.Xml.XmlNode lNodo;
            int aCont = gNumLista;
            // aNumSeccion advances together with gNumLista from 2, so aSeccion[aNumSeccion] is the
            // section of Lista<gNumLista>.
            int aNumSeccion=2;
            
            for (gNumLista = 2; gNumLista <= aCont; gNumLista += 1)
            {
                if(aSeccion[aNumSeccion] == kBody && gConPoliza == true)
                    lNodo = gXMLPlantilla.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/Rectangle[@Name='Rectangle1']/ReportItems/List[@Name='Lista" + gNumLista + "']/ReportItems");
                else
                    lNodo = gXMLPlantilla.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/List[@Name='Lista" + gNumLista + "']/ReportItems");
                if (!lNodo.HasChildNodes)
                {
                    try
                    {
                        if(aSeccion[aNumSeccion] == kBody && gConPoliza == true)
                            lNodo = gXMLPlantilla.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/Rectangle[@Name='Rectangle1']/ReportItems/List[@Name='Lista" + gNumLista + "']");
                        else
                            lNodo = gXMLPlantilla.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/List[@Name='Lista" + gNumLista + "']");
                        // The list is removed from its own parent, which is either List1's
                        // ReportItems or the rectangle's ReportItems.
                        lNodo.ParentNode.RemoveChild(lNodo);
                    }
                    catch (XmlException e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    }
                }
                aNumSeccion+=1;
            }
        //Borrar Rectangulo si no hay nada dentro del mismo
        if (gConPoliza == true)
            {
                // The rectangle goes only when every detail list inside it was removed above.
                lNodo = gXMLPlantilla.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/Rectangle[@Name='Rectangle1']/ReportItems");
                if (!lNodo.HasChildNodes)
                {
                    lNodo = gXMLPlantilla.SelectSingleNode("/Report/Body/ReportItems/List[@Name='List1']/ReportItems/Rectangle[@Name='Rectangle1']");
                    lNodo.ParentNode.RemoveChild(lNodo);
                }
            }

        }

        public void mAgregaTablas(string aNombrePlantilla)
        {
            // This loads Tablas.xml and copies three blocks from the Tabla entry whose value
            // attribute equals aNombrePlantilla. ReportParameters go after PageWidth, DataSets
            // after DataSources, and Diccionario into BriteVex.
            XmlDocument lXMLTablas = new XmlDocument();
            lXMLTablas.XmlResolver = null;
            lXMLTablas.Load(gRutaEjecutable + "\\Tablas.xml");
            // The template must already contain PageWidth, DataSources and BriteVex, because the
            // imported blocks are placed relative to them. A template name missing from Tablas.xml
            // makes ImportNode receive null.
            XmlNode lNodoTablas = gXMLPlantilla.ImportNode(lXMLTablas.SelectSingleNode("/Tablas/Tabla[@value='" + aNombrePlantilla + "']/ReportParameters"), true);
            gXMLPlantilla.SelectSingleNode("/Report").InsertAfter(lNodoTablas, gXMLPlantilla.SelectSingleNode("/Report/PageWidth"));
            lNodoTablas = gXMLPlantilla.ImportNode(lXMLTablas.SelectSingleNode("/Tablas/Tabla[@value='" + aNombrePlantilla + "']/DataSets"), true);
            gXMLPlantilla.SelectSingleNode("/Report").InsertAfter(lNodoTablas, gXMLPlantilla.SelectSingleNode("/Report/DataSources"));
            lNodoTablas = gXMLPlantilla.ImportNode(lXMLTablas.SelectSingleNode("/Tablas/Tabla[@value='" + aNombrePlantilla + "']/Diccionario"), true);
            gXMLPlantilla.SelectSingleNode("/Report/BriteVex").AppendChild(lNodoTablas);
        }
    }
}
