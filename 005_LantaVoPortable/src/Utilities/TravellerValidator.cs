/*
 * Checks a text against its check digit. Each character becomes a value and is multiplied by a
 * repeating 7, 3, 1 weight, and the last digit of the sum must equal checkDigit.
 */
using System;

namespace LantaVo.Portable.Utilities
{
    public static class TravellerValidator
    {
        //Traveller validator according to ICAO 9303

        private static readonly int[] Weight = {7, 3, 1};

        public static bool Validate(string text, string checkDigit)
        {
            if (string.IsNullOrWhiteSpace(text) || string.IsNullOrWhiteSpace(checkDigit))
            {
                return false;
            }
            text = text.ToUpper();
            var sum = 0;
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                // Example: "AB2" gives 10×7 + 11×3 + 2×1 = 105, so r is 5 and only "5" passes.
                sum += ConvertCharToInt(c)*ConvertIndexToWeight(i);
            }
            int r = sum % 10;

            // This is a string comparison, so a checkDigit with spaces or extra characters never
            // matches.
            return r.ToString() == checkDigit;
        }

        static int ConvertCharToInt(this char c)
        {
            if (c == '<') return 0;

            if (c >= 'A' && c <= 'Z')
                return c - 'A' + 10;

            if (c >= '0' && c <= '9')
                return c - '0';

            // Characters other than '<', A–Z and 0–9 throw instead of returning false.
            throw new Exception("Invalid character!");
        }

        static int ConvertIndexToWeight(this int index)
        {
            return Weight[index%3];
        }
    }
}
