namespace obmeno.ui
{
    public partial class ViewPendingOrdersByProduct : lib.ui.form.UIFunctionFormView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPendingOrdersByProduct));
            this.formContentContainer = new lib.ui.layout.UIPanel();
            this.pnOrdList = new lib.ui.layout.UIPanel();
            this.contextMenuListOrder = new lib.ui.control.UIContextMenu(this.components);
            this.panel1 = new lib.ui.layout.UIPanel();
            this.ibPin = new lib.ui.form.action.UIButtonAction();
            this.ibUpdate = new lib.ui.form.action.UIButtonAction();
            this.ttPendingOrders = new System.Windows.Forms.ToolTip(this.components);
            this.formContentContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formContentContainer
            // 
            resources.ApplyResources(this.formContentContainer, "formContentContainer");
            this.formContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formContentContainer.Controls.Add(this.pnOrdList);
            // 
            // pnOrdList
            // 
            resources.ApplyResources(this.pnOrdList, "pnOrdList");
            this.pnOrdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOrdList.Name = "pnOrdList";
            // 
            // contextMenuListOrder
            // 
            this.contextMenuListOrder.ContextMenuHightlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(203)))));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ibUpdate);
            this.panel1.Controls.Add(this.ibPin);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 32;
            this.ibUpdate.Location = new System.Drawing.Point(88, 4);
            this.panel1.Name = "panel1";
            // 
            // ibPin
            // 
            resources.ApplyResources(this.ibPin, "ibPin");
            this.ibPin.Name = "ibPin";
            this.ttPendingOrders.SetToolTip(this.ibPin, resources.GetString("ibPin.ToolTip"));
            this.ibPin.UseVisualStyleBackColor = true;
            // 
            // ibUpdate
            // 
            resources.ApplyResources(this.ibUpdate, "ibUpdate");
            this.ibUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.ibUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.ibUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.ibUpdate.Name = "ibUpdate";
            this.ttPendingOrders.SetToolTip(this.ibUpdate, resources.GetString("ibUpdate.ToolTip"));
            this.ibUpdate.UseVisualStyleBackColor = false;
            // 
            // ttPendingOrders
            // 
            this.ttPendingOrders.AutomaticDelay = 20000;
            this.ttPendingOrders.AutoPopDelay = 5000;
            this.ttPendingOrders.InitialDelay = 2000;
            this.ttPendingOrders.ReshowDelay = 50;
            // 
            // ViewPendingOrdersByProduct
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.formContentContainer);
            this.Controls.Add(this.panel1);
            this.MenuSrc = null;
            this.Name = "ViewPendingOrdersByProduct";
            this.Load += new System.EventHandler(this.ViewPendingOrdersByProduct_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.formContentContainer, 0);
            this.formContentContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private lib.ui.layout.UIPanel formContentContainer;
        private object MenuSrc;
        private lib.ui.layout.UIPanel pnOrdList;
        private lib.ui.control.UIContextMenu contextMenuListOrder;
        private lib.ui.form.action.UIButtonAction ibPin;
        private System.Windows.Forms.ToolTip ttPendingOrders;
        private lib.ui.layout.UIPanel panel1;
        private lib.ui.form.action.UIButtonAction ibUpdate;
    }
}
