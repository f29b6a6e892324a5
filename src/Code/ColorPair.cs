/*
 * Holds the signal and target colors computed for one log entry.
 */
namespace PredictionVisualizer.Code
{
    public class ColorPair
    {
        public ColorAndStrength SygnalColor { get; set; }
        public ColorAndStrength TargetColor { get; set; }
    }
}
