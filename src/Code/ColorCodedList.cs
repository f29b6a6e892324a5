/*
 * Keeps a capped, newest-first log of SygnalLogEntry items and colors each entry as it is added.
 * Add inserts at index 0 and calls GetSygnalColorCode(0), which compares the entry with the next
 * older one. GetColorCode counts how many consecutive older steps moved in the same direction, and
 * CalcColor turns that count into a green (up), red (down), blue or white shade. Coloring reads
 * the Colors already stored on older entries, so entries are expected to arrive through this Add,
 * one at a time and in time order.
 */
using System;
using System.Linq;
using System.Windows.Media;
using NeuralIndicatorsWeb.Code;
using PredictionVisualizer.Enumerations;

namespace PredictionVisualizer.Code
{
    public class ColorCodedList : CappedList<SygnalLogEntry>
    {
        /// <summary>
        /// Window length for GetColorCode: the entry itself plus at most three older ones, so run
        /// strengths top out at 3. It also caps the divisor for colorStep.
        /// </summary>
        private const int COLORING_DEPTH = 4;
        /// <summary>
        /// Channel value at full brightness; shades darken two channels from here by strength *
        /// colorStep.
        /// </summary>
        private const int COLORING_INTENCITY = 255;

        /// <summary>
        /// Not read by the color calculation; PriceHistoryText uses it to choose which value and
        /// which color to show.
        /// </summary>
        public TrackingModeOptions Mode { get; set; }

        /// <summary>
        /// Hides CappedList.Add. The entry is inserted first because GetSygnalColorCode reads it at
        /// index 0 and its predecessor at index 1. Coloring runs before the tail is trimmed, so
        /// even with a cap of 1 the previous entry is still present when it is compared.
        /// </summary>
        public new void Add(SygnalLogEntry value)
        {
            base.Insert(0, value);

            value.Colors = GetSygnalColorCode(0);

            int currSize = base.Count;
            if (currSize > MaxSize)
            {
                base.RemoveAt(currSize - 1);
            }

            RaiseItemAdded(value);
        }

        /// <summary>
        /// Returns the signal and target colors for the entry at position, judged against the entry
        /// just older than it (position + 1). The target color comes from GetColorCode. The signal
        /// color is yellow at zero and blue when the target moves against the signal's sign. It
        /// gets a fresh run shade when the signal rises while positive or falls while negative, and
        /// otherwise carries over the older entry's signal color.
        /// </summary>
        public ColorPair GetSygnalColorCode(int position)
        {
            ColorPair res = new ColorPair();

            // With no older entry to compare against, both colors fall back to white with strength
            // 0.
            if (position + 1 < base.Count)
            {
                // Both values are rounded to Constants.DECIMAL_PLACES, so for example 0.004 counts
                // as a flat zero signal.
                double sVal = Math.Round(base[position].SygnalValue, Constants.DECIMAL_PLACES); // рассчитывается
                double prevSVal = Math.Round(base[position + 1].SygnalValue, Constants.DECIMAL_PLACES); // предыдущий
                // By_Target is used here regardless of the list's Mode. A target that moved down
                // while the signal is positive, or up while it is negative, turns the signal blue
                // at the target's strength.
                ColorAndStrength targetColors = GetColorCode(position, TrackingModeOptions.By_Target);

                // цвет для target
                res.TargetColor = targetColors;

                // ========= сигнал ==============
                // 1. если сигнал ровный
                if (sVal == 0)
                {
                    // 0.1 выберем "направление" - тенденцию сигнала
                    var sygnalSignDirection = DirectionOptions.NOCHANGE;
                    if (prevSVal > sVal)
                    {
                        sygnalSignDirection = DirectionOptions.DOWN;
                    }
                    else if (prevSVal < sVal)
                    {
                        sygnalSignDirection = DirectionOptions.UP;
                    }
                    // 0.2 назначим пустой цвет (-100% цвет)
                    res.SygnalColor = new ColorAndStrength()
                    {
                        Direction = sygnalSignDirection,
                        Color = Colors.LightYellow,
                        Strength = 0
                    };
                    return res;
                }

                // 2. если сигнал не ровный
                if (sVal > 0) // текущий сигнал выше нуля
                {
                    // 2.1 если таргет идет вниз
                    if (targetColors.Direction == DirectionOptions.DOWN)
                    {
                        // как только таргет идет в одно сторону, а сигнал в другую, тогда мы закрасим сигнал синим (сигнал не согласуется)
                        res.SygnalColor = CalcColor(DirectionOptions.BLUE, res.TargetColor.Strength);
                    }
                    // 2.2 если таргет не согласуется с сигналом
                    else if (prevSVal < sVal)
                    {
                        // 2.2.1 пройдемся по месту фиксации изменения сигнала (где произошла инверсия)
                        // и получим интенсивность сигнала
                        res.SygnalColor = GetColorCode(position, TrackingModeOptions.By_Signal);
                    }
                    else
                    {
                        // 2.3. наследуем цвет от следующего сигнала (он же есть был рассчитанный предыдущий)
                        res.SygnalColor = base[position + 1].Colors.SygnalColor;
                    }
                    return res;
                }
                else
                {
                    // 2.2 если таргет идет вверх (наоборот относительно сигнала)
                    if (targetColors.Direction == DirectionOptions.UP)
                    {
                        // как только таргет идет в одно сторону, а сигнал в другую, тогда мы закрасим сигнал синим (сигнал не согласуется)
                        res.SygnalColor = CalcColor(DirectionOptions.BLUE, res.TargetColor.Strength);
                    }
                    // 2.3 если таргет не согласуется с сигналом
                    else if (prevSVal > sVal)
                    {
                        // 2.1.1 пройдемся по месту фиксации изменения сигнала (где произошла инверсия)
                        // и получим интенсивность сигнала
                        res.SygnalColor = GetColorCode(position, TrackingModeOptions.By_Signal);
                    }
                    else
                    {
                        // 2.2.1 наследуем цвет от следующего сигнала (он же есть был рассчитанный предыдущий)
                        res.SygnalColor = base[position + 1].Colors.SygnalColor;
                    }
                    return res;
                }
            }
            else
            {
                // One shared instance is assigned to both properties, so changing one color object
                // changes the other.
                res.SygnalColor = res.TargetColor = new ColorAndStrength()
                {
                    Direction = DirectionOptions.NOCHANGE,
                    Color = Colors.White,
                    Strength = 0
                };
            }

            return res;
        }


        #region обертки
        /// <summary>
        /// Measures the direction and length of the latest move of the target or signal at
        /// position. Direction comes from the rounded older neighbour: an older value above the
        /// current one means DOWN, below means UP. Negative positions give white, and any mode
        /// other than By_Signal is treated as target.
        /// </summary>
        public ColorAndStrength GetColorCode(int position, TrackingModeOptions mode)
        {
            if (position < 0)
            {
                return new ColorAndStrength()
                {
                    Color = Colors.White,
                    Strength = 0,
                    Direction = DirectionOptions.NOCHANGE
                };
            }

            // End of the scan window is Count or position + 4, whichever is smaller, so at most
            // three older entries are examined.
            int countPerStep = (Count > position + COLORING_DEPTH ? position + COLORING_DEPTH : Count); // ограничим шаг в 4 ячейки
            // Needs at least one older entry inside the window; otherwise the result is white with
            // strength 0.
            if (countPerStep > position + 1)
            {
                var sl = base[position];
                var prevSl = base[position + 1];
                int step = 0;

                switch (mode)
                {
                    case TrackingModeOptions.By_Signal: // анализ по сигналу

                        double curVal = Math.Round(sl.SygnalValue, Constants.DECIMAL_PLACES);
                        DirectionOptions direction = DirectionOptions.NOCHANGE;

                        // поправка: если следующий сигнал выше текущего - то направление вниз
                        if (Math.Round(prevSl.SygnalValue, Constants.DECIMAL_PLACES) > curVal)
                        {
                            direction = DirectionOptions.DOWN;
                        }
                        // если следующий сигнал ниже текущего - то направление вверх
                        else if (Math.Round(prevSl.SygnalValue, Constants.DECIMAL_PLACES) < curVal)
                        {
                            direction = DirectionOptions.UP;
                        }

                        // The older value is compared unrounded here, so a sign change, including
                        // one to or from a rounded zero, yields light yellow with strength 1.
                        if (Math.Sign(curVal) != Math.Sign(prevSl.SygnalValue))
                        {
                            return new ColorAndStrength()
                            {
                                Direction = direction,
                                Color = Colors.LightYellow,
                                Strength = 1
                            };
                        }
                        // если сигнал ровный - то оставляем цвет но исключаем усиление
                        if (direction == DirectionOptions.NOCHANGE)
                        {
                            // A flat step inherits the older entry's stored signal color
                            // unchanged, strength included.
                            return prevSl.Colors.SygnalColor;
                        }

                        // Walks older entries while each step keeps the same direction, with
                        // curVal moving back one entry each time. The first pass repeats the
                        // comparison that set direction, so step is at least 1, and step also
                        // counts the mismatching entry. Example: newest-first values 0.5, 0.4,
                        // 0.3, 0.35 give UP, UP, then DOWN on the third step, so the result is
                        // CalcColor(UP, 3).
                        for (int i = position + 1; i < countPerStep; i++)
                        {
                            DirectionOptions currDirection = DirectionOptions.NOCHANGE;

                            if (Math.Round(base[i].SygnalValue, Constants.DECIMAL_PLACES) > curVal)
                            {
                                currDirection = DirectionOptions.DOWN;
                            }
                            else if (Math.Round(base[i].SygnalValue, Constants.DECIMAL_PLACES) < curVal)
                            {
                                currDirection = DirectionOptions.UP;
                            }

                            step++;
                            if (currDirection != direction)
                            {
                                return CalcColor(direction, step);
                            }

                            curVal = Math.Round(base[i].SygnalValue, Constants.DECIMAL_PLACES);
                        }

                        // The run lasted through the whole window; strength equals the number of
                        // older entries scanned.
                        return CalcColor(direction, step);

                    // Same scan on Target, but without the sign check; a flat target inherits the
                    // older entry's target color.
                    default: // анализ по target
                        curVal = Math.Round(sl.Target, Constants.DECIMAL_PLACES);
                        direction = DirectionOptions.NOCHANGE;

                        // поправка: если следующий сигнал выше текущего - то направление вниз
                        if (Math.Round(prevSl.Target, Constants.DECIMAL_PLACES) > curVal)
                        {
                            direction = DirectionOptions.DOWN;
                        }
                        // если следующий сигнал ниже текущего - то направление вверх
                        else if (Math.Round(prevSl.Target, Constants.DECIMAL_PLACES) < curVal)
                        {
                            direction = DirectionOptions.UP;
                        }
                        // если сигнал ровный - то оставляем цвет но исключаем усиление
                        if (direction == DirectionOptions.NOCHANGE)
                        {
                            return prevSl.Colors.TargetColor;
                        }

                        for (int i = position + 1; i < countPerStep; i++)
                        {
                            DirectionOptions currDirection = DirectionOptions.NOCHANGE;

                            if (Math.Round(base[i].Target, Constants.DECIMAL_PLACES) > curVal)
                            {
                                currDirection = DirectionOptions.DOWN;
                            }
                            else if (Math.Round(base[i].Target, Constants.DECIMAL_PLACES) < curVal)
                            {
                                currDirection = DirectionOptions.UP;
                            }

                            step++;
                            if (currDirection != direction)
                            {
                                return CalcColor(direction, step);
                            }

                            curVal = Math.Round(base[i].Target, Constants.DECIMAL_PLACES);
                        }

                        return CalcColor(direction, step);

                }
            }
            return new ColorAndStrength()
            {
                Direction = DirectionOptions.NOCHANGE,
                Color = Colors.White,
                Strength = 0
            };
            

        }

        #endregion

        #region рассчет цвета
        // интенсивность заливки
        private int colorStep;
        public ColorCodedList(int maxSize)
            : base(maxSize)
        {
            // colorStep = 255 / min(maxSize, 4), for example 63 for caps of 4 or more, so strength
            // 3 gives a channel value of 66.
            colorStep = COLORING_INTENCITY / (maxSize > COLORING_DEPTH ? COLORING_DEPTH : maxSize);
        }
        /// <summary>
        /// Builds the shade for a run: the two non-dominant channels are set to 255 - strength *
        /// colorStep, so a larger strength gives a deeper green for UP or red for DOWN. BLUE and
        /// any other direction use fixed colors, but the byte conversion still runs and throws
        /// OverflowException if the value leaves 0..255.
        /// </summary>
        private ColorAndStrength CalcColor(DirectionOptions direction, int strength)
        {
            ColorAndStrength res = new ColorAndStrength();
            res.Direction = direction;
            res.Strength = strength;

            byte rgbVal = Convert.ToByte(COLORING_INTENCITY - (strength * colorStep));
            switch (direction)
            {
                // Example: strength 1 with colorStep 63 gives (192, 255, 192), a light green.
                case DirectionOptions.UP:
                    res.Color = Color.FromRgb(rgbVal, COLORING_INTENCITY, rgbVal);
                    break;
                case DirectionOptions.DOWN:
                    res.Color = Color.FromRgb(COLORING_INTENCITY, rgbVal, rgbVal);
                    break;
                case DirectionOptions.BLUE:
                    res.Color = Colors.Blue;
                    break;
                default:
                    res.Color = Colors.White;
                    break;
            }

            return res;
        } 
        #endregion

    }
}
