namespace PredictionVisualizer.EncogPredictionService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EncogPredictionService.IPredictionService")]
    public interface IPredictionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/UYM_10Min_Options_BasicPrediction_V2", ReplyAction="http://tempuri.org/IPredictionService/UYM_10Min_Options_BasicPrediction_V2Response")]
        double UYM_10Min_Options_BasicPrediction_V2(System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/UYM_10Min_Options_BasicPrediction_V2_Cached", ReplyAction="http://tempuri.org/IPredictionService/UYM_10Min_Options_BasicPrediction_V2_CachedResponse")]
        double UYM_10Min_Options_BasicPrediction_V2_Cached(System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/MGM_30Min_Options_BasicPrediction_V2", ReplyAction="http://tempuri.org/IPredictionService/MGM_30Min_Options_BasicPrediction_V2Response")]
        double MGM_30Min_Options_BasicPrediction_V2(System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/MGM_30Min_Options_BasicPrediction_V2_Cached", ReplyAction="http://tempuri.org/IPredictionService/MGM_30Min_Options_BasicPrediction_V2_CachedResponse")]
        double MGM_30Min_Options_BasicPrediction_V2_Cached(System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/MGM_Daily_Options_BasicPrediction_V2", ReplyAction="http://tempuri.org/IPredictionService/MGM_Daily_Options_BasicPrediction_V2Response")]
        double MGM_Daily_Options_BasicPrediction_V2(System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/MGM_Daily_Options_BasicPrediction_V2_Cached", ReplyAction="http://tempuri.org/IPredictionService/MGM_Daily_Options_BasicPrediction_V2_CachedResponse")]
        double MGM_Daily_Options_BasicPrediction_V2_Cached(System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/PriceCalculatedFromOptions", ReplyAction="http://tempuri.org/IPredictionService/PriceCalculatedFromOptionsResponse")]
        double PriceCalculatedFromOptions(System.DateTime time, int period);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPredictionService/MGM_Daily_Options_BasicPrediction_V2_Cached_SD", ReplyAction="http://tempuri.org/IPredictionService/MGM_Daily_Options_BasicPrediction_V2_Cached_SDResponse")]
        PredictionVisualizer.EncogPredictionService.SygnalPrimitive MGM_Daily_Options_BasicPrediction_V2_Cached_SD(System.DateTime time);
    }
}
