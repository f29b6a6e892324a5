/*
 * Four enum values; NOCHANGE, numbered zero, is the default value.
 */
namespace PredictionVisualizer.Enumerations
{
    public enum DirectionOptions
    {
        NOCHANGE,
        UP,
        DOWN,
        BLUE
    }
}
