/*
 * Blends two colors channel by channel, taking 51% of the first and 49% of the second, and always
 * returns a fully opaque result.
 */
namespace Liquid
{
    public class ColorHelper
    {
        /// <summary>
        /// 计算子色
        /// </summary>
        public static System.Windows.Media.Color CalcColor(System.Windows.Media.Color color1, System.Windows.Media.Color color2)
        {
            byte r = (byte)CalcClr(color1.R, color2.R);
            byte g = (byte)CalcClr(color1.G, color2.G);
            byte b = (byte)CalcClr(color1.B, color2.B);

            System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(255, r, g, b);

            return color;
        }

        /// <summary>
        /// 计算子色分项
        /// </summary>
        private static int CalcClr(byte item1, byte item2)
        {
            // For example, 200 and 100 give 200*0.51 + 100*0.49 = 102 + 49 = 151; the int cast
            // truncates and anything above 255 is clamped.
            double item = item1 * (1 - 0.49) + (item2 * 0.49);

            if (item <= 255)
            {
                return (int)item;
            }
            return 255;
        }

    }
}
