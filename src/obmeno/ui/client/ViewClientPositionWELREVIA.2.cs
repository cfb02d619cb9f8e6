using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Runtime.CompilerServices;
namespace obmeno.ui.client
{
    /// <summary>
    /// Client position for WELREVIA
    /// </summary>
    public class ViewClientPositionWELREVIA : ViewClientPosition
    {        
        /// <summary>
        /// Holds designer-created components owned by this subclass only; the base view disposes
        /// its own.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Calls base() first, so the shared panels exist before InitializeComponent moves and
        /// shows them here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionWELREVIA()
            : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        //Form overrides dispose to clean up the component list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer path.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            // Always run last so the base view can release the shared panels after this subclass's
            // own components.
            base.Dispose( disposing );
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void InitializeComponent()
        {
            this.picNotice.BeginInit();
            this.SuspendLayout();
            // 
            // pagesInfo
            // 
            this.pagesInfo.Location = new System.Drawing.Point( 4, 55 );
            this.pagesInfo.Size = new System.Drawing.Size( 633, 438 );
            // 
            // lblAlertRemark
            // 
            this.lblAlertRemark.Location = new System.Drawing.Point( 90, 37 );
            this.lblAlertRemark.Size = new System.Drawing.Size( 427, 18 );
            this.lblAlertRemark.Visible = true;
            // 
            // lblOtherAcc
            // 
            this.lblOtherAcc.Location = new System.Drawing.Point( 4, 37 );
            this.lblOtherAcc.Size = new System.Drawing.Size( 80, 18 );
            this.lblOtherAcc.Visible = true;
            // 
            // ViewClientPositionWELREVIA
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.Name = "ViewClientPositionWELREVIA";
            this.picNotice.EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
