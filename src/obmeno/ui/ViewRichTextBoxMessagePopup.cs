/*
 * Shows a message dialog around a rich text box. The constructor sets the title, whether the OK
 * button is visible, and the exit-by-escape flag, which also decides whether the window appears in
 * the taskbar. Content goes in one of three ways: setRtfContent loads RTF and, when the flag is
 * set, appends an ENTER prompt; setText with a string replaces the text with plain black text;
 * setText with a list of RowObjectClass appends formatted runs. Clicking OK sets DialogResult to
 * OK. The KeyDown handler suppresses keys depending on the current DialogResult.
 */
using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;
using System.Drawing;
using lib.ui;
using System.Collections.Generic;
using System.ComponentModel;
using lib.client;
using lib.common;
using lib.message;
using obmeno.service;
using obmeno.control;
using lib.util.config;

namespace obmeno.ui
{
  public class ViewRichTextBoxMessagePopup
    : UIView
  {
    /// <summary>
    /// Set once in the constructor. It controls ShowInTaskbar and whether setRtfContent adds the
    /// ENTER prompt.
    /// </summary>
    bool _isExitByEscape;
    /// <summary>
    /// Applied to plain text and to any row whose Color is Color.Empty.
    /// </summary>
    Color COLOR_DEFAULT = Color.Black;

    /// <summary>
    /// Describes one run of text and its formatting. A FontSize of -1 and a Color of Color.Empty
    /// are markers that setText treats as "use the default size" and "use COLOR_DEFAULT".
    /// </summary>
    public class RowObjectClass
    {
      string _text;
      FontStyle _fontStyle;
      int _fontSize;
      Color _color;
      bool _addNewLine;

      public string Text
      {
        get
        {
          return _text;
        }
        set
        {
          _text = value;
        }
      }

      public FontStyle FontStyle
      {
        get
        {
          return _fontStyle;
        }
        set
        {
          _fontStyle = value;
        }
      }

      public int FontSize
      {
        get
        {
          return _fontSize;
        }
        set
        {
          _fontSize = value;
        }
      }

      public Color Color
      {
        get
        {
          return _color;
        }
        set
        {
          _color = value;
        }
      }

      public bool addNewLine
      {
        get
        {
          return _addNewLine;
        } 
        set 
        {
          _addNewLine = value;
        } 
      }

      /// <summary>
      /// Every other constructor chains to this one, so a run starts out as regular style, size -1,
      /// empty color, and the given text and newline flag.
      /// </summary>
      public RowObjectClass(string rowText, bool addNewLine)
      {
        this._text = rowText;
        this._fontSize = -1;
        this._fontStyle = FontStyle.Regular;
        this._color = Color.Empty;
        this._addNewLine = addNewLine;
      }

      public RowObjectClass(string rowText, Color color, bool addNewLine): this(rowText, addNewLine) 
      {
        this._color = color;
      }

      public RowObjectClass(string rowText, int fontSize, FontStyle fontStyle, bool addNewLine): this(rowText, addNewLine)
      {
        this._fontSize = fontSize;
        this._fontStyle = fontStyle;
      }

      public RowObjectClass(string rowText, FontStyle fontStyle, bool addNewLine) : this(rowText, addNewLine)
      {
        this._fontStyle = fontStyle;
        this._color = Color.Empty;
        this._addNewLine = addNewLine;
      }

      /// <summary>
      /// The chain runs through the base constructor and then the style constructor, so only the
      /// font size is left at -1.
      /// </summary>
      public RowObjectClass(string rowText, FontStyle fontStyle, Color color, bool addNewLine) : this(rowText, fontStyle, addNewLine)
      {
        this._color = color;
      }

      /// <summary>
      /// Chains base, then style, then color, then size. For example, ("Hi", 16, FontStyle.Bold,
      /// Color.Red, true) ends up at 16pt, bold, red, with a newline.
      /// </summary>
      public RowObjectClass(string rowText, int fontSize, FontStyle fontStyle, Color color, bool addNewLine) : this(rowText, fontStyle, color, addNewLine)
      {
        this._fontSize = fontSize;
      }
    }
    
    private System.ComponentModel.IContainer components;
    private lib.ui.control.UIButton btnOK;
    private lib.ui.control.UIRichTextBox rtbMessage;
    private lib.ui.control.UITableLayoutPanel uiTableLayoutPanel1;
    private lib.ui.control.UIPanel uiPanel1;

    /// <summary>
    /// KeyPreview lets the form's KeyDown handler see every key before rtbMessage does.
    /// </summary>
    public ViewRichTextBoxMessagePopup(string dialogHeader, bool showOKButton, bool exitByEscape)
    {
      InitializeComponent();

      this.Text = dialogHeader;
      this.ShowInTaskbar = exitByEscape;
      this.btnOK.Visible = showOKButton;

      this.KeyPreview = true;
      this.AcceptButton = this.btnOK;
      this._isExitByEscape = exitByEscape;
    }

    /// <summary>
    /// Each call adds another TextChanged handler. The handler moves the caret to the end and
    /// scrolls there, so the newest text stays in view. Passing null throws when Length is read,
    /// and an empty string leaves the current content unchanged.
    /// </summary>
    public void setRtfContent(string rtfContent)
    {
      rtbMessage.TextChanged += delegate(object sender, EventArgs e)
      {
        rtbMessage.SelectionStart = rtbMessage.TextLength;
        rtbMessage.SelectionLength = 0;
        rtbMessage.ScrollToCaret();
      };

      rtbMessage.ReadOnly = true;
      rtbMessage.Font = new Font(rtbMessage.Font.FontFamily.Name, 14, FontStyle.Regular);
      
      if (rtfContent.Length != 0)
      {
        // Trailing whitespace and the final '}' are stripped, and the prompt adds one back, so
        // {\rtf1 Hi} becomes {\rtf1 Hi\line Press ENTER to exit}.
        string rtfBody = rtfContent.TrimEnd();
        // If the text has no closing brace, nothing is removed, but the prompt still appends its
        // own '}'.
        if (rtfBody.EndsWith("}"))
          rtfBody = rtfBody.Substring(0, rtfBody.Length - 1);
        // Without the flag the untrimmed input is assigned, so the trimming only matters when the
        // prompt is added.
        rtbMessage.Rtf = (this._isExitByEscape) ? rtfBody + "\\line Press ENTER to exit}" : rtfContent;
      }
    }

    /// <summary>
    /// Replaces all existing content, including any runs appended earlier.
    /// </summary>
    public void setText(string text)
    {
      rtbMessage.Text = text;
      rtbMessage.ForeColor = COLOR_DEFAULT;
    }

    /// <summary>
    /// Appends after the existing text. The color and font are set on the selection before each
    /// AppendText so that run takes them on.
    /// </summary>
    public void setText(List<RowObjectClass> rowList)
    {
      // Built once and shared by every regular-style run that uses the default size. Every other
      // combination gets a new Font.
      Font fontRegular = new Font(rtbMessage.Font.FontFamily.Name, 12, FontStyle.Regular);
      foreach(var item in rowList)
      {
        if (item.Color == Color.Empty)
          rtbMessage.SelectionColor = COLOR_DEFAULT;
        else
          rtbMessage.SelectionColor = item.Color;

        // For example, a row made with ("Total", FontStyle.Bold, false) has size -1, so it is
        // drawn at 12pt bold in the box's current font family.
        if (item.FontSize == -1)
        {
          if (item.FontStyle == FontStyle.Regular)
            rtbMessage.SelectionFont = fontRegular;
          else
            rtbMessage.SelectionFont = new Font(rtbMessage.Font.FontFamily.Name, 12, item.FontStyle);
        }
        else
        {
          rtbMessage.SelectionFont = new Font(rtbMessage.Font.FontFamily.Name, item.FontSize, item.FontStyle);
        }

        // When the text is empty, only "\r\n" is appended, which gives a blank line.
        if (item.addNewLine)
          rtbMessage.AppendText((item.Text!=string.Empty) ? item.Text + "\r\n" : "\r\n");
        else
          rtbMessage.AppendText(item.Text);

      }
    }

    public Font getRichTextboxFont()
    {
      return rtbMessage.Font;
    }

    public void setRichTextboxFont(Font font)
    {
      rtbMessage.Font = font;
    }

    /// <summary>
    /// Setting DialogResult closes the dialog when it is shown modally. btnOK's own DialogResult is
    /// also OK.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// While the dialog is open (DialogResult None), every key is suppressed. Escape is also
    /// suppressed once the result is OK or Cancel. Any key is suppressed under Cancel. Non-Escape
    /// keys under OK, and any other result, pass through.
    /// </summary>
    private void ViewRichTextBoxMessagePopup_KeyDown(object sender, KeyEventArgs e)
    {
      if (this.DialogResult == DialogResult.OK && e.KeyCode == Keys.Escape)
        e.SuppressKeyPress = true;
      else if (this.DialogResult == DialogResult.Cancel && e.KeyCode == Keys.Escape)
        e.SuppressKeyPress = true;
      else if (this.DialogResult == DialogResult.Cancel)
        e.SuppressKeyPress = true;
      else if (this.DialogResult == DialogResult.None)
        e.SuppressKeyPress = true;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Same pattern as the other views: the container is released only when disposing is true, and
    /// base.Dispose always runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewRichTextBoxMessagePopup));
      this.btnOK = new lib.ui.control.UIButton();
      this.rtbMessage = new lib.ui.control.UIRichTextBox();
      this.uiTableLayoutPanel1 = new lib.ui.control.UITableLayoutPanel();
      this.uiPanel1 = new lib.ui.control.UIPanel();
      this.uiTableLayoutPanel1.SuspendLayout();
      this.uiPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnOK.Location = new System.Drawing.Point(942, 685);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // rtbMessage
      // 
      this.rtbMessage.AcceptsTab = true;
      this.rtbMessage.AllowDrop = true;
      this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rtbMessage.Font = new System.Drawing.Font("Arial", 14F);
      this.rtbMessage.Location = new System.Drawing.Point(0, 0);
      this.rtbMessage.Margin = new System.Windows.Forms.Padding(0);
      this.rtbMessage.Name = "rtbMessage";
      this.rtbMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
      this.rtbMessage.Size = new System.Drawing.Size(1030, 634);
      this.rtbMessage.TabIndex = 1;
      this.rtbMessage.Text = "";
      this.rtbMessage.ZoomFactor = 1F;
      // 
      // uiTableLayoutPanel1
      // 
      this.uiTableLayoutPanel1.ColumnCount = 1;
      this.uiTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.uiTableLayoutPanel1.Controls.Add(this.uiPanel1, 0, 0);
      this.uiTableLayoutPanel1.Controls.Add(this.btnOK, 0, 1);
      this.uiTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.uiTableLayoutPanel1.Name = "uiTableLayoutPanel1";
      this.uiTableLayoutPanel1.RowCount = 2;
      this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.uiTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.uiTableLayoutPanel1.Size = new System.Drawing.Size(1030, 711);
      this.uiTableLayoutPanel1.TabIndex = 5;
      // 
      // uiPanel1
      // 
      this.uiPanel1.Controls.Add(this.rtbMessage);
      this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiPanel1.Location = new System.Drawing.Point(3, 3);
      this.uiPanel1.Name = "uiPanel1";
      this.uiPanel1.Size = new System.Drawing.Size(1024, 634);
      this.uiPanel1.TabIndex = 6;
      // 
      // ViewRichTextBoxMessagePopup
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
      this.ClientSize = new System.Drawing.Size(1030, 711);
      this.Controls.Add(this.uiTableLayoutPanel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Location = new System.Drawing.Point(500, 300);
      this.Name = "ViewRichTextBoxMessagePopup";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewRichTextBoxMessagePopup_KeyDown);
      this.uiTableLayoutPanel1.ResumeLayout(false);
      this.uiPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #endregion
  }
}
