namespace YFGW510Tool
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageBackboneIF;
        private System.Windows.Forms.TabPage tabPageMaintenance;
        private System.Windows.Forms.TabPage tabPageWLANC1;
        private System.Windows.Forms.TabPage tabPageWLANC2;
        private System.Windows.Forms.TabPage tabPageWLANRed;
        private System.Windows.Forms.TabPage tabPageAntenna;
        private System.Windows.Forms.TabPage tabPageVersion;
        private UCBackboneInterface ucBackboneInterface;
        private UCMaintenance ucMaintenance;
        private UCWLAN ucWLANC1;
        private UCWLAN ucWLANC2;
        private UCWLANRedundancy ucWLANRedundancy;
        private UCAntenna ucAntenna;
        private UCVersionInformation ucVersionInformation;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageBackboneIF = new System.Windows.Forms.TabPage();
            this.ucBackboneInterface = new YFGW510Tool.UCBackboneInterface();
            this.tabPageMaintenance = new System.Windows.Forms.TabPage();
            this.ucMaintenance = new YFGW510Tool.UCMaintenance();
            this.tabPageWLANC1 = new System.Windows.Forms.TabPage();
            this.ucWLANC1 = new YFGW510Tool.UCWLAN();
            this.tabPageWLANC2 = new System.Windows.Forms.TabPage();
            this.ucWLANC2 = new YFGW510Tool.UCWLAN();
            this.tabPageWLANRed = new System.Windows.Forms.TabPage();
            this.ucWLANRedundancy = new YFGW510Tool.UCWLANRedundancy();
            this.tabPageAntenna = new System.Windows.Forms.TabPage();
            this.ucAntenna = new YFGW510Tool.UCAntenna();
            this.tabPageVersion = new System.Windows.Forms.TabPage();
            this.ucVersionInformation = new YFGW510Tool.UCVersionInformation();
            this.tabControl.SuspendLayout();
            this.tabPageBackboneIF.SuspendLayout();
            this.tabPageMaintenance.SuspendLayout();
            this.tabPageWLANC1.SuspendLayout();
            this.tabPageWLANC2.SuspendLayout();
            this.tabPageWLANRed.SuspendLayout();
            this.tabPageAntenna.SuspendLayout();
            this.tabPageVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageBackboneIF);
            this.tabControl.Controls.Add(this.tabPageMaintenance);
            this.tabControl.Controls.Add(this.tabPageWLANC1);
            this.tabControl.Controls.Add(this.tabPageWLANC2);
            this.tabControl.Controls.Add(this.tabPageWLANRed);
            this.tabControl.Controls.Add(this.tabPageAntenna);
            this.tabControl.Controls.Add(this.tabPageVersion);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(691, 459);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabControl_Selecting);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabControl_Selected);
            // 
            // tabPageBackboneIF
            // 
            this.tabPageBackboneIF.Controls.Add(this.ucBackboneInterface);
            this.tabPageBackboneIF.Location = new System.Drawing.Point(4, 24);
            this.tabPageBackboneIF.Name = "tabPageBackboneIF";
            this.tabPageBackboneIF.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBackboneIF.Size = new System.Drawing.Size(683, 431);
            this.tabPageBackboneIF.TabIndex = 0;
            this.tabPageBackboneIF.Text = "Backbone Interface";
            this.tabPageBackboneIF.UseVisualStyleBackColor = true;
            this.ucBackboneInterface.BackColor = System.Drawing.Color.Transparent;
            this.ucBackboneInterface.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucBackboneInterface.Location = new System.Drawing.Point(0, 0);
            this.ucBackboneInterface.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucBackboneInterface.Name = "ucBackboneInterface";
            this.ucBackboneInterface.Size = new System.Drawing.Size(683, 431);
            this.ucBackboneInterface.TabIndex = 0;
            // 
            // tabPageMaintenance
            // 
            this.tabPageMaintenance.Controls.Add(this.ucMaintenance);
            this.tabPageMaintenance.Location = new System.Drawing.Point(4, 24);
            this.tabPageMaintenance.Name = "tabPageMaintenance";
            this.tabPageMaintenance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaintenance.Size = new System.Drawing.Size(683, 431);
            this.tabPageMaintenance.TabIndex = 1;
            this.tabPageMaintenance.Text = "Maintenance";
            this.tabPageMaintenance.UseVisualStyleBackColor = true;
            this.ucMaintenance.BackColor = System.Drawing.Color.Transparent;
            this.ucMaintenance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMaintenance.Location = new System.Drawing.Point(0, 0);
            this.ucMaintenance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucMaintenance.Name = "ucMaintenance";
            this.ucMaintenance.Size = new System.Drawing.Size(683, 431);
            this.ucMaintenance.TabIndex = 0;
            // 
            // tabPageWLANC1
            // 
            this.tabPageWLANC1.Controls.Add(this.ucWLANC1);
            this.tabPageWLANC1.Location = new System.Drawing.Point(4, 24);
            this.tabPageWLANC1.Name = "tabPageWLANC1";
            this.tabPageWLANC1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWLANC1.Size = new System.Drawing.Size(683, 431);
            this.tabPageWLANC1.TabIndex = 2;
            this.tabPageWLANC1.Text = "WLAN C1";
            this.tabPageWLANC1.UseVisualStyleBackColor = true;
            this.ucWLANC1.BackColor = System.Drawing.Color.Transparent;
            this.ucWLANC1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucWLANC1.Location = new System.Drawing.Point(0, 0);
            this.ucWLANC1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucWLANC1.Name = "ucWLANC1";
            this.ucWLANC1.PortType = YFGW510Tool.WLANPortType.WLANC1;
            this.ucWLANC1.Size = new System.Drawing.Size(683, 431);
            this.ucWLANC1.TabIndex = 0;
            // 
            // tabPageWLANC2
            // 
            this.tabPageWLANC2.Controls.Add(this.ucWLANC2);
            this.tabPageWLANC2.Location = new System.Drawing.Point(4, 24);
            this.tabPageWLANC2.Name = "tabPageWLANC2";
            this.tabPageWLANC2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWLANC2.Size = new System.Drawing.Size(683, 431);
            this.tabPageWLANC2.TabIndex = 3;
            this.tabPageWLANC2.Text = "WLAN C2";
            this.tabPageWLANC2.UseVisualStyleBackColor = true;
            this.ucWLANC2.BackColor = System.Drawing.Color.Transparent;
            this.ucWLANC2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucWLANC2.Location = new System.Drawing.Point(0, 0);
            this.ucWLANC2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucWLANC2.Name = "ucWLANC2";
            this.ucWLANC2.PortType = YFGW510Tool.WLANPortType.WLANC2;
            this.ucWLANC2.Size = new System.Drawing.Size(683, 431);
            this.ucWLANC2.TabIndex = 0;
            // 
            // tabPageWLANRed
            // 
            this.tabPageWLANRed.Controls.Add(this.ucWLANRedundancy);
            this.tabPageWLANRed.Location = new System.Drawing.Point(4, 24);
            this.tabPageWLANRed.Name = "tabPageWLANRed";
            this.tabPageWLANRed.Size = new System.Drawing.Size(683, 431);
            this.tabPageWLANRed.TabIndex = 4;
            this.tabPageWLANRed.Text = "WLAN Redundancy";
            this.tabPageWLANRed.UseVisualStyleBackColor = true;
            this.ucWLANRedundancy.BackColor = System.Drawing.Color.Transparent;
            this.ucWLANRedundancy.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucWLANRedundancy.Location = new System.Drawing.Point(0, 0);
            this.ucWLANRedundancy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucWLANRedundancy.Name = "ucWLANRedundancy";
            this.ucWLANRedundancy.Size = new System.Drawing.Size(683, 431);
            this.ucWLANRedundancy.TabIndex = 0;
            // 
            // tabPageAntenna
            // 
            this.tabPageAntenna.Controls.Add(this.ucAntenna);
            this.tabPageAntenna.Location = new System.Drawing.Point(4, 24);
            this.tabPageAntenna.Name = "tabPageAntenna";
            this.tabPageAntenna.Size = new System.Drawing.Size(683, 431);
            this.tabPageAntenna.TabIndex = 5;
            this.tabPageAntenna.Text = "Antenna";
            this.tabPageAntenna.UseVisualStyleBackColor = true;
            this.ucAntenna.BackColor = System.Drawing.Color.Transparent;
            this.ucAntenna.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAntenna.Location = new System.Drawing.Point(0, 0);
            this.ucAntenna.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucAntenna.Name = "ucAntenna";
            this.ucAntenna.Size = new System.Drawing.Size(683, 431);
            this.ucAntenna.TabIndex = 0;
            // 
            // tabPageVersion
            // 
            this.tabPageVersion.Controls.Add(this.ucVersionInformation);
            this.tabPageVersion.Location = new System.Drawing.Point(4, 24);
            this.tabPageVersion.Name = "tabPageVersion";
            this.tabPageVersion.Size = new System.Drawing.Size(683, 431);
            this.tabPageVersion.TabIndex = 6;
            this.tabPageVersion.Text = "Version Information";
            this.tabPageVersion.UseVisualStyleBackColor = true;
            this.ucVersionInformation.BackColor = System.Drawing.Color.Transparent;
            this.ucVersionInformation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucVersionInformation.Location = new System.Drawing.Point(0, 0);
            this.ucVersionInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucVersionInformation.Name = "ucVersionInformation";
            this.ucVersionInformation.Size = new System.Drawing.Size(683, 431);
            this.ucVersionInformation.TabIndex = 0;
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 456);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "YFGW510Tool";
            this.tabControl.ResumeLayout(false);
            this.tabPageBackboneIF.ResumeLayout(false);
            this.tabPageMaintenance.ResumeLayout(false);
            this.tabPageWLANC1.ResumeLayout(false);
            this.tabPageWLANC2.ResumeLayout(false);
            this.tabPageWLANRed.ResumeLayout(false);
            this.tabPageAntenna.ResumeLayout(false);
            this.tabPageVersion.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
