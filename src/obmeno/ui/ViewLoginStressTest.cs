/*
 * Windows Forms screen for load-testing logins and the order and enquiry traffic sent after them.
 * Its designer layout collects a user account and password, a session count from a combo box, a
 * per-login delay in milliseconds that starts at 10, a display-login-screen check box, and a
 * POST-data panel holding a user agent and an account. Each button routes to its own click handler
 * to start or stop logins, orders and enquiries, or to send a single order or sell order. The
 * stop-order and stop-enquiry buttons start disabled, a Windows Forms timer raises timer1_Tick
 * once a second while enabled, and a multi-line text box takes log output.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using lib.ui.util;
using obmeno.ui;
using lib.client;
using lib.ui.appform;
using lib.ui.form;
using lib.security;
using lib.util;
using lib.info;
using obmeno.common.util;
using System.Security.Cryptography;
using lib.common;
using lib;
using lib.ui.constant;
using obmeno.common;
using lib.ui.control;
using Janus.Windows.GridEX;
using obmeno.common.diag;
using mts.dde;
using System.Threading;
using lib.config.dc;

namespace obmeno.ui
{
  public partial class ViewLoginStressTest : lib.ui.form.UIFunctionFormView
  {
    public class LanguageOption
    {
      public LanguageOption(String a_code, String a_text)
      {
      }
      public override String ToString()
      {
        return null;
      }
    }

    public ViewLoginStressTest()
    {
    }

    #region debugOut

    private void debugOut(Object a_msg, params Object[] a_param)
    {
    }

    #endregion

    #region Client/Server Connection

    private void refreshStation()
    {
    }

    private void comboConfig_SelectedValueChanged(object sender, EventArgs e)
    {
    }

    #endregion

    #region ViewLoginStressTest_Load

    private void ViewLoginStressTest_Load(object sender, EventArgs e)
    {
    }

    #endregion

    #region Server Login

    protected void initConnectionAndCheckVersion()
    {
    }

    protected StationInfo getValidStationInfo()
    {
      return null;
    }

    /// <summary>
    /// Declared virtual so a derived form can replace the password encryption step; the static
    /// getDefaultEncryptPassword takes the same four arguments.
    /// </summary>
    protected virtual String getEncryptPassword(String a_site, SecurityServiceBeforeLoginInfo a_login_info, String a_user, String a_pwd)
    {
      return null;
    }

    protected ClientConnectionInfo getSelectedConnection()
    {
      return null;
    }

    /// <summary>
    /// Virtual like getEncryptPassword, so derived forms can replace the login call; the static
    /// loginServer takes an explicit host, port and EncryptPasswordEncryptor in addition to these
    /// five values.
    /// </summary>
    protected virtual SecurityServiceLoginInfo login(string a_site, String a_station, String a_lang, String a_user, String a_pwd)
    {
      return null;
    }

    public static String getDefaultEncryptPassword(String a_site, SecurityServiceBeforeLoginInfo a_login_info, String a_user, String a_pwd)
    {
      return null;
    }

    public static SecurityServiceLoginInfo loginServer(String a_server_host, int a_server_port, string a_site, String a_station, String a_lang, String a_user, String a_pwd, EncryptPasswordEncryptor a_encrypt)
    {
      return null;
    }

    #endregion

    private void btStart_Click(object sender, System.EventArgs e)
    {
    }

    private void Login(int l_start_seq)
    {
    }

    private void comboConfig_SelectedValueChanged_1(object sender, System.EventArgs e)
    {
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
    }

    private void btnStop_Click(object sender, EventArgs e)
    {
    }

    private void btnStartOrder_Click(object sender, EventArgs e)
    {
    }

    private void SendOrder()
    {
    }

    private void btnStartEnquiry_Click(object sender, EventArgs e)
    {
    }

    private void RequestEnquiry()
    {
    }

    private void btnStopOrder_Click(object sender, EventArgs e)
    {
    }

    private void btnStopEnquiry_Click(object sender, EventArgs e)
    {
    }

    private void uiButton1_Click(object sender, EventArgs e)
    {
    }

    private void SendSellOrder()
    {
    }

    private void uiButton2_Click(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
      // timer1 was registered with this container when it was created, so disposing the container
      // also disposes the timer and stops its ticks.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // Runs whether or not the container exists, so the base form always releases its own
      // controls, including the ones added to Controls in InitializeComponent.
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewLoginStressTest));
        this.uiLog1 = new lib.ui.control.UITextBox();
        this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
        this.uiLabel7 = new lib.ui.control.UILabel();
        this.uiLabel6 = new lib.ui.control.UILabel();
        this.uiTextBox2 = new lib.ui.control.UITextBox();
        this.uiTextBox1 = new lib.ui.control.UITextBox();
        this.uiLabel4 = new lib.ui.control.UILabel();
        this.labelUser = new lib.ui.control.UILabel();
        this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
        this.uiCheckBox1 = new lib.ui.control.UICheckBox();
        this.btnStop = new lib.ui.control.UIButton();
        this.uiLabel2 = new lib.ui.control.UILabel();
        this.txtDelay = new lib.ui.control.UITextBox();
        this.comboOption = new lib.ui.control.UIComboBox();
        this.labelOption = new lib.ui.control.UILabel();
        this.btStart = new lib.ui.control.UIButton();
        this.panelPostData = new lib.ui.control.UIGroupBox();
        this.textBox1 = new lib.ui.control.UITextBox();
        this.ltxAccount = new lib.ui.control.UITextBox();
        this.uiLabel3 = new lib.ui.control.UILabel();
        this.uiLabel1 = new lib.ui.control.UILabel();
        this.btnStartEnquiry = new lib.ui.control.UIButton();
        this.btnStartOrder = new lib.ui.control.UIButton();
        this.uiComboBox1 = new lib.ui.control.UIComboBox();
        this.uiButton1 = new lib.ui.control.UIButton();
        this.btnStopEnquiry = new lib.ui.control.UIButton();
        this.btnStopOrder = new lib.ui.control.UIButton();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.uiButton2 = new lib.ui.control.UIButton();
        this.uiGroupBox1.SuspendLayout();
        this.uiGroupBox2.SuspendLayout();
        this.panelPostData.SuspendLayout();
        this.SuspendLayout();
        // 
        // uiLog1
        // 
        this.uiLog1.AlertColor = System.Drawing.Color.Red;
        this.uiLog1.BackColor = System.Drawing.SystemColors.Window;
        this.uiLog1.BackgroundStyle = Janus.Windows.UI.Dock.PanelBackgroundStyle.DotNet;
        this.uiLog1.Border.Style = Janus.Windows.UI.Dock.PanelBorderStyle.RaisedBevel;
        this.uiLog1.Border.TextAlignment = Janus.Windows.UI.TextAlignment.Center;
        this.uiLog1.Border.Thickness = 2;
        this.uiLog1.BorderColor = System.Drawing.Color.Black;
        this.uiLog1.FocusBackColor = System.Drawing.Color.Empty;
        this.uiLog1.Location = new System.Drawing.Point(595, 474);
        this.uiLog1.Multiline = true;
        this.uiLog1.Name = "uiLog1";
        this.uiLog1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.uiLog1.Size = new System.Drawing.Size(454, 430);
        this.uiLog1.TabIndex = 4;
        // 
        // uiGroupBox1
        // 
        this.uiGroupBox1.Controls.Add(this.uiLabel7);
        this.uiGroupBox1.Controls.Add(this.uiLabel6);
        this.uiGroupBox1.Controls.Add(this.uiTextBox2);
        this.uiGroupBox1.Controls.Add(this.uiTextBox1);
        this.uiGroupBox1.Controls.Add(this.uiLabel4);
        this.uiGroupBox1.Controls.Add(this.labelUser);
        this.uiGroupBox1.HeaderStyle = Janus.Windows.UI.Dock.FloatingWindowHeaderStyle.Default;
        this.uiGroupBox1.LayoutMode = Janus.Windows.UI.LayoutMode.Default;
        this.uiGroupBox1.Location = new System.Drawing.Point(12, 118);
        this.uiGroupBox1.LookAndFeelMode = Janus.Windows.UI.LookAndFeelMode.XP;
        this.uiGroupBox1.Name = "uiGroupBox1";
        this.uiGroupBox1.Size = new System.Drawing.Size(226, 151);
        this.uiGroupBox1.TabIndex = 33;
        this.uiGroupBox1.Text = "Account Setting";
        this.uiGroupBox1.VisualStyleManager = this.lvsmMain;
        // 
        // uiLabel7
        // 
        this.uiLabel7.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel7.AutoScaleSizing = true;
        this.uiLabel7.Location = new System.Drawing.Point(13, 48);
        this.uiLabel7.Name = "uiLabel7";
        this.uiLabel7.Size = new System.Drawing.Size(61, 29);
        this.uiLabel7.TabIndex = 2;
        this.uiLabel7.Text = "Password";
        this.uiLabel7.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiLabel6
        // 
        this.uiLabel6.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel6.AutoScaleSizing = true;
        this.uiLabel6.Location = new System.Drawing.Point(13, 19);
        this.uiLabel6.Name = "uiLabel6";
        this.uiLabel6.Size = new System.Drawing.Size(87, 23);
        this.uiLabel6.TabIndex = 2;
        this.uiLabel6.Text = "User account";
        this.uiLabel6.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiTextBox2
        // 
        this.uiTextBox2.AlertColor = System.Drawing.Color.Empty;
        this.uiTextBox2.BackColor = System.Drawing.SystemColors.Window;
        this.uiTextBox2.BorderColor = System.Drawing.Color.Black;
        this.uiTextBox2.FocusBackColor = System.Drawing.Color.Empty;
        this.uiTextBox2.Location = new System.Drawing.Point(106, 48);
        this.uiTextBox2.Name = "uiTextBox2";
        this.uiTextBox2.Size = new System.Drawing.Size(105, 21);
        this.uiTextBox2.TabIndex = 1;
        this.uiTextBox2.Text = "<password>";
        // 
        // uiTextBox1
        // 
        this.uiTextBox1.AlertColor = System.Drawing.Color.Empty;
        this.uiTextBox1.BackColor = System.Drawing.SystemColors.Window;
        this.uiTextBox1.BorderColor = System.Drawing.Color.Black;
        this.uiTextBox1.FocusBackColor = System.Drawing.Color.Empty;
        this.uiTextBox1.Location = new System.Drawing.Point(106, 20);
        this.uiTextBox1.Name = "uiTextBox1";
        this.uiTextBox1.Size = new System.Drawing.Size(105, 21);
        this.uiTextBox1.TabIndex = 0;
        this.uiTextBox1.Text = "user001";
        // 
        // uiLabel4
        // 
        this.uiLabel4.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel4.AutoScaleSizing = true;
        this.uiLabel4.Location = new System.Drawing.Point(13, 107);
        this.uiLabel4.Name = "uiLabel4";
        this.uiLabel4.Size = new System.Drawing.Size(61, 53);
        this.uiLabel4.TabIndex = 2;
        this.uiLabel4.Text = "Account(origin)";
        this.uiLabel4.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // labelUser
        // 
        this.labelUser.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.labelUser.AutoScaleSizing = true;
        this.labelUser.Location = new System.Drawing.Point(13, 80);
        this.labelUser.Name = "labelUser";
        this.labelUser.Size = new System.Drawing.Size(37, 24);
        this.labelUser.TabIndex = 2;
        this.labelUser.Text = "User";
        this.labelUser.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiGroupBox2
        // 
        this.uiGroupBox2.Controls.Add(this.uiButton2);
        this.uiGroupBox2.Controls.Add(this.uiCheckBox1);
        this.uiGroupBox2.Controls.Add(this.btnStop);
        this.uiGroupBox2.Controls.Add(this.uiLabel2);
        this.uiGroupBox2.Controls.Add(this.txtDelay);
        this.uiGroupBox2.Controls.Add(this.comboOption);
        this.uiGroupBox2.Controls.Add(this.labelOption);
        this.uiGroupBox2.Controls.Add(this.btStart);
        this.uiGroupBox2.Controls.Add(this.panelPostData);
        this.uiGroupBox2.HeaderStyle = Janus.Windows.UI.Dock.FloatingWindowHeaderStyle.Default;
        this.uiGroupBox2.LayoutMode = Janus.Windows.UI.LayoutMode.Default;
        this.uiGroupBox2.Location = new System.Drawing.Point(243, 118);
        this.uiGroupBox2.LookAndFeelMode = Janus.Windows.UI.LookAndFeelMode.XP;
        this.uiGroupBox2.Name = "uiGroupBox2";
        this.uiGroupBox2.Size = new System.Drawing.Size(806, 350);
        this.uiGroupBox2.TabIndex = 34;
        this.uiGroupBox2.Text = "Login Setting";
        this.uiGroupBox2.VisualStyleManager = this.lvsmMain;
        // 
        // uiCheckBox1
        // 
        this.uiCheckBox1.Location = new System.Drawing.Point(433, 20);
        this.uiCheckBox1.Name = "uiCheckBox1";
        this.uiCheckBox1.Size = new System.Drawing.Size(146, 23);
        this.uiCheckBox1.TabIndex = 4;
        this.uiCheckBox1.Text = "Display LoginScreen";
        // 
        // btnStop
        // 
        this.btnStop.BackColor = System.Drawing.SystemColors.Window;
        this.btnStop.BeepOnClick = false;
        this.btnStop.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.btnStop.Location = new System.Drawing.Point(137, 313);
        this.btnStop.Name = "btnStop";
        this.btnStop.Size = new System.Drawing.Size(110, 26);
        this.btnStop.TabIndex = 3;
        this.btnStop.Text = "Stop";
        this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
        // 
        // uiLabel2
        // 
        this.uiLabel2.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel2.AutoScaleSizing = true;
        this.uiLabel2.Location = new System.Drawing.Point(6, 17);
        this.uiLabel2.Name = "uiLabel2";
        this.uiLabel2.Size = new System.Drawing.Size(87, 27);
        this.uiLabel2.TabIndex = 2;
        this.uiLabel2.Text = "Session Count";
        this.uiLabel2.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // txtDelay
        // 
        this.txtDelay.AlertColor = System.Drawing.Color.Empty;
        this.txtDelay.BackColor = System.Drawing.SystemColors.Window;
        this.txtDelay.BorderColor = System.Drawing.Color.Black;
        this.txtDelay.FocusBackColor = System.Drawing.Color.Empty;
        this.txtDelay.Location = new System.Drawing.Point(350, 20);
        this.txtDelay.Name = "txtDelay";
        this.txtDelay.Size = new System.Drawing.Size(68, 21);
        this.txtDelay.TabIndex = 1;
        this.txtDelay.Text = "10";
        // 
        // comboOption
        // 
        this.comboOption.DataMode = Janus.Windows.GridEX.Design.AddItemDataMode.BoundData;
        this.comboOption.DisplayMember = "text";
        this.comboOption.Location = new System.Drawing.Point(98, 20);
        this.comboOption.Name = "comboOption";
        this.comboOption.SelectedIndex = 0;
        this.comboOption.Size = new System.Drawing.Size(77, 21);
        this.comboOption.TabIndex = 0;
        this.comboOption.ThemedArea = Janus.Windows.UI.TextureArea.MaskedEdit;
        this.comboOption.ValueMember = "value";
        // 
        // labelOption
        // 
        this.labelOption.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.labelOption.AutoScaleSizing = true;
        this.labelOption.Location = new System.Drawing.Point(181, 17);
        this.labelOption.Name = "labelOption";
        this.labelOption.Size = new System.Drawing.Size(148, 23);
        this.labelOption.TabIndex = 2;
        this.labelOption.Text = "Delay after each login(ms)";
        this.labelOption.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // btStart
        // 
        this.btStart.BackColor = System.Drawing.SystemColors.Window;
        this.btStart.BeepOnClick = false;
        this.btStart.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.btStart.Location = new System.Drawing.Point(21, 313);
        this.btStart.Name = "btStart";
        this.btStart.Size = new System.Drawing.Size(110, 26);
        this.btStart.TabIndex = 3;
        this.btStart.Text = "Start";
        this.btStart.Click += new System.EventHandler(this.btStart_Click);
        // 
        // panelPostData
        // 
        this.panelPostData.Controls.Add(this.textBox1);
        this.panelPostData.Controls.Add(this.ltxAccount);
        this.panelPostData.Controls.Add(this.uiLabel3);
        this.panelPostData.Controls.Add(this.uiLabel1);
        this.panelPostData.HeaderStyle = Janus.Windows.UI.Dock.FloatingWindowHeaderStyle.Default;
        this.panelPostData.LayoutMode = Janus.Windows.UI.LayoutMode.Default;
        this.panelPostData.Location = new System.Drawing.Point(21, 61);
        this.panelPostData.LookAndFeelMode = Janus.Windows.UI.LookAndFeelMode.XP;
        this.panelPostData.Name = "panelPostData";
        this.panelPostData.Size = new System.Drawing.Size(263, 221);
        this.panelPostData.TabIndex = 2;
        this.panelPostData.Text = "(POST Data)";
        this.panelPostData.VisualStyleManager = this.lvsmMain;
        // 
        // textBox1
        // 
        this.textBox1.AlertColor = System.Drawing.Color.Empty;
        this.textBox1.BackColor = System.Drawing.SystemColors.Window;
        this.textBox1.BorderColor = System.Drawing.Color.Black;
        this.textBox1.FocusBackColor = System.Drawing.Color.Empty;
        this.textBox1.Location = new System.Drawing.Point(92, 21);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(165, 21);
        this.textBox1.TabIndex = 2;
        this.textBox1.Text = "TestMobile/json v3.0";
        // 
        // ltxAccount
        // 
        this.ltxAccount.AlertColor = System.Drawing.Color.Empty;
        this.ltxAccount.BackColor = System.Drawing.SystemColors.Window;
        this.ltxAccount.BorderColor = System.Drawing.Color.Black;
        this.ltxAccount.FocusBackColor = System.Drawing.Color.Empty;
        this.ltxAccount.Location = new System.Drawing.Point(92, 48);
        this.ltxAccount.Name = "ltxAccount";
        this.ltxAccount.Size = new System.Drawing.Size(165, 21);
        this.ltxAccount.TabIndex = 3;
        // 
        // uiLabel3
        // 
        this.uiLabel3.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel3.AutoScaleSizing = true;
        this.uiLabel3.Location = new System.Drawing.Point(22, 20);
        this.uiLabel3.Name = "uiLabel3";
        this.uiLabel3.Size = new System.Drawing.Size(76, 23);
        this.uiLabel3.TabIndex = 0;
        this.uiLabel3.Text = "User Agent";
        this.uiLabel3.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // uiLabel1
        // 
        this.uiLabel1.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.uiLabel1.AutoScaleSizing = true;
        this.uiLabel1.Location = new System.Drawing.Point(22, 48);
        this.uiLabel1.Name = "uiLabel1";
        this.uiLabel1.Size = new System.Drawing.Size(56, 23);
        this.uiLabel1.TabIndex = 1;
        this.uiLabel1.Text = "Account";
        this.uiLabel1.TextAlignment = System.Drawing.StringAlignment.Near;
        // 
        // btnStartEnquiry
        // 
        this.btnStartEnquiry.BackColor = System.Drawing.SystemColors.Window;
        this.btnStartEnquiry.BeepOnClick = false;
        this.btnStartEnquiry.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.btnStartEnquiry.Location = new System.Drawing.Point(267, 545);
        this.btnStartEnquiry.Name = "btnStartEnquiry";
        this.btnStartEnquiry.Size = new System.Drawing.Size(110, 26);
        this.btnStartEnquiry.TabIndex = 3;
        this.btnStartEnquiry.Text = "Start Enquiry";
        this.btnStartEnquiry.Click += new System.EventHandler(this.btnStartEnquiry_Click);
        // 
        // btnStartOrder
        // 
        this.btnStartOrder.BackColor = System.Drawing.SystemColors.Window;
        this.btnStartOrder.BeepOnClick = false;
        this.btnStartOrder.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.btnStartOrder.Location = new System.Drawing.Point(267, 501);
        this.btnStartOrder.Name = "btnStartOrder";
        this.btnStartOrder.Size = new System.Drawing.Size(110, 26);
        this.btnStartOrder.TabIndex = 3;
        this.btnStartOrder.Text = "Start Order";
        this.btnStartOrder.Click += new System.EventHandler(this.btnStartOrder_Click);
        // 
        // uiComboBox1
        // 
        this.uiComboBox1.DataMode = Janus.Windows.GridEX.Design.AddItemDataMode.BoundData;
        this.uiComboBox1.DisplayMember = "text";
        this.uiComboBox1.Location = new System.Drawing.Point(265, 23);
        this.uiComboBox1.Name = "uiComboBox1";
        this.uiComboBox1.SelectedIndex = 0;
        this.uiComboBox1.Size = new System.Drawing.Size(350, 21);
        this.uiComboBox1.TabIndex = 0;
        this.uiComboBox1.ThemedArea = Janus.Windows.UI.TextureArea.MaskedEdit;
        this.uiComboBox1.ValueMember = "value";
        // 
        // uiButton1
        // 
        this.uiButton1.BackColor = System.Drawing.SystemColors.Window;
        this.uiButton1.BeepOnClick = false;
        this.uiButton1.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.uiButton1.Location = new System.Drawing.Point(267, 573);
        this.uiButton1.Name = "uiButton1";
        this.uiButton1.Size = new System.Drawing.Size(110, 26);
        this.uiButton1.TabIndex = 3;
        this.uiButton1.Text = "SendOrder";
        this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
        // 
        // btnStopEnquiry
        // 
        this.btnStopEnquiry.BackColor = System.Drawing.SystemColors.Window;
        this.btnStopEnquiry.BeepOnClick = false;
        this.btnStopEnquiry.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.btnStopEnquiry.Enabled = false;
        this.btnStopEnquiry.Location = new System.Drawing.Point(383, 545);
        this.btnStopEnquiry.Name = "btnStopEnquiry";
        this.btnStopEnquiry.Size = new System.Drawing.Size(110, 26);
        this.btnStopEnquiry.TabIndex = 3;
        this.btnStopEnquiry.Text = "Stop Enquiry";
        this.btnStopEnquiry.Click += new System.EventHandler(this.btnStopEnquiry_Click);
        // 
        // btnStopOrder
        // 
        this.btnStopOrder.BackColor = System.Drawing.SystemColors.Window;
        this.btnStopOrder.BeepOnClick = false;
        this.btnStopOrder.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.btnStopOrder.Enabled = false;
        this.btnStopOrder.Location = new System.Drawing.Point(383, 501);
        this.btnStopOrder.Name = "btnStopOrder";
        this.btnStopOrder.Size = new System.Drawing.Size(110, 26);
        this.btnStopOrder.TabIndex = 3;
        this.btnStopOrder.Text = "Stop Order";
        this.btnStopOrder.Click += new System.EventHandler(this.btnStopOrder_Click);
        // 
        // timer1
        // 
        this.timer1.Interval = 1000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // uiButton2
        // 
        this.uiButton2.BackColor = System.Drawing.SystemColors.Window;
        this.uiButton2.BeepOnClick = false;
        this.uiButton2.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
        this.uiButton2.Location = new System.Drawing.Point(264, 313);
        this.uiButton2.Name = "uiButton2";
        this.uiButton2.Size = new System.Drawing.Size(110, 26);
        this.uiButton2.TabIndex = 6;
        this.uiButton2.Text = "SellOrder";
        this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
        // 
        // ViewLoginStressTest
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1061, 916);
        this.Controls.Add(this.uiGroupBox2);
        this.Controls.Add(this.uiGroupBox1);
        this.Controls.Add(this.uiComboBox1);
        this.Controls.Add(this.btnStartEnquiry);
        this.Controls.Add(this.btnStopEnquiry);
        this.Controls.Add(this.btnStartOrder);
        this.Controls.Add(this.btnStopOrder);
        this.Controls.Add(this.uiButton1);
        this.Controls.Add(this.uiLog1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ViewLoginStressTest";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "ViewLoginTestPerformance";
        this.uiGroupBox1.ResumeLayout(false);
        this.uiGroupBox2.ResumeLayout(false);
        this.panelPostData.ResumeLayout(false);
        this.ResumeLayout(false);

    }
        #endregion
  }
}
