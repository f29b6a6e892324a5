/*
 * Adds a computed target price and display colors to a signal record.
 */
using PredictionVisualizer.EncogPredictionService;

namespace NeuralIndicatorsWeb.Code
{
    public class SygnalLogEntry : SygnalPrimitive
    {
        /// <summary>
        /// For example, a last price of 100 and a signal of 2.5 give 102.5.
        /// </summary>
        public double Target { get { return this.TriggerPrice.LastPrice + this.SygnalValue; } }

        public PredictionVisualizer.Code.ColorPair Colors { get; set; }
    }
}
