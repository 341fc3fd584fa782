/*
 * Either writes one QR bitmap from the command line and exits, or shows a small window; Form1's
 * constructor and its button both call cyroVel.cbb with a fixed text and the path c:\qr\x.bmp.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication4 {
    public class Form1 : Form {
        private System.ComponentModel.IContainer components;
        private Button button1;

        public Form1() {
            InitializeComponent();
            MessageBox.Show("ss");
            cyroVel.cbb("?re=AAA010101AAA&rr=BBB020202BBB&tt=0000000429.080000&id=00000000-0000-0000-0000-000000000000", @"c:\qr\x.bmp");
        }

        private void button1_Click(object sender, EventArgs e) {
            cyroVel.cbb("?re=AAA010101AAA&rr=BBB020202BBB&tt=0000000429.080000&id=00000000-0000-0000-0000-000000000000", @"c:\qr\x.bmp");
        }

        private void InitializeComponent() {
            button1 = new Button();
            this.SuspendLayout();
            button1.Location = new System.Drawing.Point(12, -1);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(162, 22);
            this.Controls.Add(button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
    }

    static class Program {
        [STAThread]
        static void Main(string[] args) {
            // cyroVel.exe "<cadena>" "<ruta>", as 039's AddendaDAO.generarCBB launches it.
            if (args.Length >= 2) {
                // The first argument is the text to encode and the second is the output path; any
                // further arguments are ignored.
                cyroVel.cbb(args[0], args[1]);
                return;
            }
            // With fewer than two arguments, a window opens instead.
            Application.Run(new Form1());
        }
    }
}
