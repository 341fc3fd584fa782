using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace ConvFormasPreimp
{
    public partial class frmConvertidor : System.Windows.Forms.Form
    {
        //construcor de forma
        public frmConvertidor()
        {
            InitializeComponent();
        }

 
        // Método para cargar(buscar)  los archov TXT de las formas preimpresas
        private void btnLoadForm_Click(object sender, EventArgs e)
        {
            // Only FileNotFoundException is caught here; any other exception propagates to the
            // caller.
            try
            {
                if ( Dialogo.ShowDialog() == DialogResult.OK  )
                {
                    // The source folder always follows the latest selection, while the output and
                    // log folders take it only when still empty, so a folder the user already
                    // chose is kept.
                    txtRutaFormas.Text = Path.GetDirectoryName(Dialogo.FileName);    

                    if (txtRuta.Text == "")
                    {
                        txtRuta.Text = Path.GetDirectoryName(Dialogo.FileName);      
                    }
                    // direccionar a la ruta por omisión para guardar los archivos log
                    if (txtBitacora.Text == "")
                    {
                        txtBitacora.Text = Path.GetDirectoryName(Dialogo.FileName);  
                    }
                }
                else
                {
                    // Cancelling leaves every path field as it was.
                    return;
                }
            }
            catch (FileNotFoundException FE)
            {
                MessageBox.Show(FE.Message);
            }
        }

        // Boton para la dirección destino
        private void btnF3_Click(object sender, EventArgs e)
        {
            // Mostrar el cuado de dialogo y direccionar a la ruta por omisión (listado de archivos)
            brwBuscar.SelectedPath = txtRuta.Text;
            // SelectedPath is preset to the current output folder, so the dialog opens there; a
            // cancelled dialog leaves txtRuta unchanged.
            if (brwBuscar.ShowDialog() == DialogResult.OK)
            {
                // mostrar ruta seleccionada
                txtRuta.Text = brwBuscar.SelectedPath;
            }
        }


        // Boton para salir de la aplicación
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // Accion ejecutr¡a por el boton inciar proceso
        private void btnProcesar_Click(object sender, EventArgs e)
        {
            // Only FileNotFoundException is handled; other exceptions propagate.
            try
            {
                // para obtener el archivo cargado
                StreamReader original;
                // declarar instacia de la clase para leer y conver en nuevo archv .rdl
                XMLParser ObjetoConver;
                // variable para guardar el resgitro del archivo .rdl
                XmlDocument ObjArchvRDL = new XmlDocument();
                // para obtener el nombre del archivo cargado 
                string nombreArch = null;
                //  para obtener la ruta del ejecutable
                string rutaEjec = null;
                //  para concatenar los nombre de los archs que no se convirtieron por tiene secc subreporte
                string MostrarInfo = null;
                
                //  varaibles para control de proceso
                int ConBarraAv = 0;
                // The count of selected files is fixed here; the finish message appears only when
                // the processed counter reaches it, so every branch below must advance that
                // counter exactly once per file.
                int iTAchivos = 0;
                // para caer config de plantilla por default
                bool idLayout = false;

                // obtener el numero de archcargado
                iTAchivos = Dialogo.FileNames.Length;

                // las plantillas en posición impar usan la configuración alterna
                if (lbxPlantillas.SelectedIndex % 2 != 0)
                {
                    // Odd positions (1, 3, …) switch to the alternate layout. With no selection
                    // SelectedIndex is -1, and -1 % 2 is -1, so this is also set, but the
                    // missing-template check below stops processing first.
                    idLayout = true;
                }
                
                // obtener la ruta del ejecuta  para acceder a las palntillas
                rutaEjec = Application.StartupPath;
                
                // Bucle para precesar l oarchivos en forma individial
                if (lbxPlantillas.SelectedItem != null)
                {
                    // ConBarraAv doubles as the index into FileNames for the current file's name,
                    // so it stays in step with this loop only while each pass increments it once.
                    foreach (string origen in Dialogo.FileNames)
                    {
                        // Obtener el contenido del archivo cargado
                        original = new StreamReader(origen, System.Text.Encoding.Default);
                    
                        // Guardar el Nombre del Archv cargado
                        nombreArch = Path.GetFileNameWithoutExtension(Dialogo.FileNames[ConBarraAv]);
                        
                        // Liberar el cuadro de dialogo
                        Dialogo.Dispose();

                        // sacar el objeto y realizar el proceso de conver
                        ObjetoConver = new XMLParser(original, idLayout, rutaEjec);

                        // sacar el xml
                        ObjArchvRDL = ObjetoConver.mLeeryOrdenar(lbxPlantillas.SelectedItem.ToString());

                        // verificar que se obtuvo el xml y que las rutas no sean nulas
                        if ((ObjArchvRDL != null) && (txtRuta.Text != null) && (txtRutaFormas.Text != null))
                        {
                            // Verificar que no exista el archivo para preguntar al usuario y luego sobreescribirlo
                            if (File.Exists(txtRuta.Text + "//" + nombreArch + ".rdl"))
                            {
                                if (MessageBox.Show("Ya existe el archivo " + nombreArch + ". ¿Desea sobreescribirlo?", 
                                                    "Convertidor de Formas Preimpresas", 
                                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // Guardar el archivo RDL
                                    ObjArchvRDL.Save(txtRuta.Text + "//" + nombreArch + ".rdl");
                                    ConBarraAv++;

                                    //cerrar el archivo
                                    original.Close();
                                    original = null;
                                }
                                else  // Si no se quiso sobreescribir el archivo avanzar en el contador de archivos
                                {
                                    // A declined overwrite still counts as handled, and the file
                                    // is not added to the list of skipped files.
                                    ConBarraAv++;
                                }
                            }
                            else
                            {
                                // Guardar el archivo RDL
                                ObjArchvRDL.Save(txtRuta.Text + "//" + nombreArch + ".rdl");
                                ConBarraAv++;

                                //cerrar el archivo
                                original.Close();
                                original = null;
                            }

                        }
                        else
                        {
                            // Obtener los archivos que no se procesaron porque contienen una o más sec de Subreporte
                            MostrarInfo = MostrarInfo + "- " + nombreArch + "\n";   
                            // A null document from the parser is reported as a file with subreport
                            // sections and counted so the finish check can still be reached.
                            ConBarraAv++;
                        }


                        // Mostrar msj que  concluyó el proceso
                        if (iTAchivos == ConBarraAv)
                        {
                            // The skipped-file list is shown only when at least one file was left
                            // out.
                            if (!string.IsNullOrEmpty(MostrarInfo))
                            {
                                MessageBox.Show("Proceso Terminado.\n"
                                             +  "Los siguientes archivos contienen una o más secciones de SubReporte por lo cual no se convirtieron: \n"
                                             +  MostrarInfo,
                                                "Convertidor de Formas Preimpresas", MessageBoxButtons.OK);

                            }
                            else
                            {
                               MessageBox.Show("Proceso Terminado.", "Convertidor de Formas Preimpresas", MessageBoxButtons.OK);                            
                            }
                        }
                    } // fin de foreach
                    
                        //liberar memeoria utilizada para el proceso
                        original = null;
                        ObjetoConver = null;
                        ObjArchvRDL = null;
                        nombreArch = null;
                } // fin if que valida que se haya seleccionado el tipo de documento
                else
                {
                    // Without a selected template no file is read or written.
                    MessageBox.Show("Hace falta seleccionar plantilla.");
                }
            }
            catch (FileNotFoundException FE)
            {
                MessageBox.Show(FE.Message);
            }
        }

        private void btnBitacora_Click(object sender, EventArgs e)
        {
            // Mostrar el cuado de dialogo
            if (brwBuscar.ShowDialog() == DialogResult.OK)
            {
                // mostrar ruta seleccionada
                txtBitacora.Text = brwBuscar.SelectedPath;
            }
        }

        /// <summary>
        /// Shows the raw SelectedIndex, which is -1 when no template is selected.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            int selecclisted = 0;
            selecclisted = lbxPlantillas.SelectedIndex;
            MessageBox.Show(selecclisted.ToString());
        }
    }  // fin de la clase de la forma 
}
