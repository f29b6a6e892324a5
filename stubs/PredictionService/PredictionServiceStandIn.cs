// Stand-in for the prediction server, which is another program and can't be had here. Its answers
// come from a price that follows a slow sine wave through time; each prediction is that price's
// change over the horizon that the operation names.
using System;
using PredictionVisualizer.EncogPredictionService;

namespace PredictionService
{
    public class PredictionServiceStandIn : IPredictionService
    {
        private const double BASE_PRICE = 100;
        private const double AMPLITUDE = 10;
        private const double PERIOD_MINUTES = 600;
        private const int DAY_MINUTES = 24 * 60;

        static double Price(DateTime time)
        {
            double minutes = (double)time.Ticks / TimeSpan.TicksPerMinute;
            return BASE_PRICE + AMPLITUDE * Math.Sin(2 * Math.PI * minutes / PERIOD_MINUTES);
        }

        static double Change(DateTime time, int minutes)
        {
            return Price(time.AddMinutes(minutes)) - Price(time);
        }

        static DateTime StartOfMinute(DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerMinute, time.Kind);
        }

        public double UYM_10Min_Options_BasicPrediction_V2(DateTime time)
        {
            return Change(time, 10);
        }

        public double UYM_10Min_Options_BasicPrediction_V2_Cached(DateTime time)
        {
            return Change(StartOfMinute(time), 10);
        }

        public double MGM_30Min_Options_BasicPrediction_V2(DateTime time)
        {
            return Change(time, 30);
        }

        public double MGM_30Min_Options_BasicPrediction_V2_Cached(DateTime time)
        {
            return Change(StartOfMinute(time), 30);
        }

        public double MGM_Daily_Options_BasicPrediction_V2(DateTime time)
        {
            return Change(time, DAY_MINUTES);
        }

        public double MGM_Daily_Options_BasicPrediction_V2_Cached(DateTime time)
        {
            return Change(StartOfMinute(time), DAY_MINUTES);
        }

        public double PriceCalculatedFromOptions(DateTime time, int period)
        {
            return Price(time.AddMinutes(period));
        }

        public SygnalPrimitive MGM_Daily_Options_BasicPrediction_V2_Cached_SD(DateTime time)
        {
            DateTime start = StartOfMinute(time);
            return new SygnalPrimitive
            {
                SygnalValue = Change(start, DAY_MINUTES),
                TriggerPrice = new PricePrimitive { LastPrice = Price(start), Time = start }
            };
        }
    }
}
