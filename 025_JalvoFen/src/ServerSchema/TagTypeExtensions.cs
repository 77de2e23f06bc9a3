using System;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Maps tag types to alert types.
    /// </summary>
    public static class TagTypeExtensions
    {
        /// <summary>
        /// Translates a <see cref="TagType" /> into an <see cref="AlertType"/>
        /// </summary>
        /// <param name="tagType">
        /// The <see cref="TagType" /> to be translated
        /// </param>
        /// <returns>
        /// The corresponding <see cref="AlertType" /> for the given <paramref name="tagType" />
        /// </returns>
        public static AlertType ToAlertType(this TagType tagType)
        {
            if (tagType == TagType.Discrete)
            {
                return AlertType.DISCRETETAG;
            }
            if (tagType == TagType.String)
            {
                return AlertType.STRINGTAG;
            }
            // Every type other than Discrete and String, Unknown included, maps to TAG.
            return AlertType.TAG;
        }
    }
}
