/*
 * Upload page for certificate material. On the first load it checks the login and hides the
 * MnuCerPub menu for sessions of the WebServices type. Button1_Click goes through every posted
 * file. A .cer file is sent base64-encoded to the digital storage service as a public certificate.
 * A .txt file is identified by markers on its first line and saved whole to a server path read
 * from configuration. Each file overwrites the text of lblMessageFiles, so after several files
 * only the last result's text shows. The finally block always registers a script that calls
 * processClose on the client.
 */
using System;
using HttpDefault.App_Code;
using TorvoTo.DigitalStorageServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TorvoTo.SessionsServices;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using System.IO;
using TorvoTo.ConfigurationServices;

namespace HttpDefault.App
{
    public partial class CerList : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Security.ValidLogin())
            {
                Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado.");
            }

            // The session-type lookup runs only on the first GET; postbacks from Button1 skip it.
            if (!Page.IsPostBack)
            {
                ObSession obSession = null;
                if (Session["ObSession"] == null)
                {
                    Response.Redirect("Logout.aspx");
                }
                else
                {
                    obSession = (ObSession)Session["ObSession"];
                }

                ISessionServices sessionService = new SessionServicesClient();
                // GetSession is asked for the stored session guid, or for an empty guid when no
                // ObSession exists.
                SaciEntities.Sessions.Session session = sessionService.GetSession(new SaciEntities.Sessions.Session() { guid = obSession != null ? obSession.Guid : "" });
                // Only WebServices sessions hide MnuCerPub; Addenda and any other type leave it
                // visible.
                if (session.aplication.type == SaciEntities.Sessions.Type.Addenda)
                {
                }
                else if (session.aplication.type == SaciEntities.Sessions.Type.WebServices)
                    MnuCerPub.Visible = false;
            }
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            lblMessageFiles.Text = "";
            // Messages start in the informational color and switch to red on any failure below.
            lblMessageFiles.Style["color"] = "#3a87ad";
            try
            {
                if (Request.Files.Count > 0)
                {
                    for (int i = 0; i < Request.Files.Count; i++)
                    {
                        // File inputs left empty in the form post are skipped.
                        if (!string.IsNullOrEmpty(Request.Files[i].FileName))
                        {
                            var f = Request.Files[i];
                            string fileName = f.FileName;
                            if (fileName.Contains("\\"))
                            {
                                // Cutting at the last backslash keeps the backslash itself, which
                                // does not affect the extension checks. For C:\certs\a.cer the
                                // name becomes \a.cer.
                                fileName = fileName.Substring(fileName.LastIndexOf('\\'));
                            }

                            // The extension checks are case-sensitive, so a name ending in .CER
                            // matches neither branch and is skipped without a message.
                            if (fileName.EndsWith(".cer"))
                            {
                                //Se guarda el certificado de SAT
                                DigitalStorageClient ws = new DigitalStorageClient();
                                byte[] src = null;
                                using (BinaryReader reader = new BinaryReader(f.InputStream))
                                {
                                    // Reads ContentLength bytes from the posted stream. Disposing
                                    // the reader also closes that stream.
                                    src = reader.ReadBytes(f.ContentLength);
                                }
                                if (src != null)
                                {
                                    try
                                    {
                                        // The service returns the certificate number, which is
                                        // shown to the user.
                                        string certificateNumber = ws.SetPublicCertificate(Convert.ToBase64String(src));
                                        lblMessageFiles.Text = "Se guardo correctamente el certificado con número " + certificateNumber;
                                    }
                                    catch (Exception ex)
                                    {
                                        // These numeric prefixes are removed from the service
                                        // message before it is shown. The failure is reported, and
                                        // the loop goes on to the next file.
                                        lblMessageFiles.Text = ex.Message.Replace("160899|", "").Replace("160408|", "").Replace("160409|", "");
                                        lblMessageFiles.Style["color"] = "red";
                                    }

                                }
                            }
                            else if (fileName.EndsWith(".txt"))
                            {
                                // Only the first line is read to decide which kind of list the
                                // file holds.
                                StreamReader sr = new StreamReader(f.InputStream);
                                var firstLine = sr.ReadLine();

                                // A first line containing edo_certificado is taken as the CSD
                                // certificate list. Because of the check order, a line holding
                                // both markers counts as the certificate list.
                                if (firstLine != null && firstLine.Contains("edo_certificado"))
                                {
                                    ConfigurationClient client = new ConfigurationClient();
                                    // The target is a full file path from the Fiscal
                                    // configuration, read into rfc. SaveAs writes the whole upload
                                    // to that path.
                                    var result = client.GetValue("Fiscal", "AppSettings", "FullPathCSDUpload");
                                    string rfc = (string)result;
                                    f.SaveAs(rfc);
                                    lblMessageFiles.Text = "El listado de certificados del SAT(CSD) se guardó correctamente en el servidor, el proceso de indexación puede tomar unos minutos.";
                                }
                                else if (firstLine != null && firstLine.Contains("NoAprobacion"))
                                {
                                    ConfigurationClient client = new ConfigurationClient();
                                    var result = client.GetValue("Fiscal", "AppSettings", "FullPathFoliosCFDUpload");
                                    string rfc = (string)result;

                                    f.SaveAs(rfc);
                                    lblMessageFiles.Text = "El listado de Folios autorizados por del SAT se guardó correctamente en el servidor, el proceso de indexación puede tomar unos minutos.";
                                    
                                }
                                else
                                {
                                    // A .txt file with neither marker, or an empty one, is
                                    // reported in red and not saved.
                                    lblMessageFiles.Text = "No se pudo identificar el contenido del archivo, verifique su información o vuelva a descargarlo del SAT";
                                    lblMessageFiles.Style["color"] = "red";
                                }

                            }
                        }
                    }
                }




            }
            catch (Exception ex)
            {

                // An exception not caught for a single certificate, such as a configuration or
                // save failure, stops the loop and is shown in red.
                lblMessageFiles.Text = "ERROR: " + ex.Message;
                lblMessageFiles.Style["color"] = "red";
            }
            finally
            {
                // Registered on success and on failure, so the client-side processClose function
                // runs after every upload attempt.
                ClientScript.RegisterStartupScript(this.GetType(),"script", "<script type=\"text/javascript\">processClose(); </script>");
            }
        }
    }
}
