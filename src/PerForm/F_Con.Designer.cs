#pragma warning disable 1591

namespace PWMS.PerForm
{
    partial class F_Con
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Con));
            label14 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            rbRtu = new System.Windows.Forms.RadioButton();
            cboAddress = new System.Windows.Forms.ComboBox();
            cboPort = new System.Windows.Forms.ComboBox();
            rbAscii = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            btnOpenOrClose = new System.Windows.Forms.Button();
            comboBox2 = new System.Windows.Forms.ComboBox();
            扫描可用串口 = new System.Windows.Forms.Button();
            全部串口 = new System.Windows.Forms.Button();
            groupBox6 = new System.Windows.Forms.GroupBox();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.ForeColor = System.Drawing.Color.Blue;
            label14.Name = "label14";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.ForeColor = System.Drawing.Color.Blue;
            label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.ForeColor = System.Drawing.Color.Blue;
            label25.Name = "label25";
            // 
            // rbRtu
            // 
            resources.ApplyResources(rbRtu, "rbRtu");
            rbRtu.Checked = true;
            rbRtu.Name = "rbRtu";
            rbRtu.TabStop = true;
            rbRtu.UseVisualStyleBackColor = true;
            // 
            // cboAddress
            // 
            resources.ApplyResources(cboAddress, "cboAddress");
            cboAddress.FormattingEnabled = true;
            cboAddress.Items.AddRange(new object[] { resources.GetString("cboAddress.Items"), resources.GetString("cboAddress.Items1"), resources.GetString("cboAddress.Items2"), resources.GetString("cboAddress.Items3"), resources.GetString("cboAddress.Items4"), resources.GetString("cboAddress.Items5"), resources.GetString("cboAddress.Items6"), resources.GetString("cboAddress.Items7"), resources.GetString("cboAddress.Items8"), resources.GetString("cboAddress.Items9"), resources.GetString("cboAddress.Items10"), resources.GetString("cboAddress.Items11") });
            cboAddress.Name = "cboAddress";
            cboAddress.SelectedIndexChanged += new System.EventHandler(cboAddress_SelectedIndexChanged);
            // 
            // cboPort
            // 
            resources.ApplyResources(cboPort, "cboPort");
            cboPort.FormattingEnabled = true;
            cboPort.Items.AddRange(new object[] { resources.GetString("cboPort.Items"), resources.GetString("cboPort.Items1"), resources.GetString("cboPort.Items2"), resources.GetString("cboPort.Items3"), resources.GetString("cboPort.Items4"), resources.GetString("cboPort.Items5"), resources.GetString("cboPort.Items6"), resources.GetString("cboPort.Items7"), resources.GetString("cboPort.Items8"), resources.GetString("cboPort.Items9"), resources.GetString("cboPort.Items10"), resources.GetString("cboPort.Items11"), resources.GetString("cboPort.Items12"), resources.GetString("cboPort.Items13"), resources.GetString("cboPort.Items14"), resources.GetString("cboPort.Items15"), resources.GetString("cboPort.Items16"), resources.GetString("cboPort.Items17"), resources.GetString("cboPort.Items18"), resources.GetString("cboPort.Items19") });
            cboPort.Name = "cboPort";
            // 
            // rbAscii
            // 
            resources.ApplyResources(rbAscii, "rbAscii");
            rbAscii.Name = "rbAscii";
            rbAscii.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // btnOpenOrClose
            // 
            resources.ApplyResources(btnOpenOrClose, "btnOpenOrClose");
            btnOpenOrClose.BackColor = System.Drawing.SystemColors.Control;
            btnOpenOrClose.Name = "btnOpenOrClose";
            btnOpenOrClose.UseVisualStyleBackColor = false;
            btnOpenOrClose.Click += new System.EventHandler(btnOpenOrClose_Click);
            // 
            // comboBox2
            // 
            resources.ApplyResources(comboBox2, "comboBox2");
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { resources.GetString("comboBox2.Items"), resources.GetString("comboBox2.Items1"), resources.GetString("comboBox2.Items2"), resources.GetString("comboBox2.Items3"), resources.GetString("comboBox2.Items4"), resources.GetString("comboBox2.Items5"), resources.GetString("comboBox2.Items6"), resources.GetString("comboBox2.Items7") });
            comboBox2.Name = "comboBox2";
            // 
            // 扫描可用串口
            // 
            resources.ApplyResources(扫描可用串口, "扫描可用串口");
            扫描可用串口.Name = "扫描可用串口";
            扫描可用串口.UseVisualStyleBackColor = true;
            扫描可用串口.Click += new System.EventHandler(扫描可用串口_Click);
            // 
            // 全部串口
            // 
            resources.ApplyResources(全部串口, "全部串口");
            全部串口.Name = "全部串口";
            全部串口.UseVisualStyleBackColor = true;
            全部串口.Click += new System.EventHandler(全部串口_Click);
            // 
            // groupBox6
            // 
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Controls.Add(全部串口);
            groupBox6.Controls.Add(扫描可用串口);
            groupBox6.Controls.Add(comboBox2);
            groupBox6.Controls.Add(btnOpenOrClose);
            groupBox6.Controls.Add(label2);
            groupBox6.Controls.Add(rbAscii);
            groupBox6.Controls.Add(cboPort);
            groupBox6.Controls.Add(cboAddress);
            groupBox6.Controls.Add(rbRtu);
            groupBox6.Controls.Add(label25);
            groupBox6.Controls.Add(label24);
            groupBox6.Controls.Add(label14);
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            // 
            // F_Con
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox6);
            Name = "F_Con";
            Load += new System.EventHandler(F_Con_Load);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RadioButton rbRtu;
        private System.Windows.Forms.ComboBox cboAddress;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.RadioButton rbAscii;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOpenOrClose;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button 扫描可用串口;
        private System.Windows.Forms.Button 全部串口;
        private System.Windows.Forms.GroupBox groupBox6;
    }
}

#pragma warning restore 1591
