namespace PredictionVisualizer
{
    /// <summary>
    /// Rounding makes 0.121 and 0.124 equal, so their change counts as NOCHANGE.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Количество знаков после запятой, округление выполняется при расчете цветов
        /// </summary>
        public const int DECIMAL_PLACES = 2;
    }
}
