using System;
using System.Collections.Generic;
using mts.dto;

namespace obmeno.order{

    /// <summary>
    /// 美股期权行情服务对应的请求
    /// </summary>
    [Serializable]
    public class USPriceServerRequest{
        /// <summary>
        /// 请求编号
        /// </summary>
        public string request_id{get; set;}
        
        /// <summary>
        /// 公式编号
        /// </summary>
        public string formula_id{get; set;}
        
        /// <summary>
        /// 自定义参数
        /// </summary>
        public CustomParam custom_parameters{get; set;}

        /// <summary>
        /// 持仓对象
        /// </summary>
        public List<USOPPositionDetail> positions{get; set;}
    }
    
    /// <summary>
    /// 美股期权行情服务对应的返回值
    /// </summary>
    [Serializable]
    public class USPriceServerResponse{
        /// <summary>
        /// 请求编号
        /// </summary>
        public string request_id{get; set;}
        
        /// <summary>
        /// 编号
        /// </summary>
        public string  error_no{get; set;}
        
        /// <summary>
        /// 编号对应的信息
        /// </summary>
        public string error_info{get; set;}

        /// <summary>
        /// 额度占用金额
        /// </summary>
        public decimal short_init_margin_value{get; set;}
    }

    /// <summary>
    /// 美股期权保证金系数后台接口6.0.12 自定义参数结构体
    /// </summary>
    [Serializable]
    public class CustomParam{
        /// <summary>
        /// The property names in this class are the wire names the margin back end expects, so
        /// renaming or changing their case breaks the exchange with that service.
        /// </summary>
        public decimal Virtual_arg { get; set; }

        public decimal Nominal_arg { get; set; }

        public decimal Contract_size_arg { get; set; }

        /// <summary>
        /// This is a string while the other parameters are decimals, so it is passed through as
        /// text and never used in arithmetic here.
        /// </summary>
        public string USOPIMUPSpread { get; set; }
    }
    //USOPPositionDetail 
    [Serializable]
    public class USOPPositionDetail{
         /// <summary>
        /// 交易所位置
        /// </summary>
        public string exchange_type{get; set;}

        /// <summary>
        /// 商品代码
        /// </summary>
        public string stock_code{get; set;}

        /// <summary>
        /// 持仓
        /// </summary>
        public decimal position{get; set;}


        /// <summary>
        /// 开仓保证金比例
        /// </summary>
        public decimal usop_im_ratio{get; set;}

        /// <summary>
        /// 保证金系数
        /// </summary>
        public USOPMVRatio MVRatio{get;set;}
    }

    //美股期权MV系数
    [Serializable]
    public class USOPMvRequest{
        /// <summary>
        /// This carries the client key for the batch; the matching USOPMvResponse carries the same
        /// client_acc_id, which lets results be paired back to their request.
        /// </summary>
        public string client_acc_id{get;set;}

        /// <summary>
        /// Each position detail can also carry its own MVRatio, so one list serves both the
        /// price-server request and this ratio request.
        /// </summary>
        public List<USOPPositionDetail> position_details{get;set;}
    }


    /// <summary>
    /// 美股期权MV系数结构体
    /// </summary>
    public class USOPMvRequestes{
        /// <summary>
        /// 美股期权请求结构体
        /// </summary>
        /// <value>美股期权请求结构体</value>
        public List<USOPMvRequest> requests {get; set;}

        /// <summary>
        /// 美股期权参数结构体
        /// </summary>
        /// <value>美股期权参数结构体</value>
        public USOPParam UsopParam {get;set;}
    }

    /// <summary>
    /// 美股期权计算MV系数服务的响应体
    /// </summary>
    [Serializable]
    public class USOPMvResponse{
        /// <summary>
        /// This is the same client key that was sent in USOPMvRequest; use it to match the response
        /// to its request.
        /// </summary>
        public string client_acc_id{get;set;}

        /// <summary>
        /// This holds one entry per exchange_type and product_code, keyed by product rather than by
        /// the stock_code of each position.
        /// </summary>
        public List<USOPMVDetail> mv_details{get;set;}

    }
    
    /// <summary>
    /// 美股期权计算MV系数服务的响应体
    /// </summary>
    [Serializable]    
    public class USOPMvResponses{
        /// <summary>
        /// 美股期权响应实体
        /// </summary>
        /// <value>美股期权响应实体</value>
        public List<USOPMvResponse> responses {get; set;}
    }

    /// <summary>
    /// 美股期权计算MV系数服务的响应结果
    /// </summary>
    [Serializable]    
    public class USOPMVDetail{
        /// <summary>
        /// 交易所
        /// </summary>
        /// <value>交易所</value>
        public string exchange_type {get; set;}

       /// <summary>
       /// 品种代码
       /// </summary>
       /// <value>品种代码</value>
        public string product_code {get; set;}

        /// <summary>
        /// 单位合约价值
        /// </summary>
        /// <value>单位合约价值</value>
        public decimal mv {get; set;}

        /// <summary>
        /// 开仓保证金系数
        /// </summary>
        /// <value>开仓保证金系数</value>
        public decimal im {get; set;}

        /// <summary>
        /// 维持保证金系数
        /// </summary>
        /// <value>维持保证金系数</value>
        public decimal mc {get; set;}

        /// <summary>
        /// 追保保证金系数
        /// </summary>
        /// <value>追保保证金系数</value>
        public decimal mm {get; set;}
    }

    /// <summary>
    /// 美股期权MV系数
    /// </summary>
    [Serializable]
    public class USOPMVRatio{
        /// <summary>
        /// Only long-side ratios are held here; the short-side figure comes back separately as
        /// short_init_margin_value.
        /// </summary>
        public decimal long_init_margin_ratio { get; set; }
        public decimal long_mc_margin_ratio { get; set; }
        public decimal long_maintain_margin_ratio { get; set; }
    }

    /// <summary>
    /// USOPImExtResponseBase inherits from this class, so any member added here also appears in
    /// every extended-margin response entry.
    /// </summary>
    [Serializable]
    public class USOPImExtRequesteBase : USOPInitMarginProductDetailDTO{
        /// <summary>
        /// This is decimal like the other quantities, so fractional underlying amounts carry
        /// through without rounding.
        /// </summary>
        public Decimal UnderlyingQty { get; set;} // 标的物总数量
    }

    /// <summary>
    /// 美股期权客户实体
    /// </summary>
    [Serializable]
    public class USOPImExtRequeste
    {
        /// <summary>
        /// This client key is echoed back as USOPImExtResponse.ClientAccID.
        /// </summary>
        public string ClientAccID { get; set; } // 客户编号
        /// <summary>
        /// This is a public field rather than a property, as is the list in USOPImExtRequestes;
        /// serializers that read only properties or only fields treat the two forms differently, so
        /// keep it matching the receiving side.
        /// </summary>
        public IList<USOPImExtRequesteBase> ClientProducts; // 客户产品计算实体 
    }     
    /// <summary>
    /// 请求美股扩展保证金接口
    /// </summary>
    [Serializable]
    public class USOPImExtRequestes
    {       
        /// <summary>
        /// 美股期权参数
        /// </summary>
        /// <value>美股期权参数</value>
        public USOPParam UsopParam {get; set;}

        /// <summary>
        /// 客户集合
        /// </summary>
        public IList<USOPImExtRequeste> ClientProducts; // 客户合集
    } 

    /// <summary>
    /// 计算美股期权扩展保证金接口
    /// </summary>
    [Serializable]
    public class USOPImExtResponses
    {
        /// <summary>
        /// 美股期权计算扩展保证金响应实体
        /// </summary>
        /// <value>美股期权计算扩展保证金响应实体</value>
         public List<USOPImExtResponse> responses {get; set;}    
    }    

    /// <summary>
    /// 美股期权计算扩展保证金响应实体
    /// </summary>
    [Serializable]
    public class USOPImExtResponse 
    {
        /// <summary>
        /// 客户编号
        /// </summary>
        /// <value>客户编号</value>
        public string ClientAccID {get;set;}

        /// <summary>
        /// 客户总期权保证金
        /// </summary>
        /// <value>客户总期权保证金</value>
        public decimal ClientTotalUsopIM {get;set;}

        /// <summary>
        /// 计算美股期权扩展保证金响应实体集合
        /// </summary>
        /// <value>美股期权扩展保证金响应实体</value>
        public List<USOPImExtResponseBase> ClientResponses {get;set;}
    }    

    /// <summary>
    /// 计算美股期权扩展保证金响应实体
    /// </summary>
    [Serializable]
    public class USOPImExtResponseBase : USOPImExtRequesteBase
    {
        /// <summary>
        /// 标的物单手扩展保证金
        /// </summary>
        /// <value>标的物单手扩展保证金</value>
        public decimal UnitUsopIM {get;set;}

        /// <summary>
        /// 品种总期权保证金
        /// </summary>
        /// <value>品种总期权保证金</value>
        public decimal ProductTotalUsopIM {get;set;}   
    }           
}
