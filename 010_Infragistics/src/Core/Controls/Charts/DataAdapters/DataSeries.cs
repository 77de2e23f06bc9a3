using System;
using System.Collections.Generic;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Framework;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.Charts.DataAdapters
{

    /// <summary>
    /// The description of a data series including any suggestions on how it should be plotted
    /// </summary>
    [DontObfuscate][DontHide]
    public class DataSeries
    {

        List<DataSeriesMemberPathHint> _memberPathHints;

        ///<summary>
        ///Initializes a new instance of the <see cref="DataSeries">DataSeries</see> class.
        ///</summary>
        public DataSeries()
        {
            // Index and Priority start at -1, meaning they are determined automatically.
            _memberPathHints = new List<DataSeriesMemberPathHint>();
            SuggestedMarker = DataSeriesMarker.Automatic;
            Index = -1;
            Priority = -1;
        }

        /// <summary>
        /// Gets or sets the name of the series which is a unique identifier for it within the context of a given chart.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the title of the series which is a presentable name for the series as it would be used in a legend.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the data content which will be used as data for the series.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        /// <remarks>
        /// The data will be provided to a <see cref="Framework.IDataSource"/> with an appropriate axis paths to 
        /// parameterize it from a suggested data series.
        /// 
        /// The data provided can also be plotted against axis which use the same instance as a source for date values.
        /// </remarks>
        public object Data { get; set; }

        /// <summary>
        /// Gets or sets the priority hint of the series.
        /// </summary>
        /// <remarks>
        /// Higher values indicate priority.
        /// This hint can be used by rendering engines which have limited capacity to render multiple series.  A value of -1 will be treated as auto determine the priority.
        /// </remarks>
        /// <value>
        /// The priority.
        /// </value>
        public Int32 Priority { get; set; }

        /// <summary>
        /// Gets or sets the index of the suggested series.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        /// <remarks>
        /// This hint can be used by rendering engines which have limited capacity to render multiple series.  A value of -1 will be treated as auto determine the index.
        /// </remarks>
        public Int32 Index { get; set; }

        /// <summary>
        /// Gets or sets the suggested type of the primary axis for rendering.
        /// </summary>
        /// <value>
        /// The suggested type of the primary axis.
        /// </value>
        public DataSeriesAxisType SuggestedPrimaryAxis { get; set; }

        /// <summary>
        /// Gets or sets the suggested type of the secondary axis for rendering.
        /// </summary>
        /// <value>
        /// The suggested type of the secondary axis.
        /// </value>
        public DataSeriesAxisType SuggestedSecondaryAxis { get; set; }

        /// <summary>
        /// Gets or sets the suggested type of the series.
        /// </summary>
        /// <value>
        /// The suggested type of the series.
        /// </value>
        /// <seealso cref="Framework.ProposedSeriesType"/>
        public DataSeriesType SuggestedSeries { get; set; }

        /// <summary>
        /// Gets the data path.
        /// </summary>
        /// <value>
        /// The data path.
        /// </value>
        public string DataPath { get; internal set; }

        /// <summary>
        /// Gets or sets the suggested marker.
        /// </summary>
        public DataSeriesMarker SuggestedMarker { get; set; }

        /// <summary>
        /// Adds a new member path hint for describing the data.
        /// </summary>
        /// <param name="hint">The path to the member within the <see cref="Data"/>.</param>
        public void AddMemberPathHint(DataSeriesMemberPathHint hint)
        {
            this._memberPathHints.Add(hint);
        }

        /// <summary>
        /// Adds a copy that carries the new intent, so the caller's hint keeps its own intent.
        /// </summary>
        public void AddMemberPathHint(DataSeriesMemberPathHint hint, DataSeriesIntent intent)
        {
            DataSeriesMemberPathHint newHint = hint.Clone();
            newHint.Intent = intent;
            this._memberPathHints.Add(newHint);
        }

        public void AddMemberPathHint(string path, DataSeriesIntent intent)
        {
            DataSeriesMemberPathHint hint = new DataSeriesMemberPathHint();
            hint.Intent = intent;
            hint.Path = path;
            this._memberPathHints.Add(hint);
        }

        /// <summary>
        /// Removes a previously added member path hint.
        /// </summary>
        /// <param name="hint">The hint to remove.</param>
        /// <remarks>The system does a reference comparison on the hints passed in so the same instance as was passed in must be passed in again</remarks>
        public void RemoveMemberPathHint(DataSeriesMemberPathHint hint)
        {
            this._memberPathHints.Remove(hint);
        }

        /// <summary>
        /// Clears all of the member path hints.
        /// </summary>
        public void ClearMemberPathHints()
        {
            _memberPathHints.Clear();
        }

        /// <summary>
        /// Gets the number of member path hints.
        /// </summary>
        /// <returns>Returns how many member path hints exist in this instance.</returns>
        public int GetMemberPathHintCount()
        {
            return _memberPathHints.Count;
        }

        /// <summary>
        /// Gets a specific member path hint.
        /// </summary>
        /// <param name="index">The index of the hint to retrieve.</param>
        /// <returns>The member path hint at the specified index.</returns>
        public DataSeriesMemberPathHint GetMemberPathHintAt(int index)
        {
            return _memberPathHints[index];
        }

        /// <summary>
        /// Finds the matching hint if there is one.
        /// </summary>
        /// <param name="intent">The intent for which to target hints.</param>
        /// <returns></returns>
        public DataSeriesMemberPathHint FindMatchingHint(DataSeriesIntent intent)
        {
            // See if we have a hint with the given intent
            for (int i = 0; i < _memberPathHints.Count; i++)
            {
                // The first hint with the intent wins, so later hints with the same intent are not
                // reached through this lookup.
                if (_memberPathHints[i].Intent == intent)
                {
                    return _memberPathHints[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the member path for a specific intent.
        /// </summary>
        /// <param name="intent">The intent.</param>
        /// <returns></returns>
        public string GetMemberPathFor(DataSeriesIntent intent)
        {
            // Returns an empty string, not null, when no hint exists. A hint with a null Path
            // still returns null.
            DataSeriesMemberPathHint hint = FindMatchingHint(intent);
            if (hint == null)
            {
                return "";
            }
            else
            {
                return hint.Path;
            }
        }

        /// <summary>
        /// Finds out if the series has the matching intent.
        /// </summary>
        /// <param name="intent">The intent.</param>
        /// <returns></returns>
        public bool HasMatchingHint(DataSeriesIntent intent)
        {
            DataSeriesMemberPathHint mph = FindMatchingHint(intent);
            if (mph == null)
            {
                return false;
            }
            // Only the first matching hint is checked. An empty path there means false, even if a
            // later hint with the same intent has a path.
            if (string.IsNullOrEmpty(mph.Path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it alter this series.
        /// </summary>
        internal IList<DataSeriesMemberPathHint> GetAllPathHints()
        {
            return this._memberPathHints;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            DataSeries other = obj as DataSeries;
            if (other == null)
            {
                return false;
            }
            if (!string.Equals(this.Name, other.Name))
            {
                return false;
            }
            if (!string.Equals(this.Title, other.Title))
            {
                return false;
            }
            // Data is compared by reference, not by content.
            if (this.Data != other.Data)
            {
                return false;
            }
            if (this.Priority != other.Priority)
            {
                return false;
            }
            if (this.SuggestedPrimaryAxis != other.SuggestedPrimaryAxis)
            {
                return false;
            }
            if (this.SuggestedSecondaryAxis != other.SuggestedSecondaryAxis)
            {
                return false;
            }
            if (this.SuggestedSeries != other.SuggestedSeries)
            {
                return false;
            }
            if (this.SuggestedMarker != other.SuggestedMarker)
            {
                return false;
            }
            if (!string.Equals(this.DataPath, other.DataPath))
            {
                return false;
            }
            // Hints must be equal in the same order; the same hints in a different order are
            // unequal.
            var this1 = this.GetAllPathHints();
            var that1 = other.GetAllPathHints();
            if (this1.Count != that1.Count)
            {
                return false;
            }
            for (int i = 0; i < this1.Count; i++)
            {
                if (!this1[i].Equals(that1[i]))
                {
                    return false;
                }
            }

            // Certain properties are excluded for equality by convention.
            // - Index
            return true;
        }

        #region STANDARDIZED METHODS

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="T:System.String" /> that represents this instance.</returns>
        public string ToString()
        {
            // Lists every hint, each wrapped in braces and followed by ", ", including after the
            // last one.
            string result = this.SuggestedSeries + " hints: ";
            foreach (DataSeriesMemberPathHint mph in this._memberPathHints)
            {
                result += " {" + mph.ToString() + "}, ";
            }
            return result;
        }
        #endregion

    }
}
