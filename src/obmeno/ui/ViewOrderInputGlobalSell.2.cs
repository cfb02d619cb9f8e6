/*
 * Provides a sell-only variant of the global order input view. After the base UI setup it hides
 * the buy button and forces the buy/sell colouring to sell, and its flag check rejects the buy
 * flag while accepting every other value. Disposal releases the designer container before handing
 * off to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace obmeno.ui {
    public class ViewOrderInputGlobalSell : obmeno.ui.ViewOrderInputGlobal {
        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public  ViewOrderInputGlobalSell() : base() {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public override  void initializeUI() {
            base.initializeUI();
            // Runs after base.initializeUI, so these sell-only settings are applied on top of
            // whatever the base setup did.
            btnBuy.Visible = false;
            forceSetBSColor(obmeno.order.BSFlag.Sell);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public override  bool isBSFlagSupported(String a_bs) {
            // Any string other than Buy returns true, including null or an unknown flag, since !=
            // on strings compares values.
            return a_bs != obmeno.order.BSFlag.Buy;
           }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
