/*
 * Bundles a direction, a WPF color and an integer strength as settable properties.
 */
using System.Windows.Media;
using PredictionVisualizer.Enumerations;

namespace PredictionVisualizer.Code
{
    public class ColorAndStrength
    {
        public DirectionOptions Direction { get; set; }
        public Color Color { get; set; }
        public int Strength { get; set; }
    }
}
