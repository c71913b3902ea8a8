namespace launcher_SyvafenRALSAVEL
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.logo = new System.Windows.Forms.PictureBox();
            this.zamknij = new System.Windows.Forms.PictureBox();
            this.minimalizuj = new System.Windows.Forms.PictureBox();
            this.status = new System.Windows.Forms.PictureBox();
            this.strzalkaLewo = new System.Windows.Forms.PictureBox();
            this.strzalkaPrawo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamknij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimalizuj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strzalkaLewo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strzalkaPrawo)).BeginInit();
            this.SuspendLayout();
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.Transparent;
            this.logo.Image = global::launcher_SyvafenRALSAVEL.Properties.Resources.launcher_logo;
            this.logo.Location = new System.Drawing.Point(20, 15);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(220, 50);
            this.logo.TabStop = false;
            // 
            // zamknij
            // 
            this.zamknij.BackColor = System.Drawing.Color.Transparent;
            this.zamknij.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zamknij.Image = global::launcher_SyvafenRALSAVEL.Properties.Resources.zamknij_okno;
            this.zamknij.Location = new System.Drawing.Point(955, 10);
            this.zamknij.Name = "zamknij";
            this.zamknij.Size = new System.Drawing.Size(30, 30);
            this.zamknij.TabStop = false;
            this.zamknij.Click += new System.EventHandler(this.zamknij_Click);
            // 
            // minimalizuj
            // 
            this.minimalizuj.BackColor = System.Drawing.Color.Transparent;
            this.minimalizuj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minimalizuj.Image = global::launcher_SyvafenRALSAVEL.Properties.Resources.minimalizuj1;
            this.minimalizuj.Location = new System.Drawing.Point(920, 10);
            this.minimalizuj.Name = "minimalizuj";
            this.minimalizuj.Size = new System.Drawing.Size(30, 30);
            this.minimalizuj.TabStop = false;
            this.minimalizuj.Click += new System.EventHandler(this.minimalizuj_Click);
            this.minimalizuj.MouseEnter += new System.EventHandler(this.minimalizuj_MouseEnter);
            this.minimalizuj.MouseLeave += new System.EventHandler(this.minimalizuj_MouseLeave);
            // 
            // status
            // 
            this.status.BackColor = System.Drawing.Color.Transparent;
            this.status.Location = new System.Drawing.Point(790, 15);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(100, 30);
            this.status.TabStop = false;
            // 
            // strzalkaLewo
            // 
            this.strzalkaLewo.BackColor = System.Drawing.Color.Transparent;
            this.strzalkaLewo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.strzalkaLewo.Image = global::launcher_SyvafenRALSAVEL.Properties.Resources.news_button_left_normal;
            this.strzalkaLewo.Location = new System.Drawing.Point(25, 505);
            this.strzalkaLewo.Name = "strzalkaLewo";
            this.strzalkaLewo.Size = new System.Drawing.Size(30, 60);
            this.strzalkaLewo.TabStop = false;
            this.strzalkaLewo.Click += new System.EventHandler(this.strzalkaLewo_Click);
            this.strzalkaLewo.MouseEnter += new System.EventHandler(this.strzalkaLewo_MouseEnter);
            this.strzalkaLewo.MouseLeave += new System.EventHandler(this.strzalkaLewo_MouseLeave);
            // 
            // strzalkaPrawo
            // 
            this.strzalkaPrawo.BackColor = System.Drawing.Color.Transparent;
            this.strzalkaPrawo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.strzalkaPrawo.Image = global::launcher_SyvafenRALSAVEL.Properties.Resources.news_button_right_normal;
            this.strzalkaPrawo.Location = new System.Drawing.Point(945, 505);
            this.strzalkaPrawo.Name = "strzalkaPrawo";
            this.strzalkaPrawo.Size = new System.Drawing.Size(30, 60);
            this.strzalkaPrawo.TabStop = false;
            this.strzalkaPrawo.Click += new System.EventHandler(this.strzalkaPrawo_Click);
            this.strzalkaPrawo.MouseEnter += new System.EventHandler(this.strzalkaPrawo_MouseEnter);
            this.strzalkaPrawo.MouseLeave += new System.EventHandler(this.strzalkaPrawo_MouseLeave);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::launcher_SyvafenRALSAVEL.Properties.Resources.launcher_simple_bgs;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.minimalizuj);
            this.Controls.Add(this.zamknij);
            this.Controls.Add(this.status);
            this.Controls.Add(this.strzalkaLewo);
            this.Controls.Add(this.strzalkaPrawo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RALSAVEL START";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zamknij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimalizuj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strzalkaLewo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strzalkaPrawo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.PictureBox zamknij;
        private System.Windows.Forms.PictureBox minimalizuj;
        private System.Windows.Forms.PictureBox status;
        private System.Windows.Forms.PictureBox strzalkaLewo;
        private System.Windows.Forms.PictureBox strzalkaPrawo;
    }
}
