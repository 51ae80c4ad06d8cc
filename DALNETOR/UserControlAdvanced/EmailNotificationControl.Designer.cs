namespace DALNETOR.UserControlAdvanced
{
    partial class EmailNotificationControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailNotificationControl));
            this.Advanced_Email = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_AuthenticationSettings = new System.Windows.Forms.Label();
            this.lbl_Conn_Type = new System.Windows.Forms.Label();
            this.lbl_ServerSetting = new System.Windows.Forms.Label();
            this.lbl_TestEmail = new System.Windows.Forms.Label();
            this.lbl_EmailAccont = new System.Windows.Forms.Label();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.chb_OperationFail = new System.Windows.Forms.CheckBox();
            this.chb_OperationSuccess = new System.Windows.Forms.CheckBox();
            this.chb_SendOperation = new System.Windows.Forms.CheckBox();
            this.btn_SendEmail = new System.Windows.Forms.Button();
            this.lbl_smtp_Password = new System.Windows.Forms.Label();
            this.lbl_smtp_UserName = new System.Windows.Forms.Label();
            this.chb_SMTP_Setting = new System.Windows.Forms.CheckBox();
            this.cbo_ConnType = new System.Windows.Forms.ComboBox();
            this.txt_Email_Port = new System.Windows.Forms.TextBox();
            this.txt_Form = new System.Windows.Forms.TextBox();
            this.txt_smtp_Password = new System.Windows.Forms.TextBox();
            this.txt_smtp_UserName = new System.Windows.Forms.TextBox();
            this.txt_SMTP = new System.Windows.Forms.TextBox();
            this.txt_EmailAddress = new System.Windows.Forms.TextBox();
            this.lbl_Form = new System.Windows.Forms.Label();
            this.lbl_Email_Port = new System.Windows.Forms.Label();
            this.lbl_SMTP = new System.Windows.Forms.Label();
            this.lbl_EmailAddress = new System.Windows.Forms.Label();
            this.lbl_EmailNotice = new System.Windows.Forms.Label();
            this.Advanced_Email.SuspendLayout();
            this.SuspendLayout();
            // 
            // Advanced_Email
            // 
            this.Advanced_Email.BackColor = System.Drawing.Color.AliceBlue;
            this.Advanced_Email.Controls.Add(this.label5);
            this.Advanced_Email.Controls.Add(this.label4);
            this.Advanced_Email.Controls.Add(this.label3);
            this.Advanced_Email.Controls.Add(this.label7);
            this.Advanced_Email.Controls.Add(this.label2);
            this.Advanced_Email.Controls.Add(this.lbl_AuthenticationSettings);
            this.Advanced_Email.Controls.Add(this.lbl_Conn_Type);
            this.Advanced_Email.Controls.Add(this.lbl_ServerSetting);
            this.Advanced_Email.Controls.Add(this.lbl_TestEmail);
            this.Advanced_Email.Controls.Add(this.lbl_EmailAccont);
            this.Advanced_Email.Controls.Add(this.btn_Edit);
            this.Advanced_Email.Controls.Add(this.chb_OperationFail);
            this.Advanced_Email.Controls.Add(this.chb_OperationSuccess);
            this.Advanced_Email.Controls.Add(this.chb_SendOperation);
            this.Advanced_Email.Controls.Add(this.btn_SendEmail);
            this.Advanced_Email.Controls.Add(this.lbl_smtp_Password);
            this.Advanced_Email.Controls.Add(this.lbl_smtp_UserName);
            this.Advanced_Email.Controls.Add(this.chb_SMTP_Setting);
            this.Advanced_Email.Controls.Add(this.cbo_ConnType);
            this.Advanced_Email.Controls.Add(this.txt_Email_Port);
            this.Advanced_Email.Controls.Add(this.txt_Form);
            this.Advanced_Email.Controls.Add(this.txt_smtp_Password);
            this.Advanced_Email.Controls.Add(this.txt_smtp_UserName);
            this.Advanced_Email.Controls.Add(this.txt_SMTP);
            this.Advanced_Email.Controls.Add(this.txt_EmailAddress);
            this.Advanced_Email.Controls.Add(this.lbl_Form);
            this.Advanced_Email.Controls.Add(this.lbl_Email_Port);
            this.Advanced_Email.Controls.Add(this.lbl_SMTP);
            this.Advanced_Email.Controls.Add(this.lbl_EmailAddress);
            this.Advanced_Email.Controls.Add(this.lbl_EmailNotice);
            this.Advanced_Email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Advanced_Email.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Advanced_Email.Location = new System.Drawing.Point(0, 0);
            this.Advanced_Email.Margin = new System.Windows.Forms.Padding(2);
            this.Advanced_Email.Name = "Advanced_Email";
            this.Advanced_Email.Padding = new System.Windows.Forms.Padding(2);
            this.Advanced_Email.Size = new System.Drawing.Size(610, 570);
            this.Advanced_Email.TabIndex = 0;
            this.Advanced_Email.TabStop = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label5.Location = new System.Drawing.Point(163, 312);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(430, 1);
            this.label5.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label4.Location = new System.Drawing.Point(208, 254);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(385, 1);
            this.label4.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label3.Location = new System.Drawing.Point(128, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(465, 1);
            this.label3.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label7.Location = new System.Drawing.Point(128, 423);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(465, 1);
            this.label7.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label2.Location = new System.Drawing.Point(128, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(465, 1);
            this.label2.TabIndex = 14;
            // 
            // lbl_AuthenticationSettings
            // 
            this.lbl_AuthenticationSettings.BackColor = System.Drawing.Color.Transparent;
            this.lbl_AuthenticationSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_AuthenticationSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_AuthenticationSettings.Location = new System.Drawing.Point(12, 298);
            this.lbl_AuthenticationSettings.Name = "lbl_AuthenticationSettings";
            this.lbl_AuthenticationSettings.Size = new System.Drawing.Size(140, 28);
            this.lbl_AuthenticationSettings.TabIndex = 24;
            this.lbl_AuthenticationSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Conn_Type
            // 
            this.lbl_Conn_Type.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Conn_Type.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_Conn_Type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_Conn_Type.Location = new System.Drawing.Point(12, 240);
            this.lbl_Conn_Type.Name = "lbl_Conn_Type";
            this.lbl_Conn_Type.Size = new System.Drawing.Size(181, 28);
            this.lbl_Conn_Type.TabIndex = 22;
            this.lbl_Conn_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ServerSetting
            // 
            this.lbl_ServerSetting.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ServerSetting.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_ServerSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_ServerSetting.Location = new System.Drawing.Point(12, 147);
            this.lbl_ServerSetting.Name = "lbl_ServerSetting";
            this.lbl_ServerSetting.Size = new System.Drawing.Size(105, 28);
            this.lbl_ServerSetting.TabIndex = 18;
            this.lbl_ServerSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_TestEmail
            // 
            this.lbl_TestEmail.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TestEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_TestEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_TestEmail.Location = new System.Drawing.Point(12, 409);
            this.lbl_TestEmail.Name = "lbl_TestEmail";
            this.lbl_TestEmail.Size = new System.Drawing.Size(105, 28);
            this.lbl_TestEmail.TabIndex = 28;
            this.lbl_TestEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_EmailAccont
            // 
            this.lbl_EmailAccont.BackColor = System.Drawing.Color.Transparent;
            this.lbl_EmailAccont.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_EmailAccont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(117)))), ((int)(((byte)(171)))));
            this.lbl_EmailAccont.Location = new System.Drawing.Point(12, 26);
            this.lbl_EmailAccont.Name = "lbl_EmailAccont";
            this.lbl_EmailAccont.Size = new System.Drawing.Size(105, 28);
            this.lbl_EmailAccont.TabIndex = 13;
            this.lbl_EmailAccont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Edit
            // 
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Edit.BackgroundImage")));
            this.btn_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Edit.FlatAppearance.BorderSize = 0;
            this.btn_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Edit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_Edit.ForeColor = System.Drawing.Color.White;
            this.btn_Edit.Location = new System.Drawing.Point(518, 539);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(75, 23);
            this.btn_Edit.TabIndex = 12;
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.button1_Click);
            this.btn_Edit.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Edit.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // chb_OperationFail
            // 
            this.chb_OperationFail.AutoSize = true;
            this.chb_OperationFail.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chb_OperationFail.Location = new System.Drawing.Point(53, 519);
            this.chb_OperationFail.Margin = new System.Windows.Forms.Padding(2);
            this.chb_OperationFail.Name = "chb_OperationFail";
            this.chb_OperationFail.Size = new System.Drawing.Size(15, 14);
            this.chb_OperationFail.TabIndex = 11;
            this.chb_OperationFail.UseVisualStyleBackColor = true;
            this.chb_OperationFail.Click += new System.EventHandler(this.chb_OperationFail_Click);
            // 
            // chb_OperationSuccess
            // 
            this.chb_OperationSuccess.AutoSize = true;
            this.chb_OperationSuccess.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chb_OperationSuccess.Location = new System.Drawing.Point(53, 494);
            this.chb_OperationSuccess.Margin = new System.Windows.Forms.Padding(2);
            this.chb_OperationSuccess.Name = "chb_OperationSuccess";
            this.chb_OperationSuccess.Size = new System.Drawing.Size(15, 14);
            this.chb_OperationSuccess.TabIndex = 10;
            this.chb_OperationSuccess.UseVisualStyleBackColor = true;
            this.chb_OperationSuccess.Click += new System.EventHandler(this.chb_OperationSuccess_Click);
            // 
            // chb_SendOperation
            // 
            this.chb_SendOperation.AutoSize = true;
            this.chb_SendOperation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chb_SendOperation.Location = new System.Drawing.Point(28, 472);
            this.chb_SendOperation.Margin = new System.Windows.Forms.Padding(2);
            this.chb_SendOperation.Name = "chb_SendOperation";
            this.chb_SendOperation.Size = new System.Drawing.Size(15, 14);
            this.chb_SendOperation.TabIndex = 9;
            this.chb_SendOperation.UseVisualStyleBackColor = true;
            this.chb_SendOperation.Click += new System.EventHandler(this.chb_SendOperation_Click);
            // 
            // btn_SendEmail
            // 
            this.btn_SendEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_SendEmail.BackgroundImage")));
            this.btn_SendEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SendEmail.FlatAppearance.BorderSize = 0;
            this.btn_SendEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SendEmail.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btn_SendEmail.ForeColor = System.Drawing.Color.White;
            this.btn_SendEmail.Location = new System.Drawing.Point(27, 441);
            this.btn_SendEmail.Margin = new System.Windows.Forms.Padding(2);
            this.btn_SendEmail.Name = "btn_SendEmail";
            this.btn_SendEmail.Size = new System.Drawing.Size(150, 23);
            this.btn_SendEmail.TabIndex = 8;
            this.btn_SendEmail.UseVisualStyleBackColor = true;
            this.btn_SendEmail.Click += new System.EventHandler(this.btn_SendEmail_Click);
            this.btn_SendEmail.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_SendEmail.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // lbl_smtp_Password
            // 
            this.lbl_smtp_Password.BackColor = System.Drawing.Color.Transparent;
            this.lbl_smtp_Password.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_smtp_Password.Location = new System.Drawing.Point(41, 380);
            this.lbl_smtp_Password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_smtp_Password.Name = "lbl_smtp_Password";
            this.lbl_smtp_Password.Size = new System.Drawing.Size(152, 28);
            this.lbl_smtp_Password.TabIndex = 27;
            this.lbl_smtp_Password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_smtp_UserName
            // 
            this.lbl_smtp_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_smtp_UserName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_smtp_UserName.Location = new System.Drawing.Point(41, 349);
            this.lbl_smtp_UserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_smtp_UserName.Name = "lbl_smtp_UserName";
            this.lbl_smtp_UserName.Size = new System.Drawing.Size(152, 28);
            this.lbl_smtp_UserName.TabIndex = 26;
            this.lbl_smtp_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chb_SMTP_Setting
            // 
            this.chb_SMTP_Setting.AutoSize = true;
            this.chb_SMTP_Setting.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chb_SMTP_Setting.Location = new System.Drawing.Point(27, 328);
            this.chb_SMTP_Setting.Margin = new System.Windows.Forms.Padding(2);
            this.chb_SMTP_Setting.Name = "chb_SMTP_Setting";
            this.chb_SMTP_Setting.Size = new System.Drawing.Size(15, 14);
            this.chb_SMTP_Setting.TabIndex = 5;
            this.chb_SMTP_Setting.UseVisualStyleBackColor = true;
            this.chb_SMTP_Setting.Click += new System.EventHandler(this.chb_SMTP_Setting_Click);
            // 
            // cbo_ConnType
            // 
            this.cbo_ConnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_ConnType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbo_ConnType.FormattingEnabled = true;
            this.cbo_ConnType.Location = new System.Drawing.Point(27, 273);
            this.cbo_ConnType.Margin = new System.Windows.Forms.Padding(2);
            this.cbo_ConnType.Name = "cbo_ConnType";
            this.cbo_ConnType.Size = new System.Drawing.Size(121, 23);
            this.cbo_ConnType.TabIndex = 4;
            this.cbo_ConnType.SelectedIndexChanged += new System.EventHandler(this.cbo_ConnType_SelectedIndexChanged);
            // 
            // txt_Email_Port
            // 
            this.txt_Email_Port.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_Email_Port.Location = new System.Drawing.Point(222, 213);
            this.txt_Email_Port.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Email_Port.MaxLength = 5;
            this.txt_Email_Port.Name = "txt_Email_Port";
            this.txt_Email_Port.Size = new System.Drawing.Size(125, 21);
            this.txt_Email_Port.TabIndex = 3;
            this.txt_Email_Port.Text = "25";
            this.txt_Email_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Email_Port_KeyPress);
            // 
            // txt_Form
            // 
            this.txt_Form.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_Form.Location = new System.Drawing.Point(222, 120);
            this.txt_Form.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Form.Name = "txt_Form";
            this.txt_Form.Size = new System.Drawing.Size(125, 21);
            this.txt_Form.TabIndex = 1;
            // 
            // txt_smtp_Password
            // 
            this.txt_smtp_Password.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_smtp_Password.Location = new System.Drawing.Point(222, 384);
            this.txt_smtp_Password.Margin = new System.Windows.Forms.Padding(2);
            this.txt_smtp_Password.Name = "txt_smtp_Password";
            this.txt_smtp_Password.PasswordChar = '●';
            this.txt_smtp_Password.Size = new System.Drawing.Size(125, 21);
            this.txt_smtp_Password.TabIndex = 7;
            // 
            // txt_smtp_UserName
            // 
            this.txt_smtp_UserName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_smtp_UserName.Location = new System.Drawing.Point(222, 353);
            this.txt_smtp_UserName.Margin = new System.Windows.Forms.Padding(2);
            this.txt_smtp_UserName.Name = "txt_smtp_UserName";
            this.txt_smtp_UserName.Size = new System.Drawing.Size(124, 21);
            this.txt_smtp_UserName.TabIndex = 6;
            // 
            // txt_SMTP
            // 
            this.txt_SMTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_SMTP.Location = new System.Drawing.Point(223, 182);
            this.txt_SMTP.Margin = new System.Windows.Forms.Padding(2);
            this.txt_SMTP.Name = "txt_SMTP";
            this.txt_SMTP.Size = new System.Drawing.Size(124, 21);
            this.txt_SMTP.TabIndex = 2;
            // 
            // txt_EmailAddress
            // 
            this.txt_EmailAddress.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txt_EmailAddress.Location = new System.Drawing.Point(222, 89);
            this.txt_EmailAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txt_EmailAddress.Name = "txt_EmailAddress";
            this.txt_EmailAddress.Size = new System.Drawing.Size(124, 21);
            this.txt_EmailAddress.TabIndex = 0;
            // 
            // lbl_Form
            // 
            this.lbl_Form.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Form.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Form.Location = new System.Drawing.Point(27, 116);
            this.lbl_Form.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Form.Name = "lbl_Form";
            this.lbl_Form.Size = new System.Drawing.Size(181, 28);
            this.lbl_Form.TabIndex = 17;
            this.lbl_Form.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Email_Port
            // 
            this.lbl_Email_Port.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Email_Port.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_Email_Port.Location = new System.Drawing.Point(27, 209);
            this.lbl_Email_Port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Email_Port.Name = "lbl_Email_Port";
            this.lbl_Email_Port.Size = new System.Drawing.Size(181, 28);
            this.lbl_Email_Port.TabIndex = 21;
            this.lbl_Email_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SMTP
            // 
            this.lbl_SMTP.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SMTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_SMTP.Location = new System.Drawing.Point(27, 178);
            this.lbl_SMTP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_SMTP.Name = "lbl_SMTP";
            this.lbl_SMTP.Size = new System.Drawing.Size(181, 28);
            this.lbl_SMTP.TabIndex = 20;
            this.lbl_SMTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_EmailAddress
            // 
            this.lbl_EmailAddress.BackColor = System.Drawing.Color.Transparent;
            this.lbl_EmailAddress.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_EmailAddress.Location = new System.Drawing.Point(27, 85);
            this.lbl_EmailAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_EmailAddress.Name = "lbl_EmailAddress";
            this.lbl_EmailAddress.Size = new System.Drawing.Size(181, 28);
            this.lbl_EmailAddress.TabIndex = 16;
            this.lbl_EmailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_EmailNotice
            // 
            this.lbl_EmailNotice.BackColor = System.Drawing.Color.Transparent;
            this.lbl_EmailNotice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_EmailNotice.Location = new System.Drawing.Point(28, 57);
            this.lbl_EmailNotice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_EmailNotice.Name = "lbl_EmailNotice";
            this.lbl_EmailNotice.Size = new System.Drawing.Size(588, 25);
            this.lbl_EmailNotice.TabIndex = 15;
            this.lbl_EmailNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EmailNotificationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Advanced_Email);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "EmailNotificationControl";
            this.Size = new System.Drawing.Size(610, 570);
            this.Load += new System.EventHandler(this.EmailNotificationControl_Load);
            this.Advanced_Email.ResumeLayout(false);
            this.Advanced_Email.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.CheckBox chb_OperationFail;
        public System.Windows.Forms.CheckBox chb_OperationSuccess;
        public System.Windows.Forms.CheckBox chb_SendOperation;
        public System.Windows.Forms.Button btn_SendEmail;
        public System.Windows.Forms.CheckBox chb_SMTP_Setting;
        public System.Windows.Forms.ComboBox cbo_ConnType;
        public System.Windows.Forms.TextBox txt_Email_Port;
        public System.Windows.Forms.TextBox txt_Form;
        public System.Windows.Forms.TextBox txt_smtp_Password;
        public System.Windows.Forms.TextBox txt_smtp_UserName;
        public System.Windows.Forms.TextBox txt_SMTP;
        public System.Windows.Forms.TextBox txt_EmailAddress;
        public System.Windows.Forms.GroupBox Advanced_Email;
        private System.Windows.Forms.Button btn_Edit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_EmailAccont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_ServerSetting;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_Conn_Type;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_AuthenticationSettings;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_TestEmail;
        private System.Windows.Forms.Label lbl_smtp_Password;
        private System.Windows.Forms.Label lbl_smtp_UserName;
        private System.Windows.Forms.Label lbl_Form;
        private System.Windows.Forms.Label lbl_Email_Port;
        private System.Windows.Forms.Label lbl_SMTP;
        private System.Windows.Forms.Label lbl_EmailAddress;
        private System.Windows.Forms.Label lbl_EmailNotice;
    }
}
