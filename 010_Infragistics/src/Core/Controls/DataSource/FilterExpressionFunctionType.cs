using Infragistics.Portable.Runtime;


namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Indicates the type of a DataSource FilterExpression function.
    /// </summary>
    [DontObfuscate]
    [JsonAPIWidget]
    [DontHide]
    public enum FilterExpressionFunctionType
    {
        /// <summary>
        /// Indicates that that the function is a substring matching function.
        /// </summary>
        Contains = 0,

        /// <summary>
        /// Indicates a function that matches a value to the end of a string.
        /// </summary>
        EndsWith = 1,

        /// <summary>
        /// Indicates a function that matches a value to the start of a string.
        /// </summary>
        StartsWith = 2,

        /// <summary>
        /// Indicates a function that computes the length of a string.
        /// </summary>
        Length = 3,

        /// <summary>
        /// Indicates a function that computes the index of the first occurence of a value in a string.
        /// </summary>
        IndexOf = 4,

        /// <summary>
        /// Indicates a function that computes a substring after replacing all occurrences of a value with another.
        /// </summary>
        Replace = 5,

        /// <summary>
        /// Indicates a function that computes a sub-string of a string.
        /// </summary>
        Substring = 6,

        /// <summary>
        /// Indicates a function that performs a to lower case conversion.
        /// </summary>
        ToLower = 7,

        /// <summary>
        /// Indicates a function that performs a to upper case conversion.
        /// </summary>
        ToUpper = 8,

        /// <summary>
        /// Indicates a function that returns a copy of the string without leading and trailing white-space.
        /// </summary>
        Trim = 9,

        /// <summary>
        /// Indicates a function that concatenates two strings.
        /// </summary>
        Concat = 10,

        /// <summary>
        /// Indicates a function that computes the day component of a date time.
        /// </summary>
        Day = 11,

        /// <summary>
        /// Indicates a function that computes the hour component of a date time.
        /// </summary>
        Hour = 12,

        /// <summary>
        /// Indicates a function that computes the minute component of a date time.
        /// </summary>
        Minute = 13,

        /// <summary>
        /// Indicates a function that computes the month component of a date time.
        /// </summary>
        Month = 14,

        /// <summary>
        /// Indicates a function that computes the second component of a date time.
        /// </summary>
        Second = 15,

        /// <summary>
        /// Indicates a function that computes the year component of a date time.
        /// </summary>
        Year = 16,

        /// <summary>
        /// Indicates a function that rounds an numerical value to the closest integer number.
        /// </summary>
        Round = 17,

        /// <summary>
        /// Indicates a function rounding an numerical value down to the closest integer number.
        /// </summary>
        Floor = 18,

        /// <summary>
        /// Indicates a function rounding an numerical value up to the closest integer number.
        /// </summary>
        Ceiling = 19,

        /// <summary>
        /// Indicates a function computing the date component of a date time value.
        /// </summary>
        Date = 20,

        /// <summary>
        /// Indicates a function computing the time component of a date time value.
        /// </summary>
        Time = 21,

        /// <summary>
        /// Indicates a function returning the current date and time.
        /// </summary>
        Now = 22,

        /// <summary>
        /// Indicates a function that matches a type.
        /// </summary>
        IsOf = 23,

        /// <summary>
        /// Indicates a function that casts to a type.
        /// </summary>
        Cast = 24,
    }
}
