using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Runtime.CompilerServices;

namespace obmeno.ui.client
{
    /// <summary>
    /// Client position for EVRERO    
    /// </summary>
    public class ViewClientPositionEVRERO : ViewClientPosition
    {
        /// <summary>
        /// Designer container for this subclass's own components; it stays null if none are added.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region "Windows Form Designer generated code"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionEVRERO()
            : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        /// <summary>
        /// Adds no behaviour of its own yet and keeps the base setup in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
        {
            base.initializeUIForm();
        }

        /// <summary>
        /// The base view uses this type name to choose which account details screen to open, so it
        /// points to the EVRERO screen instead of the shared one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override String findInfoClassName()
        {
            // FullName includes the namespace, for example
            // "obmeno.ui.client.ViewClientAccInfoEVRERO".
            return typeof(ViewClientAccInfoEVRERO).FullName;
        }

        //Form overrides dispose to clean up the component list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing )
        {
            // Components are released only when disposing is true, not during finalization.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            // Keep this call last, so base cleanup runs after this subclass's components are
            // released.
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
            this.pagesInfo.Size = new System.Drawing.Size( 633, 572 );
            // 
            // ViewClientPositionEVRERO
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.Name = "ViewClientPositionEVRERO";
            this.Size = new System.Drawing.Size( 645, 620 );
            this.picNotice.EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
