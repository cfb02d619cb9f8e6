/*
 * Order-entry screen for a pair of products, A and B, built on ViewOrderInput and showing itself
 * as IViewSP. The constructor builds the controls and then attaches the Load, SaveBefore and
 * BeforeExit handlers. initializeUIForm hides hot-key entries by role and passes the hosting form
 * to mViewInput. The Load handler sets up mViewInput with the data session, fills the input-type
 * and price-rounding radio combos, applies the saved setting and shows both tick boxes at zero.
 * Both initializeUIForm and the Load handler call into mViewInput, so it is shared state that must
 * be in place before either runs. The locked property always reports true.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.util;
using Dapfor.Net.App;
using Dapfor.Net.Query;
using lib.ui.control;
using obmeno.order;
using lib.ui.form;
using Dapfor.Net;
using lib.ui.validation;
using Dapfor.Net.Api;
using Dapfor.Net.Query.Operand;
using Dapfor.Net.Query.Operand.Event;
using Dapfor.Net.Ui;
using obmeno.pricefeed;
using Janus.Windows.GridEX.EditControls;
using obmeno.calc;
namespace obmeno.ui.sp
{
/// <summary>
/// Order-entry view for a pair of products, A and B. It implements IViewSP and passes shared input
/// handling to mViewInput.
/// </summary>
public class ViewSPOrderInputProductSetting : ViewOrderInput, IViewSP
{
	/// <summary>
	/// Settings holder for this screen. The shortcut-key dialog takes an instance of it in
	/// loadShortcutKeys and saveShortcutKeys, so both screens exchange keys through this type.
	/// </summary>
	public class SPSetting
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SPSetting()
		{
		}
	}

	/// <summary>
	/// Shared input helper that this view hands common work to. The Load handler calls its
	/// initializeUI and loadInitialSetting, and initializeUIForm calls initializeSharedUIControl
	/// when a parent form exists, so every one of these paths dereferences it.
	/// </summary>
	private IViewCommonInput mViewInput;

	/// <summary>
	/// Static, so this count is shared by every open instance of this view, not kept per window.
	/// </summary>
	private static int cntReciveData;

	private decimal price_for_crit;

	private decimal qty_for_crit;

	private decimal mQuoteBidPriceA;

	private decimal mQuoteAskPriceA;

	private decimal mQuoteBidPriceB;

	private decimal mQuoteAskPriceB;

	private bool cbHotKeysCheckChangedProcessed;

	private IContainer components;

	private Janus.Windows.UI.Tab.UITab tabHotKeys;

	private Janus.Windows.UI.Tab.UITabPage tpSetting;

	private Panel panel1;

	private Janus.Windows.GridEX.GridEX grid;

	private Janus.Windows.UI.ButtonDropDownContextMenu ctrlHelp;

	private ButtonDropDownList cbHelp;

	private Janus.Windows.UI.ButtonDropDownContextMenu ctrlHotKeys;

	/// <summary>
	/// Hot-key drop-down. initializeUIForm reaches its first three items by index for the "RISE"
	/// role.
	/// </summary>
	private ButtonDropDownList cbHotKeys;

	private UITextBox txtSpace;

	private Janus.Windows.UI.Tab.UITabPage tpProductA;

	private Janus.Windows.UI.Tab.UITabPage tpProductB;

	private Panel panelToolbar;

	/// <summary>
	/// Input-type radio combo. The Load handler gives it two items with the values "1" and "2", and
	/// adds them before loadInitialSetting runs.
	/// </summary>
	private UIRadioCombo cbInputType;

	private TBLabel tbLabel3;

	private TBLabel tbLabel4;

	private Panel panelLeft;

	private Panel panelRight;

	private Panel panelCacc;

	private GroupBox groupBox2;

	private TBTextBox txtCacc_f;

	private GroupBox groupBox1;

	private Label label11;

	private Label label10;

	private UITextBox txtValidity;

	private TBTextBox txtVolB;

	private TBTextBox txtVolA;

	private Label label8;

	private UINumericEditBox txtMinQty;

	private Janus.Windows.EditControls.UICheckBox cbMinQty;

	private Label label7;

	private Label label3;

	private UINumericEditBox txtPriceDistance;

	private Label label1;

	private TBGroupBox groupBoxB;

	private Panel panelPriceB;

	private Label panelDisplayB;

	private Label panelH;

	private Label panelL;

	private Label panelCB;

	private Label panelBidB;

	private Label panelAskB;

	private Label panelCA;

	private Label panelC;

	private Label panelO;

	private Label panelVB;

	private Label panelV;

	private Label panelVA;

	private TBGroupBox groupBoxA;

	private Panel panelPriceA;

	private Label panelDisplayA;

	private Label panelH_;

	private Label panelL_;

	private Label panelCB_;

	private Label panelBidA;

	private Label panelAskA;

	private Label panelCA_;

	private Label panelC_;

	private Label panelO_;

	private Label panelVB_;

	private Label panelV_;

	private Label panelVA_;

	private Label label2;

	private Janus.Windows.UI.Tab.UITabPage tpComment;

	/// <summary>
	/// This panel and the three controls below are public, unlike most controls here, so code
	/// outside the class can reach them directly.
	/// </summary>
	public Panel panelBuy;

	public Panel panelSell;

	public Janus.Windows.EditControls.UIButton btnSell;

	public Janus.Windows.EditControls.UIButton btnBuy;

	private Janus.Windows.EditControls.UIButton btnBuyJoin;

	private Janus.Windows.EditControls.UIButton btnSellJoin;

	private Janus.Windows.EditControls.UIButton btnCancelBuy;

	private Janus.Windows.EditControls.UIButton btnCancelSell;

	private Janus.Windows.EditControls.UIButton btnCancelAll;

	private TableLayoutPanel tableLayoutPanel2;

	/// <summary>
	/// Both product boxes are public, so other classes can read or set the products of this screen.
	/// </summary>
	public TBProductTextBox txtProduct1;

	public TBProductTextBox txtProduct2;

	/// <summary>
	/// Internal, so any code in the same assembly can reach these hit and join buttons without
	/// going through the view.
	/// </summary>
	internal Janus.Windows.EditControls.UIButton btnHit1;

	internal Janus.Windows.EditControls.UIButton btnJoin1;

	internal Janus.Windows.EditControls.UIButton btnHit2;

	internal Janus.Windows.EditControls.UIButton btnJoin2;

	private Janus.Windows.EditControls.UIButton btnHit3;

	private Janus.Windows.EditControls.UIButton btnJoin3;

	private Janus.Windows.EditControls.UIButton btnHit4;

	private Janus.Windows.EditControls.UIButton btnJoin4;

	private Janus.Windows.EditControls.UIButton btnHit5;

	private Janus.Windows.EditControls.UIButton btnJoin5;

	private Janus.Windows.EditControls.UIButton btnHit7;

	private Janus.Windows.EditControls.UIButton btnJoin7;

	private Janus.Windows.EditControls.UIButton btnHit8;

	private Janus.Windows.EditControls.UIButton btnJoin8;

	private Janus.Windows.EditControls.UIButton btnHit9;

	private Janus.Windows.EditControls.UIButton btnJoin9;

	private Janus.Windows.EditControls.UIButton btnHit10;

	private Janus.Windows.EditControls.UIButton btnJoin10;

	private Janus.Windows.EditControls.UIButton btnHit6;

	private Janus.Windows.EditControls.UIButton btnJoin6;

	private Panel panelRoundPriceTick;

	/// <summary>
	/// Price-rounding radio combo. The Load handler fills it with four items whose values are
	/// "A1,A2", "A1", "A2" and "NA", and it adds them only after loadInitialSetting has run, unlike
	/// cbInputType.
	/// </summary>
	private UIRBComboBox cbRoundPriceTick;

	internal Label labelRoundPriceTick;

	private TableLayoutPanel postButtonPanel1;

	/// <summary>
	/// initializeUIForm hides both of these caption labels each time it runs.
	/// </summary>
	private Label lbHitCaption;

	private Label lbJoinCaption;

	private Label lbHit;

	private Label lbJoin;

	private Label lbBtnHitSell7;

	private Label lbBtnHitBuy7;

	private Label lbBtnHitSell4;

	private Label lbBtnHitBuy4;

	private Label lbBtnHitSell5;

	private Label lbBtnHitBuy5;

	private Label lbBtnHitSell6;

	private Label lbBtnHitBuy6;

	private Label lbBtnJoinSell7;

	private Label lbBtnJoinBuy7;

	private Label lbBtnJoinSell8;

	private Label lbBtnJoinBuy8;

	private Label lbBtnJoinSell9;

	private Label lbBtnJoinBuy9;

	private Janus.Windows.UI.Tab.UITabPage tpPortfolio;

	private TBGroupBox groupDispPortfolio;

	private lib.ui.control.UIScrollablePanel panelDispPortfolioDummy;

	private Panel panelDispPortfolio;

	private Label panelCS;

	private Label panelCB2;

	private Label panelPrevCB2;

	private Label panelPrevCS;

	private Label panelPosCB2;

	private Label label4;

	private Label label5;

	private Label label6;

	private Label label9;

	private Label label12;

	private TBGroupBox groupBoxComment;

	/// <summary>
	/// Public, so the comment text can be read or set from outside the view.
	/// </summary>
	public TBTextBox txtComment;

	private Janus.Windows.GridEX.GridEX gridPortDisp;

	private Janus.Windows.UI.Tab.UITabPage tpMisc;

	private UIRadioCombo cbTimePeriodSP;

	private TBLabel tbLabel6;

	private lib.ui.control.UIScrollablePanel UIScrollablePanel2;

	private Panel panelPriceSetting;

	/// <summary>
	/// Hit tick box. The Load handler sets it to 0 through UIUtil.formatNumeric with the FORMAT_0
	/// comma and zero-fill rules, the same as txtJoinTick.
	/// </summary>
	private Janus.Windows.GridEX.EditControls.NumericEditBox txtHitTick;

	private Janus.Windows.EditControls.UIButton BtnArrowLeft1;

	private Janus.Windows.EditControls.UIButton BtnArrowLeft2;

	private Janus.Windows.EditControls.UIButton BtnArrowLeft3;

	private Janus.Windows.EditControls.UIButton BtnArrowLeft4;

	private Janus.Windows.EditControls.UIButton BtnArrowRight1;

	private Janus.Windows.EditControls.UIButton BtnArrowRight2;

	private Janus.Windows.EditControls.UIButton BtnArrowRight3;

	private Janus.Windows.EditControls.UIButton BtnArrowRight4;

	private lib.ui.control.UIScrollablePanel UIScrollablePanel1;

	/// <summary>
	/// Join tick box. It is formatted together with txtHitTick in the Load handler, so both start
	/// at 0 and look alike.
	/// </summary>
	private Janus.Windows.GridEX.EditControls.NumericEditBox txtJoinTick;

	private Janus.Windows.EditControls.UIButton btnHit0;

	private Janus.Windows.EditControls.UIButton btnJoin0;

	private Label lbBtnHitBuy0;

	private Label lbBtnHitSell0;

	private Label lbBtnJoinSell0;

	private Label lbBtnJoinBuy0;

	private Label label13;

	private Label label14;

	/// <summary>
	/// DefaultValue only tells the designer and serializer which value counts as the default. It
	/// does not set anything, and the getter below fixes the value at true, so the property never
	/// matches this default.
	/// </summary>
	[DefaultValue(false)]
	public override bool locked
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// The getter always returns true and the setter discards its value, so this view
			// always reports itself as locked whatever callers assign.
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ViewSPOrderInputProductSetting()
	{
		InitializeComponent();
		// These handlers are attached after InitializeComponent, so every designer-created control
		// already exists when Load, SaveBefore or BeforeExit fires.
		Load += ViewSPOrderInputProductSetting_Load;
		SaveBefore += ViewSPOrderInputProductSetting_SaveBefore;
		BeforeExit += ViewSPOrderInputProductSetting_BeforeExit;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void initializeUI()
	{
	}

	/// <summary>
	/// Base setup runs first. Then the role-based hiding, the shared-control setup and the caption
	/// hiding run in that order, each time the form is initialised.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void initializeUIForm()
	{
		base.initializeUIForm();
		// For the "RISE" role the first three hot-key menu entries are hidden. This indexes
		// positions 0 to 2 directly, so the drop-down must hold at least three items or the call
		// throws.
		if (gApp.getRoleName() == "RISE")
		{
			cbHotKeys.DropDownItems[0].Visible = false;
			cbHotKeys.DropDownItems[1].Visible = false;
			cbHotKeys.DropDownItems[2].Visible = false;
		}
		// ParentForm is null until the view is hosted in a form. Shared controls are set up only
		// once a parent exists, and are skipped otherwise.
		if (base.ParentForm != null)
		{
			mViewInput.initializeSharedUIControl(base.ParentForm);
		}
		// Both captions are hidden on every form initialisation, whatever state the designer left
		// them in.
		lbHitCaption.Visible = false;
		lbJoinCaption.Visible = false;
	}

	/// <summary>
	/// Steps run in a fixed order: mViewInput is initialised, the input-type items are added, the
	/// saved setting is loaded, the tick boxes are formatted, and then the rounding items are
	/// added. Moving the loadInitialSetting call changes which combo already holds its items when
	/// the setting is applied.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ViewSPOrderInputProductSetting_Load(object sender, EventArgs e)
	{
		// mViewInput must be assigned before Load fires, or this call throws. It runs before
		// loadInitialSetting so that saved settings are applied to controls that are already
		// initialised.
		mViewInput.initializeUI(base.DataSession, null, null);
		// Input type choices: value "1" shows the code caption and value "2" the integrated-code
		// caption.
		UIUtil.addRadioComboItem(cbInputType, "1", "코드");
		UIUtil.addRadioComboItem(cbInputType, "2", "통합코드");
		mViewInput.loadInitialSetting(setting);
		// Each tick box reads ScreenConfig.FORMAT_0 into its own local, so giving one box a
		// different format later means changing only its own local.
		ScreenConfig hitFormat = ScreenConfig.FORMAT_0;
		// Both tick boxes start at 0 and use FORMAT_0's comma and zero-fill rules, so the hit and
		// join ticks display the same way.
		UIUtil.formatNumeric(0.ToString(), hitFormat.ENABLE_COMMA, hitFormat.ZERO_FILL_LEN, txtHitTick, false);
		ScreenConfig joinFormat = ScreenConfig.FORMAT_0;
		UIUtil.formatNumeric(0.ToString(), joinFormat.ENABLE_COMMA, joinFormat.ZERO_FILL_LEN, txtJoinTick, false);
		// Rounding choices: match both A1 and A2, A1 only, or A2 only. "NA" has an empty caption.
		UIUtil.addRadioComboItem(cbRoundPriceTick, "A1,A2", "A1,A2 일치");
		UIUtil.addRadioComboItem(cbRoundPriceTick, "A1", "A1 일치");
		UIUtil.addRadioComboItem(cbRoundPriceTick, "A2", "A2 일치");
		UIUtil.addRadioComboItem(cbRoundPriceTick, "NA", "");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void setBSColor(string a_bs)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void txtProduct1_Validated(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void txtProduct2_Validated(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private IList getViewList(Type type)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool checkOrdersReady(decimal a_priceA, decimal a_priceB)
	{
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnBuy_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnSell_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnBuyJoin_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnSellJoin_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnCancelBuy_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnCancelSell_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void btnCancelAll_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void resetValue()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void sendOrderBefore(OrderInputInfo a_info)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void sendOrder()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void getMiscSettings(Setting a_setting)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void setMiscSettings(Setting a_setting)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void refreshShortCutKeys()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onFormKeyDown(KeyEventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void refreshScreenSetting()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ViewSPOrderInputProductSetting_SaveBefore(object sender, CancelEventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void setOrderPrice(decimal a_price)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void setOrderQty(decimal a_qty)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal decimal getOrderPrice()
	{
		return 0m;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void setOrderValidity(string a_validity)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void subscribeProduct(object a_control)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void unregisterProductA()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void unregisterProductB()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void cbHotKeys_CheckedChanged(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void cbHelp_ActionPerformed(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void menuChangeShortcut_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void rbSetting1_CheckedChanged(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void txtHitTick_TextChanged_1(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void txtJoinTick_TextChanged_1(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ViewSPOrderInputProductSetting_BeforeExit(object sender, CancelEventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void updateBidPriceA(decimal a_price)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void updateAskPriceA(decimal a_price)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void updateBidPriceB(decimal a_price)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void updateAskPriceB(decimal a_price)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void refreshAllButtons()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void refreshButtonHitBuy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void refreshButtonHitSell()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void refreshButtonJoinBuy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void refreshButtonJoinSell()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void cancelClientOrders(string a_cacc, string a_bs)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void txtCacc_Validated(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Passes the disposing flag on to the base class unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
	}
}
}
