/*
 * Rounds a value to a whole number. Once its magnitude passes ten, it rounds to a multiple of ten
 * instead, up or down depending on the method.
 */
using System;

namespace JalvoFen.Utilities
{
    public static class NumberUtil
    {
        public static double RaiseToNextTen(double number)
        {
            if (Math.Abs(number) > 10)
            {
                // For example, 23.4 becomes 30 and -23.4 becomes -20, while 7.2 becomes 8.
                number = Math.Ceiling(number / 10) * 10;
            }
            else
            {
                number = Math.Ceiling(number);
            }

            return number;
        }

        public static double LowerToNextTen(double number)
        {
            if (Math.Abs(number) > 10)
            {
                number = Math.Floor(number / 10) * 10;
            }
            else
            {
                number = Math.Floor(number);
            }

            return number;
        }


    }
}
