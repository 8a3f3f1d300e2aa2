/*
 * Blurs an image held as three integer channel arrays, using a symmetric integer kernel whose
 * weights rise as squares toward the centre. Setting Radius rebuilds the kernel, its sum and a
 * table of weight-times-value products through PreCalculateSomeStuff, and BlurLine reads that
 * table for each pixel. Process first marks the pixels whose 3x3 average lies within MaxDelta of
 * their own value. It then runs BlurLine horizontally and vertically on each channel and puts back
 * the pixels that were not marked. MaxDelta is read at each use, so it can change between calls
 * without rebuilding anything.
 */
using System;

namespace ImageProcessorLib
{
    public class GaussianBlur
    {
        // Fields
        int[] _kernel;
        int _kernelSum;
        /// <summary>
        /// Row k holds _kernel[k] * v for every channel value v from 0 to 255, so BlurLine looks
        /// products up instead of multiplying. A value outside 0..255 would index past the table.
        /// </summary>
        int[,] _multable;
        int _radius = 3;
        /// <summary>
        /// In both BlurLine and Select, a neighbour that differs from the centre by this much or
        /// more is treated as the centre value.
        /// </summary>
        int _maxdelta = 20;
        /// <summary>
        /// If this is never set it is Both, the enum's first member, so Process makes both passes.
        /// </summary>
        private eBlurType _blurType;

        public enum eBlurType
        {
            Both,
            HorizontalOnly,
            VerticalOnly
        }

        // Properties
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (value < 2)
                {
                    throw new InvalidOperationException("Radius must be greater then 1");
                }
                _radius = value;
                // The kernel, its sum and the product table all depend on the radius, so they are
                // rebuilt at once.
                PreCalculateSomeStuff();
            }
        }

        public int MaxDelta
        {
            get { return _maxdelta; }
            set
            {
                if (value < 1)
                {
                    throw new InvalidOperationException("MaxDelta must be greater then 0");
                }
                _maxdelta = value;
            }
        }


        public eBlurType BlurType
        {
            get { return _blurType; }
            set { _blurType = value; }
        }

        private int[,] Matrix;
        private int MatrixFactor;

        // Constructors
        public GaussianBlur()
        {
            PreCalculateSomeStuff();
        }

        /// <summary>
        /// The values are stored as given, without the range checks that the Radius and MaxDelta
        /// setters make.
        /// </summary>
        public GaussianBlur(int radius, int maxdelta)
        {
            _radius = radius;
            _maxdelta = maxdelta;
            PreCalculateSomeStuff();
        }

        /// <summary>
        /// Fills the kernel from both ends toward the middle, giving weight (m + 1)^2 to the slot m
        /// places from the edge. For radius 3 the loop gives 1, 4 and 9 on each side and the centre
        /// gets 16. The kernel is then 1,4,9,16,9,4,1 and _kernelSum is 44.
        /// </summary>
        private void PreCalculateSomeStuff()
        {
            int nNumVals = _radius + _radius + 1;     // number of values in one direction
            _kernel = new int[nNumVals];
            _multable = new int[nNumVals, 256];
            _kernelSum = 0;
            for (int i = 1; i <= _radius; i++)
            {
                int mirror = _radius - i;
                int index = _radius + i;
                _kernel[index] = _kernel[mirror] = (mirror + 1) * (mirror + 1);
                _kernelSum += _kernel[index] + _kernel[mirror];
                for (int j = 0; j < 256; j++)
                {
                    _multable[index, j] = _multable[mirror, j] = _kernel[index] * j;
                }
            }
            // The centre slot is set after the loop, because the loop only covers offsets
            // 1..radius on each side.
            _kernel[_radius] = (_radius + 1) * (_radius + 1);
            _kernelSum += _kernel[_radius];
            for (int j = 0; j < 256; j++)
            {
                _multable[_radius, j] = _kernel[_radius] * j;
            }
        }

        /// <summary>
        /// Blurs the three channels (values 0..255, one per pixel, row after row) in place with
        /// the kernel, horizontally then vertically as BlurType allows. A neighbour outside the
        /// image or differing from the centre by MaxDelta or more counts as the centre value.
        /// Unless full, only the pixels that Select finds in a flat area take the blurred value.
        /// </summary>
        public void Process(int[] r, int[] g, int[] b, int width, int height, bool full)
        {
            // Selection is worked out for every pixel before any channel is blurred, so all three
            // channels are judged on unchanged values.
            bool[] selected = new bool[r.Length];
            for (int i = 0; i < r.Length; i++)
                selected[i] = full || Select(r, g, b, i, width, height);
            foreach (int[] channel in new[] { r, g, b })
            {
                // Kept so that pixels which were not selected can be put back after both passes.
                int[] original = (int[])channel.Clone();
                if (_blurType != eBlurType.VerticalOnly) BlurLine(channel, width, height, 1, 0);
                if (_blurType != eBlurType.HorizontalOnly) BlurLine(channel, width, height, 0, 1);
                for (int i = 0; i < channel.Length; i++)
                    if (!selected[i]) channel[i] = original[i];
            }
        }

        /// <summary>
        /// One pass of the kernel along (dx, dy).
        /// </summary>
        private void BlurLine(int[] channel, int width, int height, int dx, int dy)
        {
            // Reading from a copy keeps pixels already blurred in this pass out of the later sums.
            int[] source = (int[])channel.Clone();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int centre = source[y * width + x];
                    int sum = 0;
                    for (int k = -_radius; k <= _radius; k++)
                    {
                        int xx = x + k * dx, yy = y + k * dy;
                        // A neighbour past the image edge counts as the centre, so each pixel sums
                        // the full kernel. Dividing by _kernelSum then keeps the result within
                        // 0..255.
                        int value = (xx >= 0 && yy >= 0 && xx < width && yy < height) ? source[yy * width + xx] : centre;
                        // Example with MaxDelta 20 and a centre of 100: a neighbour of 130 is
                        // added as 100, while a neighbour of 115 is added as 115.
                        if (Math.Abs(value - centre) >= _maxdelta) value = centre;
                        sum += _multable[k + _radius, value];
                    }
                    channel[y * width + x] = sum / _kernelSum;
                }
            }
        }

        /// <summary>
        /// Averages a 3x3 window and reports whether every channel's centre lies within MaxDelta of
        /// that average. Offsets are checked only against the flat array, so a left or right
        /// neighbour at a row end is taken from the adjacent row. Cells before the first pixel or
        /// after the last pixel count as the centre.
        /// </summary>
        private bool Select(int[] r, int[] g, int[] b, int index, int width, int height)
        {
            int red = 0, green = 0, blue = 0, count = 0;
            int x, y = 1;
            int total = height * width;

            for (x = -y; x <= y; x++)
            {
                for (int z = -y; z <= y; z++)
                {
                    int increment = index + x + z * width;
                    if ((increment >= 0) && (increment < total))
                    {
                        red += r[index + x + z * width];
                        green += g[index + x + z * width];
                        blue += b[index + x + z * width];
                    }
                    else
                    {
                        red += r[index];
                        green += g[index];
                        blue += b[index];
                    }
                }
            }

            // With y = 1 this is nine cells. For example, a red sum of 945 gives an average of
            // 105, which is within 20 of a centre of 100.
            int peakValue = (y * 2 + 1) * (y * 2 + 1);

            return ((Math.Abs(red / peakValue - r[index]) < _maxdelta) &&
                    ((Math.Abs(green / peakValue - g[index]) < _maxdelta) &&
                     (Math.Abs(blue / peakValue - b[index]) < _maxdelta)
                    )
                   );
        }

        /// <summary>
        /// Weights the 3x3 window with peakValue in the centre, half of it on the edges and a
        /// quarter in the corners, and writes the results to r2, g2 and b2 at index. For peakValue
        /// 4 the weights are 1,2,1 / 2,4,2 / 1,2,1, which sum to 16, the divisor 4 * peakValue.
        /// </summary>
        private void ApplyGauss(int[] r, int[] g, int[] b, int[] r2, int[] g2, int[] b2, int index, int width, int height, int peakValue)
        {
            int red = 0, green = 0, blue = 0;
            int x = 1, y = 0;
            int gausspeak = 0;
            int[,] Gaus = { { peakValue / 4, peakValue / 2, peakValue / 4 }, { peakValue / 2, peakValue, peakValue / 2 }, 
                            { peakValue / 4, peakValue / 2, peakValue / 4 } };
            int i;
            for (i = -x; i <= x; i++)
            {
                for (int z = -x; z <= x; z++)
                {
                    y = index + i + z * width;
                    if ((y >= 0) && (y < height * width))
                    {
                        red += r[y] * Gaus[i + 1, z + 1];
                        green += g[y] * Gaus[i + 1, z + 1];
                        blue += b[y] * Gaus[i + 1, z + 1];
                    }
                    else
                    {
                        red += r[index] * Gaus[i + 1, z + 1];
                        green += g[index] * Gaus[i + 1, z + 1];
                        blue += b[index] * Gaus[i + 1, z + 1];
                    }
                }
            }
            gausspeak = peakValue * 4;
            // Integer division truncates before the +1 is added; the results, at most 255, are
            // written to r2, g2 and b2.
            red = (red / gausspeak) + 1;
            green = (green / gausspeak) + 1;
            blue = (blue / gausspeak) + 1;
            if (red < 0)
            {
                red = 0;
            }
            if (red > 255)
            {
                red = 255;
            }
            r2[index] = red;
            g2[index] = Math.Min(green, 255);
            b2[index] = Math.Min(blue, 255);
        }

        /// <summary>
        /// Single-channel form that weights the window with Matrix. Neighbours outside the array,
        /// or differing from the centre by MaxDelta or more, add the centre's value instead. The
        /// sum is divided by peakValue * MatrixFactor and clamped to 0..255.
        /// </summary>
        private int ApplyGauss(int[] r, int index, int width, int height, int peakValue)
        {
            int red = 0;
            int x = 1, y = 0;
            int gausspeak = 0;
            int i;
            for (i = -x; i <= x; i++)
            {
                for (int z = -x; z <= x; z++)
                {
                    y = index + i + z * width;
                    if ((y >= 0) && (y < height * width) && ((Math.Abs(r[index] - r[y]) < MaxDelta)))
                    {
                        red += r[y] * Matrix[i + 1, z + 1];
                    }
                    else
                    {
                        red += r[index] * Matrix[i + 1, z + 1];
                    }
                }
            }
            gausspeak = peakValue * MatrixFactor;
            red /= gausspeak;
            if (red < 0)
            {
                return 0;
            }
            if (red > 255)
            {
                return 255;
            }
            return red;
        }

        /// <summary>
        /// Skips excluded neighbours instead of substituting the centre, and divides by the sum of
        /// the weights actually used, so no fixed divisor is needed. If no weight was used, it
        /// returns the centre unchanged.
        /// </summary>
        private int ApplyGauss2(int[] r, int index, int width, int height, int peakValue)
        {
            double gaussfactor = 0;
            int red = 0;
            int x = 1, y = 0;

            for (int i = -x; i <= x; i++)
            {
                for (int z = -x; z <= x; z++)
                {
                    y = index + i + z * width;
                    if ((y >= 0) && (y < height * width) && (Math.Abs(r[index] - r[y]) < MaxDelta))
                    {
                        red += (Matrix[i + 1, z + 1] * r[y]);
                        gaussfactor += Matrix[i + 1, z + 1];
                    }
                }
            }
            int gaussPixel;
            if (gaussfactor > 0)
                gaussPixel = (int)(red / gaussfactor);
            else
                gaussPixel = r[index];
            return gaussPixel;
        }
    }
}
