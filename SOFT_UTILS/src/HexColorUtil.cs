using System.Drawing;

namespace SOFT_UTILS
{
    public class HexColorUtil
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public HexColorUtil()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Puts IntToHex's digits, which are built least significant first, back in reading order.
        /// </summary>
        public string ReverseString(string inStr)
        {
            string retStr = "";
            for (int i = inStr.Length - 1; i >= 0; i--)
            {
                retStr += inStr[i];
            }
            return retStr;
        }

        /// <summary>
        /// Converts the specified hexadecimal value to an integer
        /// </summary>
        /// <param name="hexstr">The value to convert</param>
        /// <returns>The integer value</returns>
        public int HexToInt(string hexstr)
        {
            int charint;
            int res = 0;

            // Upper-casing lets "ff" and "FF" give the same value.
            hexstr = hexstr.ToUpper();

            char[] c = hexstr.ToCharArray();
            // Walks from the right, and a digit n places from the end weighs 16^n, so "1F" gives
            // 1*16 + 15 = 31. Any character outside 0-9 and A-F, including a sign, makes the whole
            // result 0. An empty string also gives 0.
            for (int i = c.Length - 1; i >= 0; i--)
            {
                if (c[i] >= '0' && c[i] <= '9')
                {
                    res += (c[i] - '0') * (int)System.Math.Pow(16, (double)((c.Length - 1) - i));
                }
                else if (c[i] >= 'A' && c[i] <= 'F')
                {
                    res += (c[i] - 'A' + 10) * (int)System.Math.Pow(16, (double)((c.Length - 1) - i));
                }
                else { res = 0; break; }
            }

            return res;
        }

        /// <summary>
        /// Converts the specified integer value to a hexadecimal value
        /// </summary>
        /// <param name="hexint">The value to convert</param>
        /// <returns>The hexadecimal value</returns>
        public string IntToHex(int hexint)
        {
            int power = 1;

            int hex;
            string ret = "";
            // Produces digits least significant first. For 31 it yields "F", then "1", reversed to
            // "1F". Zero gives "0".
            while (hexint + 15 > System.Math.Pow(16, power - 1))
            {
                hex = (int)(hexint % System.Math.Pow(16, power));

                hex = (int)(hex / System.Math.Pow(16, (power - 1)));
                if (hex <= 9)
                {
                    // Adding 48 maps 0–9 to '0'–'9', and adding 55 maps 10–15 to 'A'–'F'.
                    ret = ret + (char)(hex + 48);
                }
                else
                {
                    ret = ret + (char)(hex + 55);
                }
                // Only the digit is subtracted. Higher digits still come out right because each
                // step takes the value modulo the next power.
                hexint -= hex;

                power++;
            }

            return ReverseString(ret);
        }

        /// <summary>
        /// Converts the specified integer value to a hexadecimal value
        /// </summary>
        /// <param name="hexint">The value to convert</param>
        /// <param name="length">Hex lenght</param>
        /// <returns>The hexadecimal value</returns>
        public string IntToHex(int hexint, int length)
        {
            string hex = IntToHex(hexint);
            string retr = "";

            // Pads on the left with zeros up to length, and a longer result is kept whole: (10, 2)
            // gives "0A", (300, 2) gives "12C".
            if (hex.Length < length)
            {
                for (int i = 0; i < (length - hex.Length); i++)
                {
                    retr += "0";
                }
            }
            return retr + hex;
        }


        /// <summary>
        /// Converts the specified hexadecimal string to a color value
        /// </summary>
        /// <param name="hexString">The string to convert</param>
        /// <returns>The color value</returns>
        public Color HexToColor(string hexString)
        {
            Color graphColor;
            int R = 0;
            int G = 0;
            int B = 0;
            // Only "#RRGGBB" is parsed. Any other form, such as "#RGB" or a missing '#', gives
            // White. A pair with a non-hex character gives 0 for that channel.
            if (hexString.StartsWith("#") && hexString.Length == 7)
            {
                R = HexToInt(hexString.Substring(1, 2));
                G = HexToInt(hexString.Substring(3, 2));
                B = HexToInt(hexString.Substring(5, 2));
                graphColor = Color.FromArgb(R, G, B);
            }
            else graphColor = System.Drawing.Color.White;
            return graphColor;

        }

        /// <summary>
        /// Converts the specified color value to a hexadecimal string
        /// </summary>
        /// <param name="actColor">The color value</param>
        /// <returns>The hexadecimal string</returns>
        public string ColorToHex(Color actColor)
        {
            string hexString = "#";
            // Alpha is dropped; Color.FromArgb(255, 128, 0) gives "#FF8000".
            hexString = hexString + IntToHex(actColor.R, 2) + IntToHex(actColor.G, 2) + IntToHex(actColor.B, 2);
            return hexString;
        }
        #endregion

    }
}
