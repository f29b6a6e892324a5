/*
 * Two tracking modes; WindowShellControl lists both and selects By_Target initially.
 */
namespace PredictionVisualizer.Enumerations
{
    public enum TrackingModeOptions
    {
        By_Signal,
        By_Target
    }
}
