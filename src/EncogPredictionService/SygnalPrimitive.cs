namespace PredictionVisualizer.EncogPredictionService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SygnalPrimitive")]
    public partial class SygnalPrimitive : object {
        
        private double SygnalValueField;
        
        private PredictionVisualizer.EncogPredictionService.PricePrimitive TriggerPriceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SygnalValue {
            get {
                return this.SygnalValueField;
            }
            set {
                this.SygnalValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PredictionVisualizer.EncogPredictionService.PricePrimitive TriggerPrice {
            get {
                return this.TriggerPriceField;
            }
            set {
                this.TriggerPriceField = value;
            }
        }
    }
}
