namespace APB_2
{
	partial class Form1
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button_DataFlashID = new System.Windows.Forms.Button();
			this.button_DataFLashReadPage = new System.Windows.Forms.Button();
			this.button_DataFLashProgram = new System.Windows.Forms.Button();
			this.button_FPGAConfig = new System.Windows.Forms.Button();
			this.button_FPGAWrite = new System.Windows.Forms.Button();
			this.button_FPGARead = new System.Windows.Forms.Button();
			this.textBox_page = new System.Windows.Forms.TextBox();
			this.textBox_wadrs = new System.Windows.Forms.TextBox();
			this.textBox_radrs = new System.Windows.Forms.TextBox();
			this.button_OpenCOM = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_wdata = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.button_Version = new System.Windows.Forms.Button();
			this.comboBox_port = new System.Windows.Forms.ComboBox();
			this.button_ScanCom = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.White;
			this.richTextBox1.Location = new System.Drawing.Point(365, 12);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(373, 426);
			this.richTextBox1.TabIndex = 14;
			this.richTextBox1.Text = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(170, 193);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "page";
			// 
			// button_DataFlashID
			// 
			this.button_DataFlashID.BackColor = System.Drawing.Color.NavajoWhite;
			this.button_DataFlashID.Location = new System.Drawing.Point(26, 167);
			this.button_DataFlashID.Name = "button_DataFlashID";
			this.button_DataFlashID.Size = new System.Drawing.Size(124, 23);
			this.button_DataFlashID.TabIndex = 3;
			this.button_DataFlashID.Text = "DataFlash ID";
			this.button_DataFlashID.UseVisualStyleBackColor = false;
			this.button_DataFlashID.Click += new System.EventHandler(this.button_DataFlashID_Click);
			// 
			// button_DataFLashReadPage
			// 
			this.button_DataFLashReadPage.BackColor = System.Drawing.Color.NavajoWhite;
			this.button_DataFLashReadPage.Location = new System.Drawing.Point(26, 206);
			this.button_DataFLashReadPage.Name = "button_DataFLashReadPage";
			this.button_DataFLashReadPage.Size = new System.Drawing.Size(124, 23);
			this.button_DataFLashReadPage.TabIndex = 4;
			this.button_DataFLashReadPage.Text = "DataFlash Read Page";
			this.button_DataFLashReadPage.UseVisualStyleBackColor = false;
			this.button_DataFLashReadPage.Click += new System.EventHandler(this.button_DataFLashReadPage_Click);
			// 
			// button_DataFLashProgram
			// 
			this.button_DataFLashProgram.BackColor = System.Drawing.Color.Gold;
			this.button_DataFLashProgram.Location = new System.Drawing.Point(26, 246);
			this.button_DataFLashProgram.Name = "button_DataFLashProgram";
			this.button_DataFLashProgram.Size = new System.Drawing.Size(124, 23);
			this.button_DataFLashProgram.TabIndex = 6;
			this.button_DataFLashProgram.Text = "DataFlash Program";
			this.button_DataFLashProgram.UseVisualStyleBackColor = false;
			this.button_DataFLashProgram.Click += new System.EventHandler(this.button_DataFLashProgram_Click);
			// 
			// button_FPGAConfig
			// 
			this.button_FPGAConfig.BackColor = System.Drawing.Color.LightCyan;
			this.button_FPGAConfig.Location = new System.Drawing.Point(26, 319);
			this.button_FPGAConfig.Name = "button_FPGAConfig";
			this.button_FPGAConfig.Size = new System.Drawing.Size(124, 23);
			this.button_FPGAConfig.TabIndex = 7;
			this.button_FPGAConfig.Text = "FPGA Config";
			this.button_FPGAConfig.UseVisualStyleBackColor = false;
			this.button_FPGAConfig.Click += new System.EventHandler(this.button_FPGAConfig_Click);
			// 
			// button_FPGAWrite
			// 
			this.button_FPGAWrite.BackColor = System.Drawing.Color.LightCyan;
			this.button_FPGAWrite.Location = new System.Drawing.Point(26, 398);
			this.button_FPGAWrite.Name = "button_FPGAWrite";
			this.button_FPGAWrite.Size = new System.Drawing.Size(124, 23);
			this.button_FPGAWrite.TabIndex = 10;
			this.button_FPGAWrite.Text = "FPGA Write";
			this.button_FPGAWrite.UseVisualStyleBackColor = false;
			this.button_FPGAWrite.Click += new System.EventHandler(this.button_FPGAWrite_Click);
			// 
			// button_FPGARead
			// 
			this.button_FPGARead.BackColor = System.Drawing.Color.LightCyan;
			this.button_FPGARead.Location = new System.Drawing.Point(26, 358);
			this.button_FPGARead.Name = "button_FPGARead";
			this.button_FPGARead.Size = new System.Drawing.Size(124, 23);
			this.button_FPGARead.TabIndex = 8;
			this.button_FPGARead.Text = "FPGA Read";
			this.button_FPGARead.UseVisualStyleBackColor = false;
			this.button_FPGARead.Click += new System.EventHandler(this.button_FPGARead_Click);
			// 
			// textBox_page
			// 
			this.textBox_page.Location = new System.Drawing.Point(172, 208);
			this.textBox_page.Name = "textBox_page";
			this.textBox_page.Size = new System.Drawing.Size(56, 19);
			this.textBox_page.TabIndex = 5;
			this.textBox_page.Text = "0";
			// 
			// textBox_wadrs
			// 
			this.textBox_wadrs.Location = new System.Drawing.Point(172, 400);
			this.textBox_wadrs.Name = "textBox_wadrs";
			this.textBox_wadrs.Size = new System.Drawing.Size(56, 19);
			this.textBox_wadrs.TabIndex = 11;
			this.textBox_wadrs.Text = "0000";
			// 
			// textBox_radrs
			// 
			this.textBox_radrs.Location = new System.Drawing.Point(172, 360);
			this.textBox_radrs.Name = "textBox_radrs";
			this.textBox_radrs.Size = new System.Drawing.Size(56, 19);
			this.textBox_radrs.TabIndex = 9;
			this.textBox_radrs.Text = "0000";
			// 
			// button_OpenCOM
			// 
			this.button_OpenCOM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.button_OpenCOM.Location = new System.Drawing.Point(26, 20);
			this.button_OpenCOM.Name = "button_OpenCOM";
			this.button_OpenCOM.Size = new System.Drawing.Size(124, 23);
			this.button_OpenCOM.TabIndex = 1;
			this.button_OpenCOM.Text = "Open COM";
			this.button_OpenCOM.UseVisualStyleBackColor = false;
			this.button_OpenCOM.Click += new System.EventHandler(this.button_OpenCOM_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(170, 385);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "adrs";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(170, 345);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "adrs";
			// 
			// textBox_wdata
			// 
			this.textBox_wdata.Location = new System.Drawing.Point(245, 400);
			this.textBox_wdata.Name = "textBox_wdata";
			this.textBox_wdata.Size = new System.Drawing.Size(101, 19);
			this.textBox_wdata.TabIndex = 12;
			this.textBox_wdata.Text = "1";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(243, 385);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "data";
			// 
			// button_Version
			// 
			this.button_Version.BackColor = System.Drawing.Color.PaleGreen;
			this.button_Version.Location = new System.Drawing.Point(26, 91);
			this.button_Version.Name = "button_Version";
			this.button_Version.Size = new System.Drawing.Size(124, 23);
			this.button_Version.TabIndex = 2;
			this.button_Version.Text = "Version & Help";
			this.button_Version.UseMnemonic = false;
			this.button_Version.UseVisualStyleBackColor = false;
			this.button_Version.Click += new System.EventHandler(this.button_Version_Click);
			// 
			// comboBox_port
			// 
			this.comboBox_port.FormattingEnabled = true;
			this.comboBox_port.Location = new System.Drawing.Point(172, 20);
			this.comboBox_port.Name = "comboBox_port";
			this.comboBox_port.Size = new System.Drawing.Size(174, 20);
			this.comboBox_port.TabIndex = 15;
			// 
			// button_ScanCom
			// 
			this.button_ScanCom.BackColor = System.Drawing.Color.MistyRose;
			this.button_ScanCom.Location = new System.Drawing.Point(245, 46);
			this.button_ScanCom.Name = "button_ScanCom";
			this.button_ScanCom.Size = new System.Drawing.Size(101, 23);
			this.button_ScanCom.TabIndex = 1;
			this.button_ScanCom.Text = "Scan COM port";
			this.button_ScanCom.UseVisualStyleBackColor = false;
			this.button_ScanCom.Click += new System.EventHandler(this.button_ScanCOM_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.ClientSize = new System.Drawing.Size(750, 450);
			this.Controls.Add(this.comboBox_port);
			this.Controls.Add(this.textBox_radrs);
			this.Controls.Add(this.textBox_wdata);
			this.Controls.Add(this.textBox_wadrs);
			this.Controls.Add(this.textBox_page);
			this.Controls.Add(this.button_FPGARead);
			this.Controls.Add(this.button_FPGAWrite);
			this.Controls.Add(this.button_FPGAConfig);
			this.Controls.Add(this.button_DataFLashProgram);
			this.Controls.Add(this.button_DataFLashReadPage);
			this.Controls.Add(this.button_Version);
			this.Controls.Add(this.button_ScanCom);
			this.Controls.Add(this.button_OpenCOM);
			this.Controls.Add(this.button_DataFlashID);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.richTextBox1);
			this.Name = "Form1";
			this.Text = "APB-2";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_DataFlashID;
		private System.Windows.Forms.Button button_DataFLashReadPage;
		private System.Windows.Forms.Button button_DataFLashProgram;
		private System.Windows.Forms.Button button_FPGAConfig;
		private System.Windows.Forms.Button button_FPGAWrite;
		private System.Windows.Forms.Button button_FPGARead;
		private System.Windows.Forms.TextBox textBox_page;
		private System.Windows.Forms.TextBox textBox_wadrs;
		private System.Windows.Forms.TextBox textBox_radrs;
		private System.Windows.Forms.Button button_OpenCOM;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_wdata;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button_Version;
		private System.Windows.Forms.ComboBox comboBox_port;
		private System.Windows.Forms.Button button_ScanCom;
	}
}
