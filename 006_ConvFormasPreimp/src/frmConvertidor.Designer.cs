namespace ConvFormasPreimp
{
    partial class frmConvertidor
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvertidor));
            this.btnLoadForm = new System.Windows.Forms.Button();
            this.Dialogo = new System.Windows.Forms.OpenFileDialog();
            this.pnlBotones = new System.Windows.Forms.Panel();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblLinea = new System.Windows.Forms.Label();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.pnlBarra = new System.Windows.Forms.Panel();
            this.pcbParam = new System.Windows.Forms.PictureBox();
            this.gbxAyuda = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRestricion = new System.Windows.Forms.Label();
            this.lblSugerencia = new System.Windows.Forms.Label();
            this.lblSugMsj = new System.Windows.Forms.Label();
            this.lblDefMsj = new System.Windows.Forms.Label();
            this.lblDefinicion = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pcbUbicacion = new System.Windows.Forms.PictureBox();
            this.lblSalida = new System.Windows.Forms.Label();
            this.brwBuscar = new System.Windows.Forms.FolderBrowserDialog();
            this.txtRuta = new System.Windows.Forms.TextBox();
            this.btnF3 = new System.Windows.Forms.Button();
            this.lblObligatorio = new System.Windows.Forms.Label();
            this.lblFormas = new System.Windows.Forms.Label();
            this.txtRutaFormas = new System.Windows.Forms.TextBox();
            this.lblTipoDoc = new System.Windows.Forms.Label();
            this.lblBitacora = new System.Windows.Forms.Label();
            this.btnBitacora = new System.Windows.Forms.Button();
            this.txtBitacora = new System.Windows.Forms.TextBox();
            this.lbxPlantillas = new System.Windows.Forms.ListBox();
            this.pnlBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbParam)).BeginInit();
            this.gbxAyuda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbUbicacion)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadForm
            // 
            resources.ApplyResources(this.btnLoadForm, "btnLoadForm");
            this.btnLoadForm.Name = "btnLoadForm";
            this.btnLoadForm.UseVisualStyleBackColor = true;
            this.btnLoadForm.Click += new System.EventHandler(this.btnLoadForm_Click);
            // 
            // Dialogo
            // 
            resources.ApplyResources(this.Dialogo, "Dialogo");
            this.Dialogo.Multiselect = true;
            this.Dialogo.ValidateNames = false;
            // 
            // pnlBotones
            // 
            this.pnlBotones.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBotones.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBotones.Controls.Add(this.btnCerrar);
            this.pnlBotones.Controls.Add(this.lblLinea);
            this.pnlBotones.Controls.Add(this.btnProcesar);
            resources.ApplyResources(this.pnlBotones, "pnlBotones");
            this.pnlBotones.Name = "pnlBotones";
            // 
            // btnCerrar
            // 
            this.btnCerrar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnCerrar, "btnCerrar");
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // lblLinea
            // 
            resources.ApplyResources(this.lblLinea, "lblLinea");
            this.lblLinea.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLinea.Name = "lblLinea";
            // 
            // btnProcesar
            // 
            this.btnProcesar.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnProcesar, "btnProcesar");
            this.btnProcesar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.UseVisualStyleBackColor = false;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // pnlBarra
            // 
            this.pnlBarra.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlBarra, "pnlBarra");
            this.pnlBarra.Name = "pnlBarra";
            // 
            // pcbParam
            // 
            resources.ApplyResources(this.pcbParam, "pcbParam");
            this.pcbParam.Name = "pcbParam";
            this.pcbParam.TabStop = false;
            // 
            // gbxAyuda
            // 
            this.gbxAyuda.Controls.Add(this.label1);
            this.gbxAyuda.Controls.Add(this.lblRestricion);
            this.gbxAyuda.Controls.Add(this.lblSugerencia);
            this.gbxAyuda.Controls.Add(this.lblSugMsj);
            this.gbxAyuda.Controls.Add(this.lblDefMsj);
            this.gbxAyuda.Controls.Add(this.lblDefinicion);
            this.gbxAyuda.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.gbxAyuda, "gbxAyuda");
            this.gbxAyuda.Name = "gbxAyuda";
            this.gbxAyuda.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Name = "label1";
            // 
            // lblRestricion
            // 
            resources.ApplyResources(this.lblRestricion, "lblRestricion");
            this.lblRestricion.ForeColor = System.Drawing.Color.Navy;
            this.lblRestricion.Name = "lblRestricion";
            // 
            // lblSugerencia
            // 
            resources.ApplyResources(this.lblSugerencia, "lblSugerencia");
            this.lblSugerencia.ForeColor = System.Drawing.Color.Navy;
            this.lblSugerencia.Name = "lblSugerencia";
            // 
            // lblSugMsj
            // 
            resources.ApplyResources(this.lblSugMsj, "lblSugMsj");
            this.lblSugMsj.ForeColor = System.Drawing.Color.Navy;
            this.lblSugMsj.Name = "lblSugMsj";
            // 
            // lblDefMsj
            // 
            resources.ApplyResources(this.lblDefMsj, "lblDefMsj");
            this.lblDefMsj.ForeColor = System.Drawing.Color.Navy;
            this.lblDefMsj.Name = "lblDefMsj";
            // 
            // lblDefinicion
            // 
            resources.ApplyResources(this.lblDefinicion, "lblDefinicion");
            this.lblDefinicion.ForeColor = System.Drawing.Color.Navy;
            this.lblDefinicion.Name = "lblDefinicion";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.ForeColor = System.Drawing.Color.Navy;
            this.lblInfo.Name = "lblInfo";
            // 
            // pcbUbicacion
            // 
            resources.ApplyResources(this.pcbUbicacion, "pcbUbicacion");
            this.pcbUbicacion.Name = "pcbUbicacion";
            this.pcbUbicacion.TabStop = false;
            // 
            // lblSalida
            // 
            resources.ApplyResources(this.lblSalida, "lblSalida");
            this.lblSalida.Name = "lblSalida";
            // 
            // txtRuta
            // 
            this.txtRuta.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRuta, "txtRuta");
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.ReadOnly = true;
            this.txtRuta.TabStop = false;
            // 
            // btnF3
            // 
            resources.ApplyResources(this.btnF3, "btnF3");
            this.btnF3.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnF3.FlatAppearance.BorderSize = 0;
            this.btnF3.Name = "btnF3";
            this.btnF3.UseVisualStyleBackColor = true;
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // lblObligatorio
            // 
            resources.ApplyResources(this.lblObligatorio, "lblObligatorio");
            this.lblObligatorio.Name = "lblObligatorio";
            // 
            // lblFormas
            // 
            resources.ApplyResources(this.lblFormas, "lblFormas");
            this.lblFormas.Name = "lblFormas";
            // 
            // txtRutaFormas
            // 
            this.txtRutaFormas.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRutaFormas, "txtRutaFormas");
            this.txtRutaFormas.Name = "txtRutaFormas";
            this.txtRutaFormas.ReadOnly = true;
            this.txtRutaFormas.TabStop = false;
            // 
            // lblTipoDoc
            // 
            resources.ApplyResources(this.lblTipoDoc, "lblTipoDoc");
            this.lblTipoDoc.Name = "lblTipoDoc";
            // 
            // lblBitacora
            // 
            resources.ApplyResources(this.lblBitacora, "lblBitacora");
            this.lblBitacora.Name = "lblBitacora";
            // 
            // btnBitacora
            // 
            resources.ApplyResources(this.btnBitacora, "btnBitacora");
            this.btnBitacora.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnBitacora.FlatAppearance.BorderSize = 0;
            this.btnBitacora.Name = "btnBitacora";
            this.btnBitacora.UseVisualStyleBackColor = true;
            this.btnBitacora.Click += new System.EventHandler(this.btnBitacora_Click);
            // 
            // txtBitacora
            // 
            this.txtBitacora.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtBitacora, "txtBitacora");
            this.txtBitacora.Name = "txtBitacora";
            this.txtBitacora.ReadOnly = true;
            this.txtBitacora.TabStop = false;
            // 
            // lbxPlantillas
            // 
            this.lbxPlantillas.BackColor = System.Drawing.SystemColors.Window;
            this.lbxPlantillas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxPlantillas.FormattingEnabled = true;
            this.lbxPlantillas.Items.AddRange(new object[] {
            resources.GetString("lbxPlantillas.Items"),
            resources.GetString("lbxPlantillas.Items1")});
            resources.ApplyResources(this.lbxPlantillas, "lbxPlantillas");
            this.lbxPlantillas.Name = "lbxPlantillas";
            // 
            // frmConvertidor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbxPlantillas);
            this.Controls.Add(this.btnBitacora);
            this.Controls.Add(this.txtBitacora);
            this.Controls.Add(this.lblBitacora);
            this.Controls.Add(this.lblTipoDoc);
            this.Controls.Add(this.txtRutaFormas);
            this.Controls.Add(this.lblFormas);
            this.Controls.Add(this.lblObligatorio);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.txtRuta);
            this.Controls.Add(this.lblSalida);
            this.Controls.Add(this.pcbUbicacion);
            this.Controls.Add(this.gbxAyuda);
            this.Controls.Add(this.pcbParam);
            this.Controls.Add(this.pnlBarra);
            this.Controls.Add(this.pnlBotones);
            this.Controls.Add(this.btnLoadForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmConvertidor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.pnlBotones.ResumeLayout(false);
            this.pnlBotones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbParam)).EndInit();
            this.gbxAyuda.ResumeLayout(false);
            this.gbxAyuda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbUbicacion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnLoadForm;
        private System.Windows.Forms.OpenFileDialog Dialogo;
        private System.Windows.Forms.Panel pnlBotones;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Panel pnlBarra;
        private System.Windows.Forms.PictureBox pcbParam;
        private System.Windows.Forms.GroupBox gbxAyuda;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.PictureBox pcbUbicacion;
        private System.Windows.Forms.Label lblSalida;
        private System.Windows.Forms.FolderBrowserDialog brwBuscar;
        private System.Windows.Forms.TextBox txtRuta;
        private System.Windows.Forms.Button btnF3;
        private System.Windows.Forms.Label lblObligatorio;
        private System.Windows.Forms.Label lblDefinicion;
        private System.Windows.Forms.Label lblDefMsj;
        private System.Windows.Forms.Label lblFormas;
        private System.Windows.Forms.TextBox txtRutaFormas;
        private System.Windows.Forms.Label lblSugerencia;
        private System.Windows.Forms.Label lblSugMsj;
        private System.Windows.Forms.Label lblTipoDoc;
        private System.Windows.Forms.Label lblBitacora;
        private System.Windows.Forms.Button btnBitacora;
        private System.Windows.Forms.TextBox txtBitacora;
        private System.Windows.Forms.ListBox lbxPlantillas;
        private System.Windows.Forms.Label lblRestricion;
        private System.Windows.Forms.Label label1;
    }
}
