/*
 * Declares the USOP price operations: initial margin for products or for a client with added
 * products, loading, checking, updating and registering product master data, market-value and
 * extended initial-margin queries, and position calculation.
 */
using lib.common;
using lib.data;
using lib.req;
using lib.res;

namespace obmeno.order
{
    public interface IUSOPPriceService
    {
        decimal getInitMargin(USOPInitMarginProductDTO l_products);
        decimal getClientInitMargin(string l_client_id, USOPInitMarginProductDTO l_add_products);

        void updateAllUSOPProductMaster();
        USOPProductMasterResponseDTO getProductMaster(USOPProductMasterRequestDTO a_products);
        void checkAndUpdateUSOPProductMaster(string a_exchange_code, string a_product_code);
        void registerProduct(USOPRegisterProductRequestDTO a_request);
        USOPMvResponses getUsopMarketValue(USOPMvRequestes a_request);
        USOPImExtResponses getInitMarginExt(USOPImExtRequestes a_request);
        PositionRespes calcPositionData(PositionReqs a_request);
    }
}
