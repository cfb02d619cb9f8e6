/*
 * Defines the [Serializable] data objects passed through IUSOPPriceService: init-margin requests
 * with per-product details and a parameter object, product-master requests and responses, and
 * product registration requests. The request and response wrappers hold their items in public
 * IList fields, which stay null until a caller assigns them; nothing here creates the lists. The
 * detail and parameter classes are plain property-backed fields. Every field starts at its type's
 * default, except USOPParam's covered-call flag, which starts true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using lib.common;
using lib.connector;
using lib.control;
using lib.db;
using lib.file;
using lib.message;
using lib.remote;
using lib.session;
using lib.util;

namespace obmeno.order
{
	[Serializable]
    public class USOPInitMarginProductDTO
	{
	
		/// <summary>
		/// A public field, not a property; it is null on a new instance, so readers must handle a
		/// missing list.
		/// </summary>
		public System.Collections.Generic.IList<USOPInitMarginProductDetailDTO> Products;

        private USOPParam usopParam;
        /// <summary>
        /// Carries the settings for the whole request, separate from the per-product list above.
        /// </summary>
        public USOPParam UsopParam
        {
            get { return usopParam; }
            set { usopParam = value; }
        }
    }
	
	[Serializable]
    public class USOPInitMarginProductDetailDTO
    {
        private String productId;
        /// <summary>
        /// Decimal fields such as Qty, USOPIMRatio and ContractSize start at 0 when never set;
        /// nothing in this class checks their sign or range.
        /// </summary>
        private decimal qty;
        private decimal uSOPIMRatio;
        private String underlyingProductId;
        private decimal contractSize;
        private String productSubType;
        private String positionType;

        public String ProductID
        {
            set { productId = value; }
            get { return productId; }
        }

        public decimal Qty
        {
            set { qty = value; }
            get { return qty; }
        }

        public decimal USOPIMRatio
        {
            set { uSOPIMRatio = value; }
            get { return uSOPIMRatio; }
        }

        public String UnderlyingProductID
        {
            set { underlyingProductId = value; }
            get { return underlyingProductId; }
        }

        public decimal ContractSize
        {
            set { contractSize = value; }
            get { return contractSize; }
        }

        public String ProductSubType
        {
            set { productSubType = value; }
            get { return productSubType; }
        }

        public String PositionType
        {
            set { positionType = value; }
            get { return positionType; }
        }
    }
	
	[Serializable]
    public class USOPProductMasterRequestDTO
    {
        /// <summary>
        /// Products are identified only by strings here; this class applies no format or uniqueness
        /// rule.
        /// </summary>
        public System.Collections.Generic.IList<String> Products;
    }

	[Serializable]
    public class USOPProductMasterResponseDTO
    {
        public System.Collections.Generic.IList<USOPProductMasterDetailResponseDTO> Products;
    }
	
	[Serializable]
    public class USOPProductMasterDetailResponseDTO
    {
        private String productId;
        private String exchangeCode;
        private String productCode;
        private String ccy;
        private String productSubType;
        private String pSCode;
        private String underlyingProductId;
        private String productGroup;
        private decimal contractSize;
        private decimal lotSize;
        private decimal strikePrice;
        private decimal prevClose;
        /// <summary>
        /// An unset DateTime keeps DateTime.MinValue, so a response that never fills ExpiryDate or
        /// LastActiveDate still has a value rather than null.
        /// </summary>
        private DateTime expiryDate;
        private DateTime lastActiveDate;
        private String contractMonth;
        private decimal multiplier;


        public String ProductID
        {
            set { productId = value; }
            get { return productId; }
        }

        public String ExchangeCode
        {
            set { exchangeCode = value; }
            get { return exchangeCode; }
        }

        public String ProductCode
        {
            set { productCode = value; }
            get { return productCode; }
        }

        public String Ccy
        {
            set { ccy = value; }
            get { return ccy; }
        }

        public String ProductSubType
        {
            set { productSubType = value; }
            get { return productSubType; }
        }

        public String PSCode
        {
            set { pSCode = value; }
            get { return pSCode; }
        }

        public String UnderlyingProductID
        {
            set { underlyingProductId = value; }
            get { return underlyingProductId; }
        }

        public String ProductGroup
        {
            set { productGroup = value; }
            get { return productGroup; }
        }

        public decimal ContractSize
        {
            set { contractSize = value; }
            get { return contractSize; }
        }

        public decimal LotSize
        {
            set { lotSize = value; }
            get { return lotSize; }
        }

        public decimal StrikePrice
        {
            set { strikePrice = value; }
            get { return strikePrice; }
        }

        public decimal PrevClose
        {
            set { prevClose = value; }
            get { return prevClose; }
        }

        public DateTime ExpiryDate
        {
            set { expiryDate = value; }
            get { return expiryDate; }
        }

        public DateTime LastActiveDate
        {
            set { lastActiveDate = value; }
            get { return lastActiveDate; }
        }

        public String ContractMonth
        {
            set { contractMonth = value; }
            get { return contractMonth; }
        }

        public decimal Multiplier
        {
            set { multiplier = value; }
            get { return multiplier; }
        }
    }

	[Serializable]
    public class USOPRegisterProductRequestDTO
    {
        /// <summary>
        /// Same shape as USOPProductMasterRequestDTO, but a distinct type, so the two requests
        /// cannot be passed in place of each other.
        /// </summary>
        public System.Collections.Generic.IList<String> Products;
    }

	
	[Serializable] 
	public class USOPParam
	{
		private String currSite;
		/// <summary>
		/// Nullable, so an unset value (null) can be told apart from an explicit false.
		/// </summary>
		private bool? supportUSOPOption;
		/// <summary>
		/// Held as strings; this class does not parse or validate USOPIMUPSpread or USOPIMArg.
		/// </summary>
		private String uSOPIMUPSpread;
		private String uSOPIMArg;
		/// <summary>
		/// The one field in this file with a non-default initial value: a new USOPParam reports
		/// USOPCovCallStrategyMaxIM as true until it is set to false.
		/// </summary>
		private bool uSOPCovCallStrategyMaxIm = true;
		   public String CurrSite
        {
            set { currSite = value; }
            get { return currSite; }
        }

        public bool? SupportUSOPOption
        {
            set { supportUSOPOption = value; }
            get { return supportUSOPOption; }
        }

        public String USOPIMUPSpread
        {
            set { uSOPIMUPSpread = value; }
            get { return uSOPIMUPSpread; }
        }

        public String USOPIMArg
        {
            set { uSOPIMArg = value; }
            get { return uSOPIMArg; }
        }

        public bool USOPCovCallStrategyMaxIM
        {
            set { uSOPCovCallStrategyMaxIm = value; }
            get { return uSOPCovCallStrategyMaxIm; }
        }
	}
}
