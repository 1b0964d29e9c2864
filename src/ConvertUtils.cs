/*
 * Converts loosely typed setting values to bool, DateTime, decimal, double, int or string without
 * letting conversion errors escape. Each method except ToString hands off to System.Convert and
 * returns a fallback when Convert throws.
 */
using System;

namespace DallaTo.Modules.SnowFall
{
    public class ConvertUtils
    {
        #region Boolean Conversion
        public static bool ToBoolean(object value)
        {
            return ToBoolean(value, false);
        }

        /// <summary>
        /// Convert.ToBoolean accepts true/false strings in any case and treats any nonzero number
        /// as true. Text such as "1" or "yes" throws, so it yields defaultValue. A null value does
        /// not throw in Convert, so null returns false whatever defaultValue is.
        /// </summary>
        public static bool ToBoolean(object value, bool defaultValue)
        {
            try
            {
                return Convert.ToBoolean(value);
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region DateTime Conversion
        public static DateTime ToDateTime(object value)
        {
            try
            {
                return Convert.ToDateTime(value);
            }
            catch
            {
                // Reached for unparsable text or a type Convert cannot handle. A null input
                // already gets MinValue from Convert itself.
                return DateTime.MinValue;
            }
        }
        #endregion

        #region Decimal Conversion
        public static decimal ToDecimal(object value)
        {
            return ToDecimal(value, 0);
        }

        public static decimal ToDecimal(object value, decimal defaultValue)
        {
            try
            {
                return Convert.ToDecimal(value);
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region Double Conversion
        public static double ToDouble(object value)
        {
            return ToDouble(value, 0);
        }

        public static double ToDouble(object value, double defaultValue)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region Int32 Conversion
        public static int ToInt32(object value)
        {
            return ToInt32(value, 0);
        }

        public static int ToInt32(object value, int defaultValue)
        {
            try
            {
                // A string must hold a whole number, so "3.5" falls back to defaultValue, while a
                // double 3.5 is rounded to 4. Overflow also falls back, and null gives 0.
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region String Conversion
        public static string ToString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
        #endregion
    }
}
