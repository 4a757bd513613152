namespace cs21_cs_boxcontrol
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sb_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.tb_IP = new System.Windows.Forms.TextBox();
            this.bt_connect = new System.Windows.Forms.Button();
            this.co_handshake = new System.Windows.Forms.ComboBox();
            this.co_stopbits = new System.Windows.Forms.ComboBox();
            this.co_databits = new System.Windows.Forms.ComboBox();
            this.co_parity = new System.Windows.Forms.ComboBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.co_baudrate = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.bt_disconnect = new System.Windows.Forms.Button();
            this.bt_setBaud = new System.Windows.Forms.Button();
            this.StatusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sb_status});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 192);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(318, 22);
            this.StatusStrip1.TabIndex = 19;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // sb_status
            // 
            this.sb_status.Name = "sb_status";
            this.sb_status.Size = new System.Drawing.Size(74, 17);
            this.sb_status.Text = "no connection";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(130, 7);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(26, 13);
            this.Label2.TabIndex = 17;
            this.Label2.Text = "Port";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(9, 6);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(58, 13);
            this.Label1.TabIndex = 16;
            this.Label1.Text = "IP Address";
            // 
            // tb_port
            // 
            this.tb_port.Location = new System.Drawing.Point(133, 22);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new System.Drawing.Size(61, 20);
            this.tb_port.TabIndex = 14;
            this.tb_port.Text = "9094";
            // 
            // tb_IP
            // 
            this.tb_IP.Location = new System.Drawing.Point(12, 22);
            this.tb_IP.Name = "tb_IP";
            this.tb_IP.Size = new System.Drawing.Size(115, 20);
            this.tb_IP.TabIndex = 13;
            // 
            // bt_connect
            // 
            this.bt_connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_connect.Location = new System.Drawing.Point(228, 18);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(75, 23);
            this.bt_connect.TabIndex = 10;
            this.bt_connect.Text = "Connect";
            this.bt_connect.UseVisualStyleBackColor = true;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            // 
            // co_handshake
            // 
            this.co_handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_handshake.FormattingEnabled = true;
            this.co_handshake.Location = new System.Drawing.Point(12, 163);
            this.co_handshake.Name = "co_handshake";
            this.co_handshake.Size = new System.Drawing.Size(200, 21);
            this.co_handshake.TabIndex = 33;
            // 
            // co_stopbits
            // 
            this.co_stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_stopbits.FormattingEnabled = true;
            this.co_stopbits.Location = new System.Drawing.Point(115, 120);
            this.co_stopbits.Name = "co_stopbits";
            this.co_stopbits.Size = new System.Drawing.Size(97, 21);
            this.co_stopbits.TabIndex = 32;
            // 
            // co_databits
            // 
            this.co_databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_databits.FormattingEnabled = true;
            this.co_databits.Location = new System.Drawing.Point(12, 120);
            this.co_databits.Name = "co_databits";
            this.co_databits.Size = new System.Drawing.Size(97, 21);
            this.co_databits.TabIndex = 31;
            // 
            // co_parity
            // 
            this.co_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_parity.FormattingEnabled = true;
            this.co_parity.Location = new System.Drawing.Point(115, 77);
            this.co_parity.Name = "co_parity";
            this.co_parity.Size = new System.Drawing.Size(97, 21);
            this.co_parity.TabIndex = 30;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(9, 147);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(62, 13);
            this.Label7.TabIndex = 29;
            this.Label7.Text = "Handshake";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(112, 104);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(45, 13);
            this.Label6.TabIndex = 28;
            this.Label6.Text = "Stopbits";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(9, 104);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(46, 13);
            this.Label5.TabIndex = 27;
            this.Label5.Text = "Databits";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(112, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Parity";
            // 
            // co_baudrate
            // 
            this.co_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_baudrate.FormattingEnabled = true;
            this.co_baudrate.Location = new System.Drawing.Point(12, 77);
            this.co_baudrate.Name = "co_baudrate";
            this.co_baudrate.Size = new System.Drawing.Size(97, 21);
            this.co_baudrate.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Baudrate";
            // 
            // bt_disconnect
            // 
            this.bt_disconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_disconnect.Location = new System.Drawing.Point(228, 161);
            this.bt_disconnect.Name = "bt_disconnect";
            this.bt_disconnect.Size = new System.Drawing.Size(75, 23);
            this.bt_disconnect.TabIndex = 23;
            this.bt_disconnect.Text = "Disconnect";
            this.bt_disconnect.UseVisualStyleBackColor = true;
            this.bt_disconnect.Click += new System.EventHandler(this.bt_disconnect_Click_1);
            // 
            // bt_setBaud
            // 
            this.bt_setBaud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_setBaud.Location = new System.Drawing.Point(228, 118);
            this.bt_setBaud.Name = "bt_setBaud";
            this.bt_setBaud.Size = new System.Drawing.Size(75, 23);
            this.bt_setBaud.TabIndex = 22;
            this.bt_setBaud.Text = "Set";
            this.bt_setBaud.UseVisualStyleBackColor = true;
            this.bt_setBaud.Click += new System.EventHandler(this.bt_setBaud_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 214);
            this.Controls.Add(this.co_handshake);
            this.Controls.Add(this.co_stopbits);
            this.Controls.Add(this.co_databits);
            this.Controls.Add(this.co_parity);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.co_baudrate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.bt_disconnect);
            this.Controls.Add(this.bt_setBaud);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.tb_port);
            this.Controls.Add(this.tb_IP);
            this.Controls.Add(this.bt_connect);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.StatusStrip StatusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel sb_status;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox tb_port;
        internal System.Windows.Forms.TextBox tb_IP;
        internal System.Windows.Forms.Button bt_connect;
        internal System.Windows.Forms.ComboBox co_handshake;
        internal System.Windows.Forms.ComboBox co_stopbits;
        internal System.Windows.Forms.ComboBox co_databits;
        internal System.Windows.Forms.ComboBox co_parity;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox co_baudrate;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button bt_disconnect;
        internal System.Windows.Forms.Button bt_setBaud;
    }
}
