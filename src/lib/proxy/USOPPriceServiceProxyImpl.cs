/*
 * Passes IUSOPPriceService calls between callers and a service object, in two directions.
 * USOPPriceServiceProxyImpl is the caller-side facade. Its constructor builds a
 * USOPPriceServiceProxy, optionally bound to a client module, and each interface method then
 * forwards its arguments unchanged to that proxy's ServiceImpl, cast to IUSOPPriceService.
 * USOPPriceServiceProxy works at the byte level. Each handler decodes its arguments from a byte
 * array in parameter order, calls the same interface method on ServiceImpl, and encodes any result
 * into the out array. The constructor must finish before any forwarding call, because every
 * forwarder reads the proxy it creates.
 */
using System;
using lib.remote;
using lib.service;
using obmeno.order;

namespace lib.proxy
{
    public class USOPPriceServiceProxyImpl : obmeno.order.IUSOPPriceService, lib.service.IService 
    {
        string serviceName;

        /// <summary>
        /// Proxy created by the constructor; its ServiceImpl is the target of every forwarding
        /// method below.
        /// </summary>
        private lib.proxy.USOPPriceServiceProxy service;
        /// <summary>
        /// a_service selects the binding: null gives an unbound proxy, a ClientModulePrivateImpl
        /// binds the new proxy to it, and any other type throws NotSupportedException with a_name
        /// appended to the message. A wrong argument therefore fails at construction, not on the
        /// first call.
        /// </summary>
        public USOPPriceServiceProxyImpl(  string a_name, object a_service)
		{
            this.serviceName = a_name;

            if (a_service == null)
                this.service = new USOPPriceServiceProxy();
            else if (a_service is lib.remote.ClientModulePrivateImpl)
                (this.service = new USOPPriceServiceProxy() ).setClientModulePrivateImpl( a_service as lib.remote.ClientModulePrivateImpl, "USOPPriceService" );
            else
                throw new NotSupportedException ("USOPPriceServiceProxy only support ClientModulePrivateImpl. " + a_name );

            // Runs after either branch. When ServiceImpl is an ExecutionService, its descriptor is
            // marked ImplType.Remote; for any other ServiceImpl the descriptor is left as it was.
            if (service.ServiceImpl is lib.remote.ExecutionService) (service.ServiceImpl as lib.remote.ExecutionService).ServiceDescriptorImpl.ImplType = lib.remote.ImplType.Remote;
        }

		private void debugOut(object a_msg, params object[] a_param) {
			System.Console.WriteLine("[lib.proxy.USOPPriceServiceProxyImpl] "+a_msg, a_param);
		}
		//autogen
		
		public void connectServerService() {
			// The only call here that goes to the proxy itself rather than to its ServiceImpl.
			this.service.connectServerService( );
		}
 
		/// <summary>
		/// Each forwarder casts ServiceImpl at call time. A ServiceImpl that does not implement
		/// IUSOPPriceService throws InvalidCastException. A null one casts to null, and the method
		/// call then throws NullReferenceException.
		/// </summary>
		public decimal getInitMargin(USOPInitMarginProductDTO l_products) {
			return ((IUSOPPriceService)service.ServiceImpl).getInitMargin( l_products );
		}

       
		public decimal getClientInitMargin(string l_client_id, USOPInitMarginProductDTO l_add_products) {
			return ((IUSOPPriceService)service.ServiceImpl).getClientInitMargin( l_client_id, l_add_products );
		}

		public void updateAllUSOPProductMaster() {
			((IUSOPPriceService)this.service.ServiceImpl).updateAllUSOPProductMaster( );
		}
 
		public USOPProductMasterResponseDTO getProductMaster(USOPProductMasterRequestDTO a_products) {
			return ((IUSOPPriceService)service.ServiceImpl).getProductMaster( a_products );
		}

		public void checkAndUpdateUSOPProductMaster(string a_exchange_code, string a_product_code) {
			((IUSOPPriceService)this.service.ServiceImpl).checkAndUpdateUSOPProductMaster( a_exchange_code, a_product_code );
		}

		public void registerProduct(USOPRegisterProductRequestDTO a_request) {
			((IUSOPPriceService)this.service.ServiceImpl).registerProduct( a_request );
		}


		public USOPMvResponses getUsopMarketValue(USOPMvRequestes a_request) {
			return ((IUSOPPriceService)service.ServiceImpl).getUsopMarketValue( a_request );
		}

		public USOPImExtResponses getInitMarginExt(USOPImExtRequestes a_request) {
			return ((IUSOPPriceService)service.ServiceImpl).getInitMarginExt( a_request );
		}
		public PositionRespes calcPositionData(PositionReqs a_request) {
			return ((IUSOPPriceService)service.ServiceImpl).calcPositionData( a_request );
		}
    }

    /// <summary>
    /// Every handler follows one pattern: it takes the encoded arguments and returns the encoded
    /// result through an out array. Each name ends in _N, where N is the number of arguments it
    /// decodes. For example, getClientInitMargin_2 decodes a string and then a
    /// USOPInitMarginProductDTO.
    /// </summary>
    public class USOPPriceServiceProxy: lib.remote.AbstractServiceImpl { //autogen
        private lib.proxy.USOPPriceServiceProxy service;   
        
		private void debugOut(object a_msg, params object[] a_param) {
			System.Console.WriteLine("[lib.proxy.USOPPriceServiceProxyImpl] "+a_msg, a_param);
		}
        public override void setSecureServiceImpl(string a_service_name) { //autogen
        }
       		/// <summary>
       		/// Same body as getInitMargin_1.
       		/// </summary>
       		public virtual void abc2700cb0c52cb9913e5d28a7ebe759d_1( 
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			decimal l_return_value;
			
			{
				USOPInitMarginProductDTO l_products;
			
				// byteArrayDecode hands back the bytes left after the value it read, so l_data is
				// reassigned. A following decode, as in the two-argument handlers, continues from
				// that point.
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_products );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getInitMargin( l_products );                  
			}
			// The decimal result is serialized into a_return_data, which is the only output the
			// handler produces.
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
 
		public virtual void getInitMargin_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			decimal l_return_value;
			
			{
				USOPInitMarginProductDTO l_products;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_products );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getInitMargin( l_products );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}

		/// <summary>
		/// Same body as getClientInitMargin_2.
		/// </summary>
		public virtual void aea9f918876487288d27b57e64df6bbb2_2(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			decimal l_return_value;
			
			{
				string l_client_id;
				USOPInitMarginProductDTO l_add_products;
			
				// Decode order must match the order the values were written in: client id first,
				// then the product DTO. Reading them in the other order would misread the bytes.
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_client_id );
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_add_products );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getClientInitMargin( l_client_id, l_add_products );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}

		public virtual void getClientInitMargin_2(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			decimal l_return_value;
			
			{
				string l_client_id;
				USOPInitMarginProductDTO l_add_products;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_client_id );
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_add_products );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getClientInitMargin( l_client_id, l_add_products );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
       
		/// <summary>
		/// Same body as updateAllUSOPProductMaster_0; there are no arguments, so a_data is never
		/// decoded.
		/// </summary>
		public virtual void a9318ef370c854e8941d60eff2ae32fbe_0(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 

			{
				((IUSOPPriceService)ServiceImpl).updateAllUSOPProductMaster( );
			}
			// A void operation has no payload: a_return_data is set to null, not to an empty
			// array.
			a_return_data = null;
		}

		public virtual void updateAllUSOPProductMaster_0(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 

			{
				((IUSOPPriceService)ServiceImpl).updateAllUSOPProductMaster( );
			}
			a_return_data = null;
		}
       
		/// <summary>
		/// Same body as getProductMaster_1.
		/// </summary>
		public virtual void abfd1ed16aa1256eab6e415562d8c42ba_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			USOPProductMasterResponseDTO l_return_value;
			
			{
				USOPProductMasterRequestDTO l_products;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_products );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getProductMaster( l_products );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
 
		public virtual void getProductMaster_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			USOPProductMasterResponseDTO l_return_value;

			{
				USOPProductMasterRequestDTO l_products;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_products );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getProductMaster( l_products );
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
 
		/// <summary>
		/// Same body as checkAndUpdateUSOPProductMaster_2.
		/// </summary>
		public virtual void a147eb6cc413323f5a5033283fb1bfe3d_2(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 

			{
				string l_exchange_code;
				string l_product_code;
			
				// Exchange code is read before product code, matching the parameter order of
				// checkAndUpdateUSOPProductMaster.
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_exchange_code );
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_product_code );
				((IUSOPPriceService)ServiceImpl).checkAndUpdateUSOPProductMaster( l_exchange_code, l_product_code );
			}
			a_return_data = null;
		}

		public virtual void checkAndUpdateUSOPProductMaster_2(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 

			{
				string l_exchange_code;
				string l_product_code;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_exchange_code );
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_product_code );
				((IUSOPPriceService)ServiceImpl).checkAndUpdateUSOPProductMaster( l_exchange_code, l_product_code );
			}
			a_return_data = null;
		}

		/// <summary>
		/// Same body as registerProduct_1.
		/// </summary>
		public virtual void a2a98bcbfd602520548f0dd499dd9bf43_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 

			{
				USOPRegisterProductRequestDTO l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				((IUSOPPriceService)ServiceImpl).registerProduct( l_request );
			}
			// Nothing is encoded back, so the caller receives null.
			a_return_data = null;
		}
 
		public virtual void registerProduct_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 

			{
				USOPRegisterProductRequestDTO l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				((IUSOPPriceService)ServiceImpl).registerProduct( l_request );
			}
			a_return_data = null;
		}
       
		/// <summary>
		/// Same body as getUsopMarketValue_1.
		/// </summary>
		public virtual void af6ea5ab1a104a86950bd99737d6a947c_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			USOPMvResponses l_return_value;
			
			{
				USOPMvRequestes l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getUsopMarketValue( l_request );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
 
		public virtual void getUsopMarketValue_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			USOPMvResponses l_return_value;

			{
				USOPMvRequestes l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getUsopMarketValue( l_request );
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}

		/// <summary>
		/// Same body as getInitMarginExt_1.
		/// </summary>
		public virtual void a9de04c5b07cbd1974d9fb5ddc6545d16_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			USOPImExtResponses l_return_value;
			
			{
				USOPImExtRequestes l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getInitMarginExt( l_request );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
 
		public virtual void getInitMarginExt_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			USOPImExtResponses l_return_value;
			
			{
				USOPImExtRequestes l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				l_return_value = ((IUSOPPriceService)ServiceImpl).getInitMarginExt( l_request );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
       
		/// <summary>
		/// Same body as calcPositionData_1.
		/// </summary>
		public virtual void aa183dcce0f758537ae74a3906446c298_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			PositionRespes l_return_value;
			
			{
				PositionReqs l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				l_return_value = ((IUSOPPriceService)ServiceImpl).calcPositionData( l_request );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}

		public virtual void calcPositionData_1(
		byte[] a_data, 
		out byte[] a_return_data
		)
		{
			byte[] l_data = a_data; 
			PositionRespes l_return_value;
			
			{
				PositionReqs l_request;
			
				l_data = ServiceImpl.byteArrayDecode( l_data, out l_request );
				l_return_value = ((IUSOPPriceService)ServiceImpl).calcPositionData( l_request );                  
			}
			ServiceImpl.byteArrayEncode( l_return_value, out a_return_data );
		}
       
    }
}
