namespace obmeno.control {
partial class ViewQtySelect {
	/// <summary> 
	/// 設計工具所需的變數。
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary> 
	/// 清除任何使用中的資源。
	/// </summary>
	/// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region 元件設計工具產生的程式碼

	/// <summary> 
	/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
	/// 這個方法的內容。 
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewQtySelect));
		this.lb_1 = new System.Windows.Forms.Label();
		this.lb_2 = new System.Windows.Forms.Label();
		this.lb_5 = new System.Windows.Forms.Label();
		this.lb_20 = new System.Windows.Forms.Label();
		this.lb_10 = new System.Windows.Forms.Label();
		this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.rb_1 = new obmeno.control.ButtonRECT();
		this.rb_2 = new obmeno.control.ButtonRECT();
		this.rb_5 = new obmeno.control.ButtonRECT();
		this.rb_10 = new obmeno.control.ButtonRECT();
		this.rb_20 = new obmeno.control.ButtonRECT();
		this.cmsMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// lb_1
		// 
		this.lb_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lb_1.BackColor = System.Drawing.Color.Transparent;
		this.lb_1.ContextMenuStrip = this.cmsMenu;
		this.lb_1.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.lb_1.Location = new System.Drawing.Point(4, 3);
		this.lb_1.Name = "lb_1";
		this.lb_1.Size = new System.Drawing.Size(90, 25);
		this.lb_1.TabIndex = 2;
		this.lb_1.Text = "lb_1";
		this.lb_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lb_2
		// 
		this.lb_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lb_2.BackColor = System.Drawing.Color.Transparent;
		this.lb_2.ContextMenuStrip = this.cmsMenu;
		this.lb_2.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.lb_2.Location = new System.Drawing.Point(3, 49);
		this.lb_2.Name = "lb_2";
		this.lb_2.Size = new System.Drawing.Size(90, 25);
		this.lb_2.TabIndex = 3;
		this.lb_2.Text = "lb_2";
		this.lb_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lb_5
		// 
		this.lb_5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lb_5.BackColor = System.Drawing.Color.Transparent;
		this.lb_5.ContextMenuStrip = this.cmsMenu;
		this.lb_5.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.lb_5.Location = new System.Drawing.Point(4, 93);
		this.lb_5.Name = "lb_5";
		this.lb_5.Size = new System.Drawing.Size(90, 25);
		this.lb_5.TabIndex = 4;
		this.lb_5.Text = "lb_5";
		this.lb_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lb_20
		// 
		this.lb_20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lb_20.BackColor = System.Drawing.Color.Transparent;
		this.lb_20.ContextMenuStrip = this.cmsMenu;
		this.lb_20.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.lb_20.Location = new System.Drawing.Point(4, 181);
		this.lb_20.Name = "lb_20";
		this.lb_20.Size = new System.Drawing.Size(90, 22);
		this.lb_20.TabIndex = 6;
		this.lb_20.Text = "lb_20";
		this.lb_20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lb_10
		// 
		this.lb_10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.lb_10.BackColor = System.Drawing.Color.Transparent;
		this.lb_10.ContextMenuStrip = this.cmsMenu;
		this.lb_10.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.lb_10.Location = new System.Drawing.Point(4, 137);
		this.lb_10.Name = "lb_10";
		this.lb_10.Size = new System.Drawing.Size(90, 22);
		this.lb_10.TabIndex = 5;
		this.lb_10.Text = "lb_10";
		this.lb_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// cmsMenu
		// 
		this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit});
		this.cmsMenu.Name = "cmsMenu";
		this.cmsMenu.Size = new System.Drawing.Size(164, 48);
		// 
		// menuEdit
		// 
		this.menuEdit.Name = "menuEdit";
		this.menuEdit.Size = new System.Drawing.Size(163, 22);
		this.menuEdit.Text = "配置量可編輯(&E)";
		this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
		// 
		// rb_1
		// 
		this.rb_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.rb_1.BackColor = System.Drawing.Color.Transparent;
		this.rb_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb_1.BackgroundImage")));
		this.rb_1.Checked = false;
		this.rb_1.ContextMenuStrip = this.cmsMenu;
		this.rb_1.EnableCheck = true;
		this.rb_1.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.rb_1.Location = new System.Drawing.Point(101, 3);
		this.rb_1.Name = "rb_1";
		this.rb_1.Pal_ColorChange = false;
		this.rb_1.Picbtn_Type = obmeno.control.ButtonRECT.PicButtonType.CHECK_BUTTON_90;
		this.rb_1.ShowText = "";
		this.rb_1.Size = new System.Drawing.Size(18, 34);
		this.rb_1.Stretch = false;
		this.rb_1.TabIndex = 0;
		this.rb_1.UseVisualStyleBackColor = false;
		this.rb_1.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
		this.rb_1.Click += new System.EventHandler(this.rb_Click);
		this.rb_1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
		// 
		// rb_2
		// 
		this.rb_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.rb_2.BackColor = System.Drawing.Color.Transparent;
		this.rb_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb_2.BackgroundImage")));
		this.rb_2.Checked = false;
		this.rb_2.ContextMenuStrip = this.cmsMenu;
		this.rb_2.EnableCheck = true;
		this.rb_2.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.rb_2.Location = new System.Drawing.Point(101, 46);
		this.rb_2.Name = "rb_2";
		this.rb_2.Pal_ColorChange = false;
		this.rb_2.Picbtn_Type = obmeno.control.ButtonRECT.PicButtonType.CHECK_BUTTON_90;
		this.rb_2.ShowText = "";
		this.rb_2.Size = new System.Drawing.Size(18, 34);
		this.rb_2.Stretch = false;
		this.rb_2.TabIndex = 0;
		this.rb_2.UseVisualStyleBackColor = false;
		this.rb_2.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
		this.rb_2.Click += new System.EventHandler(this.rb_Click);
		this.rb_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
		// 
		// rb_5
		// 
		this.rb_5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.rb_5.BackColor = System.Drawing.Color.Transparent;
		this.rb_5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb_5.BackgroundImage")));
		this.rb_5.Checked = false;
		this.rb_5.ContextMenuStrip = this.cmsMenu;
		this.rb_5.EnableCheck = true;
		this.rb_5.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.rb_5.Location = new System.Drawing.Point(101, 90);
		this.rb_5.Name = "rb_5";
		this.rb_5.Pal_ColorChange = false;
		this.rb_5.Picbtn_Type = obmeno.control.ButtonRECT.PicButtonType.CHECK_BUTTON_90;
		this.rb_5.ShowText = "";
		this.rb_5.Size = new System.Drawing.Size(18, 34);
		this.rb_5.Stretch = false;
		this.rb_5.TabIndex = 0;
		this.rb_5.UseVisualStyleBackColor = false;
		this.rb_5.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
		this.rb_5.Click += new System.EventHandler(this.rb_Click);
		this.rb_5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
		// 
		// rb_10
		// 
		this.rb_10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.rb_10.BackColor = System.Drawing.Color.Transparent;
		this.rb_10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb_10.BackgroundImage")));
		this.rb_10.Checked = false;
		this.rb_10.ContextMenuStrip = this.cmsMenu;
		this.rb_10.EnableCheck = true;
		this.rb_10.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.rb_10.Location = new System.Drawing.Point(101, 134);
		this.rb_10.Name = "rb_10";
		this.rb_10.Pal_ColorChange = false;
		this.rb_10.Picbtn_Type = obmeno.control.ButtonRECT.PicButtonType.CHECK_BUTTON_90;
		this.rb_10.ShowText = "";
		this.rb_10.Size = new System.Drawing.Size(18, 34);
		this.rb_10.Stretch = false;
		this.rb_10.TabIndex = 0;
		this.rb_10.UseVisualStyleBackColor = false;
		this.rb_10.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
		this.rb_10.Click += new System.EventHandler(this.rb_Click);
		this.rb_10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
		// 
		// rb_20
		// 
		this.rb_20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
		this.rb_20.BackColor = System.Drawing.Color.Transparent;
		this.rb_20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rb_20.BackgroundImage")));
		this.rb_20.Checked = false;
		this.rb_20.ContextMenuStrip = this.cmsMenu;
		this.rb_20.EnableCheck = true;
		this.rb_20.Font = new System.Drawing.Font("微軟正黑體", 11F);
		this.rb_20.Location = new System.Drawing.Point(101, 178);
		this.rb_20.Name = "rb_20";
		this.rb_20.Pal_ColorChange = false;
		this.rb_20.Picbtn_Type = obmeno.control.ButtonRECT.PicButtonType.CHECK_BUTTON_90;
		this.rb_20.ShowText = "";
		this.rb_20.Size = new System.Drawing.Size(18, 34);
		this.rb_20.Stretch = false;
		this.rb_20.TabIndex = 0;
		this.rb_20.UseVisualStyleBackColor = false;
		this.rb_20.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
		this.rb_20.Click += new System.EventHandler(this.rb_Click);
		this.rb_20.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
		// 
		// ViewQtySelect
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ContextMenuStrip = this.cmsMenu;
		this.Controls.Add(this.lb_20);
		this.Controls.Add(this.lb_10);
		this.Controls.Add(this.lb_5);
		this.Controls.Add(this.lb_2);
		this.Controls.Add(this.lb_1);
		this.Controls.Add(this.rb_20);
		this.Controls.Add(this.rb_10);
		this.Controls.Add(this.rb_5);
		this.Controls.Add(this.rb_2);
		this.Controls.Add(this.rb_1);
		this.Font = new System.Drawing.Font("微軟正黑體", 10F);
		this.Margin = new System.Windows.Forms.Padding(0);
		this.Name = "ViewQtySelect";
		this.Size = new System.Drawing.Size(121, 214);
		this.cmsMenu.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion

	private obmeno.control.ButtonRECT rb_1;
	private System.Windows.Forms.Label lb_1;
	private obmeno.control.ButtonRECT rb_2;
	private System.Windows.Forms.Label lb_2;
	private obmeno.control.ButtonRECT rb_5;
	private System.Windows.Forms.Label lb_5;
	private obmeno.control.ButtonRECT rb_10;
	private obmeno.control.ButtonRECT rb_20;
	private System.Windows.Forms.Label lb_20;
	private System.Windows.Forms.Label lb_10;
	private System.Windows.Forms.ContextMenuStrip cmsMenu;
	private System.Windows.Forms.ToolStripMenuItem menuEdit;
}
}
