#region TYPE MAP

using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

#endregion//TYPE MAP

namespace Infragistics.Core.Controls.Charts.DataAdapters
{

    /// <summary>
    /// A hint for the member path name to be used as a particular intent.
    /// </summary>
    [DontObfuscate][DontHide]
    public class DataSeriesMemberPathHint

    {
        /// <summary>
        /// Gets or sets the property path.
        /// </summary>
        /// <value>
        /// The property path.
        /// </value>
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets the intent.
        /// </summary>
        /// <value>
        /// The intent.
        /// </value>
        public DataSeriesIntent Intent { get; set; }


        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            DataSeriesMemberPathHint other = obj as DataSeriesMemberPathHint;
            if (other == null)
            {
                return false;
            }

            // Path comparison is ordinal and case-sensitive, and two null paths are equal.
            if (!string.Equals(this.Path, other.Path))
            {
                return false;
            }
            if (this.Intent != other.Intent)
            {
                return false;
            }
            return true;
        }

        #region STANDARDIZED METHODS

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="T:System.String" /> that represents this instance.</returns>
        public string ToString()
        {
            return this.Intent + " Path = '" + this.Path + "'";
        }
        #endregion
        /// <summary>
        /// Updates this instance with path given the propertyname.
        /// </summary>
        /// <param name="propName">Name of the property.</param>
        /// <param name="propFormat">The property format with NAME for where the prop name should go.</param>
        public void Update(string propName, string propFormat = null)
        {
            // Every "NAME" in the format is replaced. Example: "Items[NAME].Value" with "Sales"
            // gives "Items[Sales].Value".
            if (!string.IsNullOrEmpty(propFormat))
            {
                Path = propFormat.Replace("NAME", propName);
            }
            else
            {
                
                Path = propName;
            }
        }

        /// <summary>
        /// Updates this instance with path given the property names. The first is used as the core property name.
        /// </summary>
        /// <param name="propNames">The property names.</param>
        /// <param name="propFormat">The property format with NAME for where the prop name should go.</param>
        public void Update(List<string> propNames, string propFormat = null)
        {
            // An empty list leaves Path unchanged; otherwise only the first name is used.
            if (propNames.Count == 0)
            {
                return;
            }
            Update(propNames[0], propFormat);
        }

        /// <summary>
        /// Determines whether this instance has a non-empty path.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has a path; otherwise, <c>false</c>.
        /// </returns>
        public bool HasPath()
        {
            if (!string.IsNullOrEmpty(this.Path))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clones this path hint.
        /// </summary>
        /// <returns>A copy of this path hint.</returns>
        public DataSeriesMemberPathHint Clone()
        {
            // Both members are a string and an enum value, so the copy shares no mutable state
            // with this hint.
            return new DataSeriesMemberPathHint() { Intent = Intent, Path = Path };
        }
    }
}
