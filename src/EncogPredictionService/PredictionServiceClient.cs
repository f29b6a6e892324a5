namespace PredictionVisualizer.EncogPredictionService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PredictionServiceClient : System.ServiceModel.ClientBase<PredictionVisualizer.EncogPredictionService.IPredictionService>, PredictionVisualizer.EncogPredictionService.IPredictionService {
        
        public PredictionServiceClient() {
        }
        
        public PredictionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PredictionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PredictionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PredictionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public double UYM_10Min_Options_BasicPrediction_V2(System.DateTime time) {
            return base.Channel.UYM_10Min_Options_BasicPrediction_V2(time);
        }
        
        public double UYM_10Min_Options_BasicPrediction_V2_Cached(System.DateTime time) {
            return base.Channel.UYM_10Min_Options_BasicPrediction_V2_Cached(time);
        }
        
        public double MGM_30Min_Options_BasicPrediction_V2(System.DateTime time) {
            return base.Channel.MGM_30Min_Options_BasicPrediction_V2(time);
        }
        
        public double MGM_30Min_Options_BasicPrediction_V2_Cached(System.DateTime time) {
            return base.Channel.MGM_30Min_Options_BasicPrediction_V2_Cached(time);
        }
        
        public double MGM_Daily_Options_BasicPrediction_V2(System.DateTime time) {
            return base.Channel.MGM_Daily_Options_BasicPrediction_V2(time);
        }
        
        public double MGM_Daily_Options_BasicPrediction_V2_Cached(System.DateTime time) {
            return base.Channel.MGM_Daily_Options_BasicPrediction_V2_Cached(time);
        }
        
        public double PriceCalculatedFromOptions(System.DateTime time, int period) {
            return base.Channel.PriceCalculatedFromOptions(time, period);
        }
        
        public PredictionVisualizer.EncogPredictionService.SygnalPrimitive MGM_Daily_Options_BasicPrediction_V2_Cached_SD(System.DateTime time) {
            return base.Channel.MGM_Daily_Options_BasicPrediction_V2_Cached_SD(time);
        }
    }
}
