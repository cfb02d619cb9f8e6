namespace obmeno.ui.client
{
    partial class ViewClientAccWELREVIA
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Data.DataSet dataSetInfo;
        private System.Data.DataTable tableWELREVIA;
        private lib.ui.control.UITextBox uiTextBox11;
        private lib.ui.control.UILabel uiLabel45;
        private lib.ui.control.UITextBox uiTextBox10;
        private lib.ui.control.UILabel uiLabel44;
        private lib.ui.control.UITextBox uiTextBox7;
        private lib.ui.control.UILabel uiLabel43;
        private lib.ui.control.UICombo uiCombo12;
        private lib.ui.control.UICombo uiCombo11;
        private lib.ui.control.UICombo uiCombo5;
        private lib.ui.control.UICheckBox uiCheckBox7;
        private lib.ui.control.UICheckBox uiCheckBox8;
        private lib.ui.control.UILabel uiLabel46;
        private lib.ui.control.UILabel uiLabel52;
        private lib.ui.control.UILabel uiLabel53;
        private lib.ui.control.UILabel uiLabel54;
        private lib.ui.control.UILabel uiLabel55;
        private lib.ui.control.UILabel uiLabel56;
        private lib.ui.control.UILabel uiLabel57;
        private lib.ui.control.UILabel uiLabel50;
        private lib.ui.control.UILabel uiLabel51;
        private lib.ui.control.UILabel uiLabel48;
        private lib.ui.control.UILabel uiLabel49;
        private lib.ui.control.UILabel uiLabel47;
        private lib.ui.control.UITextBox txtHKID;
        private lib.ui.control.UILabel lblHKID;
        private lib.ui.control.UICheckBox uiCheckBox9;
        private lib.ui.control.UILabel uiLabel58;
        private lib.ui.control.UIDateTimePicker uiDateTimePicker2;
        protected System.Windows.Forms.TabPage pageETNet;
        private lib.ui.control.UICombo uiCombo25;
        private lib.ui.control.UICombo uiCombo18;
        private lib.ui.control.UICombo uiCombo19;
        private lib.ui.control.UICombo uiCombo20;
        private lib.ui.control.UICombo uiCombo21;
        private lib.ui.control.UICombo uiCombo22;
        private lib.ui.control.UICombo uiCombo23;
        private lib.ui.control.UICombo uiCombo17;
        private lib.ui.control.UICombo uiCombo16;
        private lib.ui.control.UICombo uiCombo15;
        private lib.ui.control.UICombo uiCombo14;
        private lib.ui.control.UICombo uiCombo13;
        private lib.ui.control.UILabel uiLabel59;
        private lib.ui.control.UITextBox uiTextBox16;
        private lib.ui.control.UILabel uiLabel42;
        private lib.ui.control.UITextBox uiTextBox15;
        private lib.ui.control.UILabel uiLabel60;
        private lib.ui.control.UIDateTimePicker uiDateTimePicker1;
        private lib.ui.control.UIButton btnBlockDerivative;
        private lib.ui.control.UIButton btnAllowDerivative;
        protected lib.ui.control.UICheckBox cbAccOpenFormReceived;
        private lib.ui.form.UITaskAction taskSeparator1;
        private lib.ui.form.UITaskAction tbCreateH;
        private lib.ui.form.UITaskAction taskSeparator2;
        private lib.ui.form.UITaskAction tbCreateW;
        private lib.ui.control.UICheckBox uiCheckBox13;
        private lib.ui.control.UICheckBox uiCheckBox12;
        private lib.ui.control.UICheckBox uiCheckBox11;
        private lib.ui.control.UICheckBox uiCheckBox10;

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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientAccWELREVIA));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout6 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout7 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout8 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout9 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout10 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout11 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout12 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout13 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout14 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout15 = new Janus.Windows.GridEX.GridEXLayout();
            this.dataSetInfo = new System.Data.DataSet();
            this.tableWELREVIA = new System.Data.DataTable();
            this.pageETNet = new System.Windows.Forms.TabPage();
            this.uiGroupBox4 = new lib.ui.control.UIGroupBox();
            this.uiCheckBox15 = new lib.ui.control.UICheckBox();
            this.uiCheckBox14 = new lib.ui.control.UICheckBox();
            this.uiGroupBox3 = new lib.ui.control.UIGroupBox();
            this.uiCheckBox7 = new lib.ui.control.UICheckBox();
            this.uiCheckBox8 = new lib.ui.control.UICheckBox();
            this.uiTextBox17 = new lib.ui.control.UITextBox();
            this.uiLabel61 = new lib.ui.control.UILabel();
            this.uiCheckBox13 = new lib.ui.control.UICheckBox();
            this.uiCheckBox12 = new lib.ui.control.UICheckBox();
            this.uiCheckBox11 = new lib.ui.control.UICheckBox();
            this.uiCheckBox10 = new lib.ui.control.UICheckBox();
            this.uiLabel59 = new lib.ui.control.UILabel();
            this.uiTextBox16 = new lib.ui.control.UITextBox();
            this.uiLabel42 = new lib.ui.control.UILabel();
            this.uiTextBox15 = new lib.ui.control.UITextBox();
            this.uiCombo18 = new lib.ui.control.UICombo();
            this.uiCombo19 = new lib.ui.control.UICombo();
            this.uiCombo20 = new lib.ui.control.UICombo();
            this.uiCombo21 = new lib.ui.control.UICombo();
            this.uiCombo22 = new lib.ui.control.UICombo();
            this.uiCombo23 = new lib.ui.control.UICombo();
            this.uiCombo17 = new lib.ui.control.UICombo();
            this.uiCombo16 = new lib.ui.control.UICombo();
            this.uiCombo15 = new lib.ui.control.UICombo();
            this.uiCombo14 = new lib.ui.control.UICombo();
            this.uiCombo13 = new lib.ui.control.UICombo();
            this.uiCombo25 = new lib.ui.control.UICombo();
            this.uiLabel58 = new lib.ui.control.UILabel();
            this.uiDateTimePicker2 = new lib.ui.control.UIDateTimePicker();
            this.txtHKID = new lib.ui.control.UITextBox();
            this.lblHKID = new lib.ui.control.UILabel();
            this.uiCheckBox9 = new lib.ui.control.UICheckBox();
            this.uiLabel52 = new lib.ui.control.UILabel();
            this.uiLabel53 = new lib.ui.control.UILabel();
            this.uiLabel54 = new lib.ui.control.UILabel();
            this.uiLabel55 = new lib.ui.control.UILabel();
            this.uiLabel56 = new lib.ui.control.UILabel();
            this.uiLabel57 = new lib.ui.control.UILabel();
            this.uiLabel50 = new lib.ui.control.UILabel();
            this.uiLabel51 = new lib.ui.control.UILabel();
            this.uiLabel48 = new lib.ui.control.UILabel();
            this.uiLabel49 = new lib.ui.control.UILabel();
            this.uiLabel47 = new lib.ui.control.UILabel();
            this.uiLabel46 = new lib.ui.control.UILabel();
            this.uiCombo12 = new lib.ui.control.UICombo();
            this.uiCombo11 = new lib.ui.control.UICombo();
            this.uiCombo5 = new lib.ui.control.UICombo();
            this.uiTextBox11 = new lib.ui.control.UITextBox();
            this.uiLabel45 = new lib.ui.control.UILabel();
            this.uiTextBox10 = new lib.ui.control.UITextBox();
            this.uiLabel44 = new lib.ui.control.UILabel();
            this.uiTextBox7 = new lib.ui.control.UITextBox();
            this.uiLabel43 = new lib.ui.control.UILabel();
            this.uiLabel60 = new lib.ui.control.UILabel();
            this.uiDateTimePicker1 = new lib.ui.control.UIDateTimePicker();
            this.btnBlockDerivative = new lib.ui.control.UIButton();
            this.btnAllowDerivative = new lib.ui.control.UIButton();
            this.cbAccOpenFormReceived = new lib.ui.control.UICheckBox();
            this.taskSeparator1 = new lib.ui.form.UITaskAction(this.components);
            this.tbCreateH = new lib.ui.form.UITaskAction(this.components);
            this.taskSeparator2 = new lib.ui.form.UITaskAction(this.components);
            this.tbCreateW = new lib.ui.form.UITaskAction(this.components);
            this.taskSeparator3 = new lib.ui.form.UITaskAction(this.components);
            this.tbPrint = new lib.ui.form.UITaskAction(this.components);
            this.tbCreateA = new lib.ui.form.UITaskAction(this.components);
            this.taskSeparator4 = new lib.ui.form.UITaskAction(this.components);
            this.taskSeparator5 = new lib.ui.form.UITaskAction(this.components);
            this.tbCreateM = new lib.ui.form.UITaskAction(this.components);
            this.tbOnlineReg = new lib.ui.form.UITaskAction(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tableCacc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
            this.pagesData.SuspendLayout();
            this.pageLimit.SuspendLayout();
            this.pageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableWELREVIA)).BeginInit();
            this.pageETNet.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagesData
            // 
            this.pagesData.Controls.Add(this.pageETNet);
            this.pagesData.Size = new System.Drawing.Size(660, 369);
            this.pagesData.Controls.SetChildIndex(this.pageSetting, 0);
            this.pagesData.Controls.SetChildIndex(this.pageProductGrp, 0);
            this.pagesData.Controls.SetChildIndex(this.pageCalls, 0);
            this.pagesData.Controls.SetChildIndex(this.pageProductInfo, 0);
            this.pagesData.Controls.SetChildIndex(this.pageETNet, 0);
            this.pagesData.Controls.SetChildIndex(this.pageRemark, 0);
            this.pagesData.Controls.SetChildIndex(this.pageLimit, 0);
            this.pagesData.Controls.SetChildIndex(this.pageInfo, 0);
            // 
            // pageLimit
            // 
            this.pageLimit.Controls.Add(this.btnBlockDerivative);
            this.pageLimit.Controls.Add(this.btnAllowDerivative);
            this.pageLimit.Location = new System.Drawing.Point(4, 21);
            this.pageLimit.Size = new System.Drawing.Size(652, 344);
            this.pageLimit.Controls.SetChildIndex(this.btnAllowDerivative, 0);
            this.pageLimit.Controls.SetChildIndex(this.btnBlockDerivative, 0);
            // 
            // pageRemark
            // 
            this.pageRemark.Location = new System.Drawing.Point(4, 21);
            this.pageRemark.Size = new System.Drawing.Size(652, 344);
            // 
            // pageInfo
            // 
            this.pageInfo.Location = new System.Drawing.Point(4, 21);
            this.pageInfo.Size = new System.Drawing.Size(652, 344);
            // 
            // pageProductInfo
            // 
            this.pageProductInfo.Location = new System.Drawing.Point(4, 21);
            this.pageProductInfo.Size = new System.Drawing.Size(652, 344);
            // 
            // pageCalls
            // 
            this.pageCalls.Location = new System.Drawing.Point(4, 21);
            this.pageCalls.Size = new System.Drawing.Size(652, 344);
            // 
            // pageProductGrp
            // 
            this.pageProductGrp.Location = new System.Drawing.Point(4, 21);
            this.pageProductGrp.Size = new System.Drawing.Size(652, 344);
            // 
            // pageSetting
            // 
            this.pageSetting.Location = new System.Drawing.Point(4, 21);
            this.pageSetting.Size = new System.Drawing.Size(652, 344);
            // 
            // datasetControl
            // 
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetCommitSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetCommitSaveBefore);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            this.datasetControl.DataSetDeleteBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetDeleteBefore);
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetKeySearchBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetKeySearchBefore);
            this.datasetControl.DataSetCommitDeleteBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetCommitDeleteBefore);
            this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskSeparator1,
            this.tbCreateH,
            this.taskSeparator2,
            this.tbCreateW,
            this.taskSeparator3,
            this.tbCreateA,
            this.taskSeparator4,
            this.tbCreateM,
            this.taskSeparator5,
            this.tbPrint,
            this.tbOnlineReg});
            // 
            // dataSetInfo
            // 
            this.dataSetInfo.DataSetName = "NewDataSet";
            this.dataSetInfo.Tables.AddRange(new System.Data.DataTable[] {
            this.tableWELREVIA});
            // 
            // tableWELREVIA
            // 
            this.tableWELREVIA.TableName = "welrevia_client_acc";
            // 
            // pageETNet
            // 
            this.pageETNet.Controls.Add(this.uiGroupBox4);
            this.pageETNet.Controls.Add(this.uiGroupBox3);
            this.pageETNet.Controls.Add(this.uiTextBox17);
            this.pageETNet.Controls.Add(this.uiLabel61);
            this.pageETNet.Controls.Add(this.uiCheckBox13);
            this.pageETNet.Controls.Add(this.uiCheckBox12);
            this.pageETNet.Controls.Add(this.uiCheckBox11);
            this.pageETNet.Controls.Add(this.uiCheckBox10);
            this.pageETNet.Controls.Add(this.uiLabel59);
            this.pageETNet.Controls.Add(this.uiTextBox16);
            this.pageETNet.Controls.Add(this.uiLabel42);
            this.pageETNet.Controls.Add(this.uiTextBox15);
            this.pageETNet.Controls.Add(this.uiCombo18);
            this.pageETNet.Controls.Add(this.uiCombo19);
            this.pageETNet.Controls.Add(this.uiCombo20);
            this.pageETNet.Controls.Add(this.uiCombo21);
            this.pageETNet.Controls.Add(this.uiCombo22);
            this.pageETNet.Controls.Add(this.uiCombo23);
            this.pageETNet.Controls.Add(this.uiCombo17);
            this.pageETNet.Controls.Add(this.uiCombo16);
            this.pageETNet.Controls.Add(this.uiCombo15);
            this.pageETNet.Controls.Add(this.uiCombo14);
            this.pageETNet.Controls.Add(this.uiCombo13);
            this.pageETNet.Controls.Add(this.uiCombo25);
            this.pageETNet.Controls.Add(this.uiLabel58);
            this.pageETNet.Controls.Add(this.uiDateTimePicker2);
            this.pageETNet.Controls.Add(this.txtHKID);
            this.pageETNet.Controls.Add(this.lblHKID);
            this.pageETNet.Controls.Add(this.uiCheckBox9);
            this.pageETNet.Controls.Add(this.uiLabel52);
            this.pageETNet.Controls.Add(this.uiLabel53);
            this.pageETNet.Controls.Add(this.uiLabel54);
            this.pageETNet.Controls.Add(this.uiLabel55);
            this.pageETNet.Controls.Add(this.uiLabel56);
            this.pageETNet.Controls.Add(this.uiLabel57);
            this.pageETNet.Controls.Add(this.uiLabel50);
            this.pageETNet.Controls.Add(this.uiLabel51);
            this.pageETNet.Controls.Add(this.uiLabel48);
            this.pageETNet.Controls.Add(this.uiLabel49);
            this.pageETNet.Controls.Add(this.uiLabel47);
            this.pageETNet.Controls.Add(this.uiLabel46);
            this.pageETNet.Controls.Add(this.uiCombo12);
            this.pageETNet.Controls.Add(this.uiCombo11);
            this.pageETNet.Controls.Add(this.uiCombo5);
            this.pageETNet.Controls.Add(this.uiTextBox11);
            this.pageETNet.Controls.Add(this.uiLabel45);
            this.pageETNet.Controls.Add(this.uiTextBox10);
            this.pageETNet.Controls.Add(this.uiLabel44);
            this.pageETNet.Controls.Add(this.uiTextBox7);
            this.pageETNet.Controls.Add(this.uiLabel43);
            this.pageETNet.Location = new System.Drawing.Point(4, 21);
            this.pageETNet.Name = "pageETNet";
            this.pageETNet.Padding = new System.Windows.Forms.Padding(3);
            this.pageETNet.Size = new System.Drawing.Size(652, 344);
            this.pageETNet.TabIndex = 6;
            this.pageETNet.Tag = "COMM";
            this.pageETNet.Text = "ETNet";
            this.pageETNet.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.uiCheckBox15);
            this.uiGroupBox4.Controls.Add(this.uiCheckBox14);
            this.uiGroupBox4.Location = new System.Drawing.Point(163, 0);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(152, 34);
            this.uiGroupBox4.TabIndex = 177;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "Monthly Statement";
            // 
            // uiCheckBox15
            // 
            this.uiCheckBox15.bindingDataMember = "mstmt_by_mail";
            this.uiCheckBox15.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox15.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox15.Location = new System.Drawing.Point(87, 13);
            this.uiCheckBox15.Name = "uiCheckBox15";
            this.uiCheckBox15.Size = new System.Drawing.Size(62, 16);
            this.uiCheckBox15.TabIndex = 174;
            this.uiCheckBox15.Text = "By Mail";
            this.uiCheckBox15.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox14
            // 
            this.uiCheckBox14.bindingDataMember = "mstmt_by_email";
            this.uiCheckBox14.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox14.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox14.Location = new System.Drawing.Point(8, 13);
            this.uiCheckBox14.Name = "uiCheckBox14";
            this.uiCheckBox14.Size = new System.Drawing.Size(73, 16);
            this.uiCheckBox14.TabIndex = 175;
            this.uiCheckBox14.Text = "By E-Mail";
            this.uiCheckBox14.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.uiCheckBox7);
            this.uiGroupBox3.Controls.Add(this.uiCheckBox8);
            this.uiGroupBox3.Location = new System.Drawing.Point(3, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(152, 34);
            this.uiGroupBox3.TabIndex = 176;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "Daily Statement";
            // 
            // uiCheckBox7
            // 
            this.uiCheckBox7.bindingDataMember = "stmt_by_mail";
            this.uiCheckBox7.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox7.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox7.Location = new System.Drawing.Point(86, 13);
            this.uiCheckBox7.Name = "uiCheckBox7";
            this.uiCheckBox7.Size = new System.Drawing.Size(62, 16);
            this.uiCheckBox7.TabIndex = 121;
            this.uiCheckBox7.Text = "By Mail";
            this.uiCheckBox7.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox8
            // 
            this.uiCheckBox8.bindingDataMember = "stmt_by_email";
            this.uiCheckBox8.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox8.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox8.Location = new System.Drawing.Point(7, 13);
            this.uiCheckBox8.Name = "uiCheckBox8";
            this.uiCheckBox8.Size = new System.Drawing.Size(73, 16);
            this.uiCheckBox8.TabIndex = 122;
            this.uiCheckBox8.Text = "By E-Mail";
            this.uiCheckBox8.UseVisualStyleBackColor = true;
            // 
            // uiTextBox17
            // 
            this.uiTextBox17.bindingDataMember = "boc_sub_acc";
            this.uiTextBox17.bindingDataSource = this.tableWELREVIA;
            this.uiTextBox17.Location = new System.Drawing.Point(509, 91);
            this.uiTextBox17.Name = "uiTextBox17";
            this.uiTextBox17.Size = new System.Drawing.Size(126, 22);
            this.uiTextBox17.TabIndex = 173;
            // 
            // uiLabel61
            // 
            this.uiLabel61.Location = new System.Drawing.Point(429, 91);
            this.uiLabel61.Name = "uiLabel61";
            this.uiLabel61.Size = new System.Drawing.Size(74, 23);
            this.uiLabel61.TabIndex = 172;
            this.uiLabel61.Text = "BOC sub a/c ";
            // 
            // uiCheckBox13
            // 
            this.uiCheckBox13.bindingDataMember = "k_acc";
            this.uiCheckBox13.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox13.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox13.Location = new System.Drawing.Point(614, 67);
            this.uiCheckBox13.Name = "uiCheckBox13";
            this.uiCheckBox13.Size = new System.Drawing.Size(32, 16);
            this.uiCheckBox13.TabIndex = 171;
            this.uiCheckBox13.Text = "K";
            this.uiCheckBox13.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox12
            // 
            this.uiCheckBox12.bindingDataMember = "s_acc";
            this.uiCheckBox12.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox12.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox12.Location = new System.Drawing.Point(563, 67);
            this.uiCheckBox12.Name = "uiCheckBox12";
            this.uiCheckBox12.Size = new System.Drawing.Size(30, 16);
            this.uiCheckBox12.TabIndex = 170;
            this.uiCheckBox12.Text = "S";
            this.uiCheckBox12.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox11
            // 
            this.uiCheckBox11.bindingDataMember = "t_acc";
            this.uiCheckBox11.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox11.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox11.Location = new System.Drawing.Point(529, 67);
            this.uiCheckBox11.Name = "uiCheckBox11";
            this.uiCheckBox11.Size = new System.Drawing.Size(31, 16);
            this.uiCheckBox11.TabIndex = 169;
            this.uiCheckBox11.Text = "T";
            this.uiCheckBox11.UseVisualStyleBackColor = true;
            // 
            // uiCheckBox10
            // 
            this.uiCheckBox10.bindingDataMember = "f_acc";
            this.uiCheckBox10.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox10.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox10.Location = new System.Drawing.Point(498, 67);
            this.uiCheckBox10.Name = "uiCheckBox10";
            this.uiCheckBox10.Size = new System.Drawing.Size(30, 16);
            this.uiCheckBox10.TabIndex = 168;
            this.uiCheckBox10.Text = "F";
            this.uiCheckBox10.UseVisualStyleBackColor = true;
            // 
            // uiLabel59
            // 
            this.uiLabel59.Location = new System.Drawing.Point(6, 140);
            this.uiLabel59.Name = "uiLabel59";
            this.uiLabel59.Size = new System.Drawing.Size(133, 23);
            this.uiLabel59.TabIndex = 167;
            this.uiLabel59.Text = "Other Remark";
            // 
            // uiTextBox16
            // 
            this.uiTextBox16.bindingDataMember = "other_remark";
            this.uiTextBox16.bindingDataSource = this.tableWELREVIA;
            this.uiTextBox16.Location = new System.Drawing.Point(145, 142);
            this.uiTextBox16.MaxLength = 40;
            this.uiTextBox16.Name = "uiTextBox16";
            this.uiTextBox16.Size = new System.Drawing.Size(489, 22);
            this.uiTextBox16.TabIndex = 166;
            // 
            // uiLabel42
            // 
            this.uiLabel42.Location = new System.Drawing.Point(382, 37);
            this.uiLabel42.Name = "uiLabel42";
            this.uiLabel42.Size = new System.Drawing.Size(96, 23);
            this.uiLabel42.TabIndex = 165;
            this.uiLabel42.Text = "Remark (ISI No.)";
            // 
            // uiTextBox15
            // 
            this.uiTextBox15.bindingDataMember = "isi_no";
            this.uiTextBox15.bindingDataSource = this.tableWELREVIA;
            this.uiTextBox15.Location = new System.Drawing.Point(484, 38);
            this.uiTextBox15.MaxLength = 40;
            this.uiTextBox15.Name = "uiTextBox15";
            this.uiTextBox15.Size = new System.Drawing.Size(150, 22);
            this.uiTextBox15.TabIndex = 164;
            // 
            // uiCombo18
            // 
            this.uiCombo18.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo18.bindingDataMember = "usd_e_rebate_plan";
            this.uiCombo18.bindingDataSource = this.tableWELREVIA;
            this.uiCombo18.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.uiCombo18.DesignTimeLayout = gridEXLayout1;
            this.uiCombo18.DisplayMember = "";
            this.uiCombo18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo18.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo18.Location = new System.Drawing.Point(484, 309);
            this.uiCombo18.lookupCondition = "WELREVIA_REBATE";
            this.uiCombo18.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo18.Name = "uiCombo18";
            this.uiCombo18.Size = new System.Drawing.Size(150, 22);
            this.uiCombo18.TabIndex = 163;
            this.uiCombo18.Tag = "COMM";
            this.uiCombo18.ValueMember = "";
            // 
            // uiCombo19
            // 
            this.uiCombo19.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo19.bindingDataMember = "cny_e_rebate_plan";
            this.uiCombo19.bindingDataSource = this.tableWELREVIA;
            this.uiCombo19.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.uiCombo19.DesignTimeLayout = gridEXLayout2;
            this.uiCombo19.DisplayMember = "";
            this.uiCombo19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo19.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo19.Location = new System.Drawing.Point(484, 280);
            this.uiCombo19.lookupCondition = "WELREVIA_REBATE";
            this.uiCombo19.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo19.Name = "uiCombo19";
            this.uiCombo19.Size = new System.Drawing.Size(150, 22);
            this.uiCombo19.TabIndex = 162;
            this.uiCombo19.Tag = "COMM";
            this.uiCombo19.ValueMember = "";
            // 
            // uiCombo20
            // 
            this.uiCombo20.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo20.bindingDataMember = "hkd_e_rebate_plan";
            this.uiCombo20.bindingDataSource = this.tableWELREVIA;
            this.uiCombo20.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.uiCombo20.DesignTimeLayout = gridEXLayout3;
            this.uiCombo20.DisplayMember = "";
            this.uiCombo20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo20.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo20.Location = new System.Drawing.Point(484, 251);
            this.uiCombo20.lookupCondition = "WELREVIA_REBATE";
            this.uiCombo20.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo20.Name = "uiCombo20";
            this.uiCombo20.Size = new System.Drawing.Size(150, 22);
            this.uiCombo20.TabIndex = 161;
            this.uiCombo20.Tag = "COMM";
            this.uiCombo20.ValueMember = "";
            // 
            // uiCombo21
            // 
            this.uiCombo21.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo21.bindingDataMember = "usd_e_comm";
            this.uiCombo21.bindingDataSource = this.tableWELREVIA;
            this.uiCombo21.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.uiCombo21.DesignTimeLayout = gridEXLayout4;
            this.uiCombo21.DisplayMember = "";
            this.uiCombo21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo21.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo21.Location = new System.Drawing.Point(484, 224);
            this.uiCombo21.lookupCondition = "COMM";
            this.uiCombo21.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo21.Name = "uiCombo21";
            this.uiCombo21.Size = new System.Drawing.Size(150, 22);
            this.uiCombo21.TabIndex = 160;
            this.uiCombo21.Tag = "COMM";
            this.uiCombo21.ValueMember = "";
            // 
            // uiCombo22
            // 
            this.uiCombo22.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo22.bindingDataMember = "cny_e_comm";
            this.uiCombo22.bindingDataSource = this.tableWELREVIA;
            this.uiCombo22.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
            this.uiCombo22.DesignTimeLayout = gridEXLayout5;
            this.uiCombo22.DisplayMember = "";
            this.uiCombo22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo22.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo22.Location = new System.Drawing.Point(484, 196);
            this.uiCombo22.lookupCondition = "COMM";
            this.uiCombo22.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo22.Name = "uiCombo22";
            this.uiCombo22.Size = new System.Drawing.Size(150, 22);
            this.uiCombo22.TabIndex = 159;
            this.uiCombo22.Tag = "COMM";
            this.uiCombo22.ValueMember = "";
            // 
            // uiCombo23
            // 
            this.uiCombo23.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo23.bindingDataMember = "hkd_e_comm";
            this.uiCombo23.bindingDataSource = this.tableWELREVIA;
            this.uiCombo23.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout6.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
            this.uiCombo23.DesignTimeLayout = gridEXLayout6;
            this.uiCombo23.DisplayMember = "";
            this.uiCombo23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo23.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo23.Location = new System.Drawing.Point(484, 168);
            this.uiCombo23.lookupCondition = "COMM";
            this.uiCombo23.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo23.Name = "uiCombo23";
            this.uiCombo23.Size = new System.Drawing.Size(150, 22);
            this.uiCombo23.TabIndex = 158;
            this.uiCombo23.Tag = "COMM";
            this.uiCombo23.ValueMember = "";
            // 
            // uiCombo17
            // 
            this.uiCombo17.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo17.bindingDataMember = "usd_ts_rebate_plan";
            this.uiCombo17.bindingDataSource = this.tableWELREVIA;
            this.uiCombo17.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout7.LayoutString = resources.GetString("gridEXLayout7.LayoutString");
            this.uiCombo17.DesignTimeLayout = gridEXLayout7;
            this.uiCombo17.DisplayMember = "";
            this.uiCombo17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo17.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo17.Location = new System.Drawing.Point(145, 309);
            this.uiCombo17.lookupCondition = "WELREVIA_REBATE";
            this.uiCombo17.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo17.Name = "uiCombo17";
            this.uiCombo17.Size = new System.Drawing.Size(150, 22);
            this.uiCombo17.TabIndex = 157;
            this.uiCombo17.Tag = "COMM";
            this.uiCombo17.ValueMember = "";
            // 
            // uiCombo16
            // 
            this.uiCombo16.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo16.bindingDataMember = "cny_ts_rebate_plan";
            this.uiCombo16.bindingDataSource = this.tableWELREVIA;
            this.uiCombo16.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout8.LayoutString = resources.GetString("gridEXLayout8.LayoutString");
            this.uiCombo16.DesignTimeLayout = gridEXLayout8;
            this.uiCombo16.DisplayMember = "";
            this.uiCombo16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo16.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo16.Location = new System.Drawing.Point(145, 280);
            this.uiCombo16.lookupCondition = "WELREVIA_REBATE";
            this.uiCombo16.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo16.Name = "uiCombo16";
            this.uiCombo16.Size = new System.Drawing.Size(150, 22);
            this.uiCombo16.TabIndex = 156;
            this.uiCombo16.Tag = "COMM";
            this.uiCombo16.ValueMember = "";
            // 
            // uiCombo15
            // 
            this.uiCombo15.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo15.bindingDataMember = "hkd_ts_rebate_plan";
            this.uiCombo15.bindingDataSource = this.tableWELREVIA;
            this.uiCombo15.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout9.LayoutString = resources.GetString("gridEXLayout9.LayoutString");
            this.uiCombo15.DesignTimeLayout = gridEXLayout9;
            this.uiCombo15.DisplayMember = "";
            this.uiCombo15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo15.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo15.Location = new System.Drawing.Point(145, 251);
            this.uiCombo15.lookupCondition = "WELREVIA_REBATE";
            this.uiCombo15.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo15.Name = "uiCombo15";
            this.uiCombo15.Size = new System.Drawing.Size(150, 22);
            this.uiCombo15.TabIndex = 155;
            this.uiCombo15.Tag = "COMM";
            this.uiCombo15.ValueMember = "";
            // 
            // uiCombo14
            // 
            this.uiCombo14.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo14.bindingDataMember = "usd_ts_comm";
            this.uiCombo14.bindingDataSource = this.tableWELREVIA;
            this.uiCombo14.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout10.LayoutString = resources.GetString("gridEXLayout10.LayoutString");
            this.uiCombo14.DesignTimeLayout = gridEXLayout10;
            this.uiCombo14.DisplayMember = "";
            this.uiCombo14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo14.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo14.Location = new System.Drawing.Point(145, 224);
            this.uiCombo14.lookupCondition = "COMM";
            this.uiCombo14.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo14.Name = "uiCombo14";
            this.uiCombo14.Size = new System.Drawing.Size(150, 22);
            this.uiCombo14.TabIndex = 154;
            this.uiCombo14.Tag = "COMM";
            this.uiCombo14.ValueMember = "";
            // 
            // uiCombo13
            // 
            this.uiCombo13.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo13.bindingDataMember = "cny_ts_comm";
            this.uiCombo13.bindingDataSource = this.tableWELREVIA;
            this.uiCombo13.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout11.LayoutString = resources.GetString("gridEXLayout11.LayoutString");
            this.uiCombo13.DesignTimeLayout = gridEXLayout11;
            this.uiCombo13.DisplayMember = "";
            this.uiCombo13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo13.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo13.Location = new System.Drawing.Point(145, 196);
            this.uiCombo13.lookupCondition = "COMM";
            this.uiCombo13.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo13.Name = "uiCombo13";
            this.uiCombo13.Size = new System.Drawing.Size(150, 22);
            this.uiCombo13.TabIndex = 153;
            this.uiCombo13.Tag = "COMM";
            this.uiCombo13.ValueMember = "";
            // 
            // uiCombo25
            // 
            this.uiCombo25.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo25.bindingDataMember = "hkd_ts_comm";
            this.uiCombo25.bindingDataSource = this.tableWELREVIA;
            this.uiCombo25.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout12.LayoutString = resources.GetString("gridEXLayout12.LayoutString");
            this.uiCombo25.DesignTimeLayout = gridEXLayout12;
            this.uiCombo25.DisplayMember = "";
            this.uiCombo25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo25.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo25.Location = new System.Drawing.Point(145, 168);
            this.uiCombo25.lookupCondition = "COMM";
            this.uiCombo25.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo25.Name = "uiCombo25";
            this.uiCombo25.Size = new System.Drawing.Size(150, 22);
            this.uiCombo25.TabIndex = 152;
            this.uiCombo25.Tag = "COMM";
            this.uiCombo25.ValueMember = "";
            // 
            // uiLabel58
            // 
            this.uiLabel58.Location = new System.Drawing.Point(444, 10);
            this.uiLabel58.Name = "uiLabel58";
            this.uiLabel58.Size = new System.Drawing.Size(78, 18);
            this.uiLabel58.TabIndex = 151;
            this.uiLabel58.Text = "=DateOfBirth";
            // 
            // uiDateTimePicker2
            // 
            this.uiDateTimePicker2.BindableValue = ((object)(resources.GetObject("uiDateTimePicker2.BindableValue")));
            this.uiDateTimePicker2.bindingDataMember = "date_of_birth";
            this.uiDateTimePicker2.bindingDataSource = this.tableCacc;
            this.uiDateTimePicker2.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.uiDateTimePicker2.DropDownCalendar.Name = "";
            this.uiDateTimePicker2.DropDownCalendar.Size = new System.Drawing.Size(166, 171);
            this.uiDateTimePicker2.DropDownCalendar.TabIndex = 0;
            this.uiDateTimePicker2.IsNullDate = true;
            this.uiDateTimePicker2.Location = new System.Drawing.Point(528, 10);
            this.uiDateTimePicker2.Name = "uiDateTimePicker2";
            this.uiDateTimePicker2.Nullable = true;
            this.uiDateTimePicker2.Size = new System.Drawing.Size(106, 22);
            this.uiDateTimePicker2.TabIndex = 150;
            // 
            // txtHKID
            // 
            this.txtHKID.bindingDataMember = "hkid";
            this.txtHKID.bindingDataSource = this.tableWELREVIA;
            this.txtHKID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHKID.Location = new System.Drawing.Point(145, 38);
            this.txtHKID.Name = "txtHKID";
            this.txtHKID.Size = new System.Drawing.Size(231, 22);
            this.txtHKID.TabIndex = 149;
            this.txtHKID.Validated += new System.EventHandler(this.txtHKID_Validated);
            // 
            // lblHKID
            // 
            this.lblHKID.Location = new System.Drawing.Point(5, 37);
            this.lblHKID.Name = "lblHKID";
            this.lblHKID.Size = new System.Drawing.Size(133, 23);
            this.lblHKID.TabIndex = 148;
            this.lblHKID.Text = "HKID/BR No.";
            // 
            // uiCheckBox9
            // 
            this.uiCheckBox9.bindingDataMember = "corporate_client";
            this.uiCheckBox9.bindingDataSource = this.tableWELREVIA;
            this.uiCheckBox9.dataType = lib.info.DataType.ONE_ZERO;
            this.uiCheckBox9.Location = new System.Drawing.Point(326, 13);
            this.uiCheckBox9.Name = "uiCheckBox9";
            this.uiCheckBox9.Size = new System.Drawing.Size(102, 16);
            this.uiCheckBox9.TabIndex = 147;
            this.uiCheckBox9.Text = "Corporate Client";
            this.uiCheckBox9.UseVisualStyleBackColor = true;
            // 
            // uiLabel52
            // 
            this.uiLabel52.Location = new System.Drawing.Point(314, 308);
            this.uiLabel52.Name = "uiLabel52";
            this.uiLabel52.Size = new System.Drawing.Size(164, 23);
            this.uiLabel52.TabIndex = 140;
            this.uiLabel52.Text = "USD Rebate (Internet)";
            // 
            // uiLabel53
            // 
            this.uiLabel53.Location = new System.Drawing.Point(6, 308);
            this.uiLabel53.Name = "uiLabel53";
            this.uiLabel53.Size = new System.Drawing.Size(137, 23);
            this.uiLabel53.TabIndex = 139;
            this.uiLabel53.Text = "USD Rebate (Phone)";
            // 
            // uiLabel54
            // 
            this.uiLabel54.Location = new System.Drawing.Point(314, 281);
            this.uiLabel54.Name = "uiLabel54";
            this.uiLabel54.Size = new System.Drawing.Size(164, 23);
            this.uiLabel54.TabIndex = 138;
            this.uiLabel54.Text = "CNY Rebate (Internet)";
            // 
            // uiLabel55
            // 
            this.uiLabel55.Location = new System.Drawing.Point(6, 279);
            this.uiLabel55.Name = "uiLabel55";
            this.uiLabel55.Size = new System.Drawing.Size(137, 23);
            this.uiLabel55.TabIndex = 137;
            this.uiLabel55.Text = "CNY Rebate (Phone)";
            // 
            // uiLabel56
            // 
            this.uiLabel56.Location = new System.Drawing.Point(314, 252);
            this.uiLabel56.Name = "uiLabel56";
            this.uiLabel56.Size = new System.Drawing.Size(164, 23);
            this.uiLabel56.TabIndex = 136;
            this.uiLabel56.Text = "HKD Rebate (Internet)";
            // 
            // uiLabel57
            // 
            this.uiLabel57.Location = new System.Drawing.Point(6, 251);
            this.uiLabel57.Name = "uiLabel57";
            this.uiLabel57.Size = new System.Drawing.Size(137, 23);
            this.uiLabel57.TabIndex = 135;
            this.uiLabel57.Text = "HKD Rebate (Phone)";
            // 
            // uiLabel50
            // 
            this.uiLabel50.Location = new System.Drawing.Point(314, 223);
            this.uiLabel50.Name = "uiLabel50";
            this.uiLabel50.Size = new System.Drawing.Size(164, 23);
            this.uiLabel50.TabIndex = 128;
            this.uiLabel50.Text = "USD Commission (Internet)";
            // 
            // uiLabel51
            // 
            this.uiLabel51.Location = new System.Drawing.Point(6, 223);
            this.uiLabel51.Name = "uiLabel51";
            this.uiLabel51.Size = new System.Drawing.Size(137, 23);
            this.uiLabel51.TabIndex = 127;
            this.uiLabel51.Text = "USD Commission (Phone)";
            // 
            // uiLabel48
            // 
            this.uiLabel48.Location = new System.Drawing.Point(314, 196);
            this.uiLabel48.Name = "uiLabel48";
            this.uiLabel48.Size = new System.Drawing.Size(164, 23);
            this.uiLabel48.TabIndex = 126;
            this.uiLabel48.Text = "CNY Commission (Internet)";
            // 
            // uiLabel49
            // 
            this.uiLabel49.Location = new System.Drawing.Point(6, 194);
            this.uiLabel49.Name = "uiLabel49";
            this.uiLabel49.Size = new System.Drawing.Size(137, 23);
            this.uiLabel49.TabIndex = 125;
            this.uiLabel49.Text = "CNY Commission (Phone)";
            // 
            // uiLabel47
            // 
            this.uiLabel47.Location = new System.Drawing.Point(314, 167);
            this.uiLabel47.Name = "uiLabel47";
            this.uiLabel47.Size = new System.Drawing.Size(164, 23);
            this.uiLabel47.TabIndex = 124;
            this.uiLabel47.Text = "HKD Commission (Internet)";
            // 
            // uiLabel46
            // 
            this.uiLabel46.Location = new System.Drawing.Point(6, 166);
            this.uiLabel46.Name = "uiLabel46";
            this.uiLabel46.Size = new System.Drawing.Size(137, 23);
            this.uiLabel46.TabIndex = 123;
            this.uiLabel46.Text = "HKD Commission (Phone)";
            // 
            // uiCombo12
            // 
            this.uiCombo12.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo12.bindingDataMember = "usd_bank_code";
            this.uiCombo12.bindingDataSource = this.tableWELREVIA;
            this.uiCombo12.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout13.LayoutString = resources.GetString("gridEXLayout13.LayoutString");
            this.uiCombo12.DesignTimeLayout = gridEXLayout13;
            this.uiCombo12.DisplayMember = "";
            this.uiCombo12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo12.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo12.Location = new System.Drawing.Point(145, 117);
            this.uiCombo12.lookupCondition = "WELREVIA_BANK";
            this.uiCombo12.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo12.Name = "uiCombo12";
            this.uiCombo12.showNullForDefaultInList = true;
            this.uiCombo12.Size = new System.Drawing.Size(100, 22);
            this.uiCombo12.TabIndex = 120;
            this.uiCombo12.Tag = "";
            this.uiCombo12.ValueMember = "";
            // 
            // uiCombo11
            // 
            this.uiCombo11.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo11.bindingDataMember = "cny_bank_code";
            this.uiCombo11.bindingDataSource = this.tableWELREVIA;
            this.uiCombo11.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout14.LayoutString = resources.GetString("gridEXLayout14.LayoutString");
            this.uiCombo11.DesignTimeLayout = gridEXLayout14;
            this.uiCombo11.DisplayMember = "";
            this.uiCombo11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo11.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo11.Location = new System.Drawing.Point(145, 91);
            this.uiCombo11.lookupCondition = "WELREVIA_BANK";
            this.uiCombo11.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo11.Name = "uiCombo11";
            this.uiCombo11.showNullForDefaultInList = true;
            this.uiCombo11.Size = new System.Drawing.Size(100, 22);
            this.uiCombo11.TabIndex = 119;
            this.uiCombo11.Tag = "";
            this.uiCombo11.ValueMember = "";
            // 
            // uiCombo5
            // 
            this.uiCombo5.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo5.bindingDataMember = "hkd_bank_code";
            this.uiCombo5.bindingDataSource = this.tableWELREVIA;
            this.uiCombo5.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout15.LayoutString = resources.GetString("gridEXLayout15.LayoutString");
            this.uiCombo5.DesignTimeLayout = gridEXLayout15;
            this.uiCombo5.DisplayMember = "";
            this.uiCombo5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo5.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo5.Location = new System.Drawing.Point(145, 64);
            this.uiCombo5.lookupCondition = "WELREVIA_BANK";
            this.uiCombo5.lookupKey = "WELREVIA_CODE_TABLE";
            this.uiCombo5.Name = "uiCombo5";
            this.uiCombo5.showNullForDefaultInList = true;
            this.uiCombo5.Size = new System.Drawing.Size(100, 22);
            this.uiCombo5.TabIndex = 118;
            this.uiCombo5.Tag = "";
            this.uiCombo5.ValueMember = "";
            // 
            // uiTextBox11
            // 
            this.uiTextBox11.bindingDataMember = "usd_bank_acc";
            this.uiTextBox11.bindingDataSource = this.tableWELREVIA;
            this.uiTextBox11.Location = new System.Drawing.Point(256, 117);
            this.uiTextBox11.Name = "uiTextBox11";
            this.uiTextBox11.Size = new System.Drawing.Size(167, 22);
            this.uiTextBox11.TabIndex = 5;
            // 
            // uiLabel45
            // 
            this.uiLabel45.Location = new System.Drawing.Point(6, 89);
            this.uiLabel45.Name = "uiLabel45";
            this.uiLabel45.Size = new System.Drawing.Size(133, 23);
            this.uiLabel45.TabIndex = 4;
            this.uiLabel45.Text = "CNY Bank Code & a/c ";
            // 
            // uiTextBox10
            // 
            this.uiTextBox10.bindingDataMember = "cny_bank_acc";
            this.uiTextBox10.bindingDataSource = this.tableWELREVIA;
            this.uiTextBox10.Location = new System.Drawing.Point(256, 91);
            this.uiTextBox10.Name = "uiTextBox10";
            this.uiTextBox10.Size = new System.Drawing.Size(167, 22);
            this.uiTextBox10.TabIndex = 3;
            // 
            // uiLabel44
            // 
            this.uiLabel44.Location = new System.Drawing.Point(6, 115);
            this.uiLabel44.Name = "uiLabel44";
            this.uiLabel44.Size = new System.Drawing.Size(133, 23);
            this.uiLabel44.TabIndex = 2;
            this.uiLabel44.Text = "USD Bank Code & a/c ";
            // 
            // uiTextBox7
            // 
            this.uiTextBox7.bindingDataMember = "hkd_bank_acc";
            this.uiTextBox7.bindingDataSource = this.tableWELREVIA;
            this.uiTextBox7.Location = new System.Drawing.Point(256, 64);
            this.uiTextBox7.Name = "uiTextBox7";
            this.uiTextBox7.Size = new System.Drawing.Size(167, 22);
            this.uiTextBox7.TabIndex = 1;
            // 
            // uiLabel43
            // 
            this.uiLabel43.Location = new System.Drawing.Point(6, 63);
            this.uiLabel43.Name = "uiLabel43";
            this.uiLabel43.Size = new System.Drawing.Size(133, 23);
            this.uiLabel43.TabIndex = 0;
            this.uiLabel43.Text = "HKD Bank Code & a/c ";
            // 
            // uiLabel60
            // 
            this.uiLabel60.Location = new System.Drawing.Point(468, 239);
            this.uiLabel60.Name = "uiLabel60";
            this.uiLabel60.Size = new System.Drawing.Size(63, 18);
            this.uiLabel60.TabIndex = 153;
            this.uiLabel60.Text = "=OpenDate";
            // 
            // uiDateTimePicker1
            // 
            this.uiDateTimePicker1.BindableValue = ((object)(resources.GetObject("uiDateTimePicker1.BindableValue")));
            this.uiDateTimePicker1.bindingDataMember = "open_date";
            this.uiDateTimePicker1.bindingDataSource = this.tableCacc;
            this.uiDateTimePicker1.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.uiDateTimePicker1.DropDownCalendar.Name = "";
            this.uiDateTimePicker1.DropDownCalendar.Size = new System.Drawing.Size(166, 171);
            this.uiDateTimePicker1.DropDownCalendar.TabIndex = 0;
            this.uiDateTimePicker1.IsNullDate = true;
            this.uiDateTimePicker1.Location = new System.Drawing.Point(537, 237);
            this.uiDateTimePicker1.Name = "uiDateTimePicker1";
            this.uiDateTimePicker1.Nullable = true;
            this.uiDateTimePicker1.Size = new System.Drawing.Size(106, 22);
            this.uiDateTimePicker1.TabIndex = 152;
            // 
            // btnBlockDerivative
            // 
            this.btnBlockDerivative.imageSize = new System.Drawing.Size(24, 24);
            this.btnBlockDerivative.Location = new System.Drawing.Point(445, 60);
            this.btnBlockDerivative.Name = "btnBlockDerivative";
            this.btnBlockDerivative.Size = new System.Drawing.Size(199, 32);
            this.btnBlockDerivative.TabIndex = 38;
            this.btnBlockDerivative.Tag = "DERIVATIVE";
            this.btnBlockDerivative.Text = "=WELREVIAViewClientAcc.BlockDeriv";
            this.btnBlockDerivative.Click += new System.EventHandler(this.btnBlockDerivative_Click);
            // 
            // btnAllowDerivative
            // 
            this.btnAllowDerivative.imageSize = new System.Drawing.Size(24, 24);
            this.btnAllowDerivative.Location = new System.Drawing.Point(208, 60);
            this.btnAllowDerivative.Name = "btnAllowDerivative";
            this.btnAllowDerivative.Size = new System.Drawing.Size(195, 32);
            this.btnAllowDerivative.TabIndex = 37;
            this.btnAllowDerivative.Tag = "DERIVATIVE";
            this.btnAllowDerivative.Text = "=WELREVIAViewClientAcc.AllowDeriv";
            this.btnAllowDerivative.Click += new System.EventHandler(this.btnAllowDerivative_Click);
            // 
            // cbAccOpenFormReceived
            // 
            this.cbAccOpenFormReceived.bindingDataMember = "open_form_revd";
            this.cbAccOpenFormReceived.bindingDataSource = this.tableWELREVIA;
            this.cbAccOpenFormReceived.dataType = lib.info.DataType.ONE_ZERO;
            this.cbAccOpenFormReceived.Location = new System.Drawing.Point(649, 242);
            this.cbAccOpenFormReceived.Name = "cbAccOpenFormReceived";
            this.cbAccOpenFormReceived.Size = new System.Drawing.Size(15, 14);
            this.cbAccOpenFormReceived.TabIndex = 154;
            this.cbAccOpenFormReceived.Text = "";
            this.cbAccOpenFormReceived.UseVisualStyleBackColor = true;
            // 
            // taskSeparator1
            // 
            this.taskSeparator1.enabled = false;
            // 
            // tbCreateH
            // 
            this.tbCreateH.imageName = "add.ico";
            this.tbCreateH.text = "H";
            this.tbCreateH.visible = false;
            this.tbCreateH.ActionPerformed += new System.EventHandler(this.tbCreateH_ActionPerformed);
            // 
            // taskSeparator2
            // 
            this.taskSeparator2.enabled = false;
            // 
            // tbCreateW
            // 
            this.tbCreateW.imageName = "add.ico";
            this.tbCreateW.text = "W";
            this.tbCreateW.visible = false;
            this.tbCreateW.ActionPerformed += new System.EventHandler(this.tbCreateW_ActionPerformed);
            // 
            // tbPrint
            // 
            this.tbPrint.imageName = "print.ico";
            this.tbPrint.toolTipText = "=Btn.Print";
            this.tbPrint.ActionPerformed += new System.EventHandler(this.tbPrint_ActionPerformed);
            // 
            // tbCreateA
            // 
            this.tbCreateA.imageName = "add.ico";
            this.tbCreateA.text = "A";
            this.tbCreateA.visible = false;
            this.tbCreateA.ActionPerformed += new System.EventHandler(this.tbCreateA_ActionPerformed);
            // 
            // taskSeparator4
            // 
            this.taskSeparator4.enabled = false;
            // 
            // taskSeparator5
            // 
            this.taskSeparator5.enabled = false;
            // 
            // tbCreateM
            // 
            this.tbCreateM.imageName = "add.ico";
            this.tbCreateM.text = "M";
            this.tbCreateM.visible = false;
            this.tbCreateM.ActionPerformed += new System.EventHandler(this.tbCreateM_ActionPerformed);
            // 
            // tbOnlineReg
            // 
            this.tbOnlineReg.imageName = "copy2.ico";
            this.tbOnlineReg.text = "";
            this.tbOnlineReg.ActionPerformed += new System.EventHandler(this.tbOnlineReg_ActionPerformed);
            // 
            // ViewClientAccWELREVIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.cbAccOpenFormReceived);
            this.Controls.Add(this.uiLabel60);
            this.Controls.Add(this.uiDateTimePicker1);
            this.Name = "ViewClientAccWELREVIA";
            this.Size = new System.Drawing.Size(672, 635);
            this.Controls.SetChildIndex(this.txtKey, 0);
            this.Controls.SetChildIndex(this.txtAE, 0);
            this.Controls.SetChildIndex(this.pagesData, 0);
            this.Controls.SetChildIndex(this.uiDateTimePicker1, 0);
            this.Controls.SetChildIndex(this.uiLabel60, 0);
            this.Controls.SetChildIndex(this.cbAccOpenFormReceived, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tableCacc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
            this.pagesData.ResumeLayout(false);
            this.pageLimit.ResumeLayout(false);
            this.pageLimit.PerformLayout();
            this.pageInfo.ResumeLayout(false);
            this.pageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableWELREVIA)).EndInit();
            this.pageETNet.ResumeLayout(false);
            this.pageETNet.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox4.PerformLayout();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private lib.ui.form.UITaskAction taskSeparator3;
        private lib.ui.form.UITaskAction tbPrint;
        private lib.ui.control.UITextBox uiTextBox17;
        private lib.ui.control.UILabel uiLabel61;
        private lib.ui.control.UIGroupBox uiGroupBox3;
        private lib.ui.control.UICheckBox uiCheckBox14;
        private lib.ui.control.UICheckBox uiCheckBox15;
        private lib.ui.control.UIGroupBox uiGroupBox4;
        private lib.ui.form.UITaskAction tbCreateA;
        private lib.ui.form.UITaskAction taskSeparator5;
        private lib.ui.form.UITaskAction tbCreateM;
        private lib.ui.form.UITaskAction taskSeparator4;
        protected lib.ui.form.UITaskAction tbOnlineReg;
    }
}
