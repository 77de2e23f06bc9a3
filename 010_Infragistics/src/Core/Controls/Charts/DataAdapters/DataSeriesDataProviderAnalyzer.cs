using System;
using System.Collections.Generic;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.Charts.DataAdapters
{

    /// <summary>
    /// Analyzes common patterns in collections of data provided via different source types enabling code to derive meaning from a collection of similarly patterned
    /// </summary>
    [DontHide][DontObfuscate]
    public class DataSeriesDataProviderAnalyzer
    {
        /// <summary>
        /// Raw filter arrays as assigned; the setters below split each entry into either an exact
        /// name or a compiled pattern.
        /// </summary>
        string[] _includedProperties;
        string[] _excludedProperties;

        /// <summary>
        /// True once a non-null array is assigned. An empty array still counts, and then no
        /// property passes the inclusion test.
        /// </summary>
        bool _hasInclusions = false;
        bool _hasExclusions = false;

        /// <summary>
        /// Exact names are tested by set lookup; entries that Matcher.IsPattern recognises go to
        /// the matcher lists instead.
        /// </summary>
        HashSet<string> _includedPropertiesSet = new HashSet<string>();
        List<Matcher> _includedPropertiesMatchers = new List<Matcher>();

        HashSet<string> _excludedPropertiesSet = new HashSet<string>();
        List<Matcher> _excludedPropertiesMatchers = new List<Matcher>();

        /// <summary>
        /// The owner supplies the current data source, path and parent title; every query below
        /// reads through it.
        /// </summary>
        internal DataSeriesDataProviderAnalyzer(DataSeriesAdapterRunContext owner)
        {
            this.Owner = owner;
        }

        

        internal DataSeriesAdapterRunContext Owner { get; set;
        }

        /// <summary>
        /// Gets or sets the included properties used to filter the available properties when selecting the first x, (x, y), etc property group
        /// </summary>
        /// <value>
        /// The included properties.
        /// </value>
        public string[] IncludedProperties
        {
            get { return _includedProperties; }
            internal set
            {
                _includedProperties = value;

                _includedPropertiesSet.Clear();
                _includedPropertiesMatchers.Clear();

                // A null array turns inclusion filtering off, so every property passes the
                // inclusion test.
                if (_includedProperties == null)
                {
                    _hasInclusions = false;
                    return;
                }
                
                _hasInclusions = true;
                // figure out if we have the set or a regex pattern
                foreach (string s in _includedProperties)
                {
                    // Entries such as "/re/", "Regex(re)", "RegExp(re)" or anything holding *, #
                    // or ? become matchers. All other entries are compared by exact,
                    // case-sensitive name.
                    if (Matcher.IsPattern(s))
                    {
                        _includedPropertiesMatchers.Add(new Matcher(s));
                    }
                    else
                    {
                        _includedPropertiesSet.Add(s);
                    }
                }

            }
        }

        /// <summary>
        /// Gets or sets the excluded properties used to filter the available properties when selecting the first x, (x, y), etc property group
        /// </summary>
        /// <value>
        /// The excluded properties.
        /// </value>
        public string[] ExcludedProperties
        {
            get { return _excludedProperties; }
            internal set { 
                _excludedProperties = value;

                _excludedPropertiesSet.Clear();
                _excludedPropertiesMatchers.Clear();

                // A null array turns exclusion filtering off.
                if (_excludedProperties == null)
                {
                    _hasExclusions = false;
                    return;
                }

                _hasExclusions = true;

                foreach (string s in _excludedProperties)
                {
                    if (Matcher.IsPattern(s))
                    {
                        _excludedPropertiesMatchers.Add(new Matcher(s));
                    }
                    else
                    {
                        _excludedPropertiesSet.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the title of the collection of properties owning this analyzer, if any, to be used for series naming purposes typically
        /// </summary>
        /// <returns></returns>
        public string GetParentTitle()
        {
            return Owner.GetParentTitle();
        }

        /// <summary>
        /// Checks if the property should be included in results such as the first string property, the first two numeric properties, 
        /// or the first measure/categoryX intent, etc.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="path">The path to the property.</param>
        /// <returns></returns>
        public bool ShouldIncludeProperty(string property, string path)
        {
            // Filters are matched against the full dotted path. For example, path "Orders" and
            // property "Amount" are tested as "Orders.Amount".
            if (!string.IsNullOrEmpty(path))
            {
                property = path + "." + property;
            }

            // The inclusion test runs first. A property must hit the include set or an include
            // pattern, whichever applies.
            if (_hasInclusions)
            {
                if (!_includedPropertiesSet.Contains(property) && !InclusionMatches(property))
                {
                    return false;
                }
            }
            // Exclusion beats inclusion: a property listed in both is rejected.
            if (_hasExclusions) {
                if (_excludedPropertiesSet.Contains(property) || ExclusionMatches(property))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true on the first exclusion pattern that matches. With no exclusion patterns it
        /// returns false.
        /// </summary>
        private bool ExclusionMatches(string property)
        {
            for (int i = 0; i < _excludedPropertiesMatchers.Count; i++)
            {
                if (_excludedPropertiesMatchers[i].Match(property))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true on the first inclusion pattern that matches. With no inclusion patterns it
        /// returns false.
        /// </summary>
        private bool InclusionMatches(string property)
        {
            for (int i = 0; i < _includedPropertiesMatchers.Count; i++)
            {
                if (_includedPropertiesMatchers[i].Match(property))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Expands the camel cased.
        /// </summary>
        /// <param name="value">Expands the camel-cased words.</param>
        /// <returns>returns a </returns>
        public string ExpandCamelCasedWords(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Square brackets are removed before splitting, so "[totalSales]" gives "Total Sales".
            value = value.Replace("[", "").Replace("]", "");
            List<char> list = new List<char>();
            int num = 0;
            for (int i = 0; i < value.Length; i++)
            {
                char character = value[i];
                char upper = char.ToUpper(character);
                char lower = char.ToLower(character);
                // The first character is always upper-cased. This makes a leading lowercase word
                // start with a capital.
                if (i == 0)
                {
                    character = upper;
                }
                // A space goes before an uppercase character that follows a lowercase run. An
                // acronym run of two or more capitals gets its space moved before its last capital
                // when lowercase resumes. Example: "totalSalesUSDAmount" gives "Total Sales USD
                // Amount".
                bool flag = (num == 0) && (list.Count > 0);
                bool flag2 = num > 1;
                // Digits and symbols are unchanged by ToUpper, so they take this branch and count
                // toward the capital run.
                if (upper == character)
                {
                    if (flag)
                    {
                        list.Add(' ');
                    }
                    num++;
                }
                else if (lower == character)
                {
                    if (flag2)
                    {
                        list.Insert(list.Count - 1, ' ');
                    }
                    num = 0;
                }
                else
                {
                    num = 0;
                }
                list.Add(character);
            }
            string str = string.Empty;
            for (int j = 0; j < list.Count; j++)
            {
                str = str + list[j].ToString();
            }
            return str;
        }


        /// <summary>
        /// Determines whether there [is any string property]a  string property of any intent.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [has any string properties]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasStringProperties()
        {
            return this.GetAllStringProperties().Length != 0;
        }

        /// <summary>
        /// Gets all string properties of any intent.
        /// </summary>
        /// <returns></returns>
        public string[] GetAllStringProperties()
        {
            return GetMatchingProperties(delegate(DataSourceSchemaPropertyType p) {
            return p == DataSourceSchemaPropertyType.StringValue;
        }, null);
        }


    /// <summary>
    /// Determines whether the specified item is a collection.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns>
    ///   <c>true</c> if the specified item is collection; otherwise, <c>false</c>.
    /// </returns>
    public bool IsCollection(object item)
        {
            // A string is IEnumerable, so string items also count as collections here.
            if (item is System.Collections.IEnumerable || item is Array)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets all properties with name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public string[] GetAllPropertiesWithName(string name)
        {
            // The name comparison is exact and case-sensitive, and the inclusion and exclusion
            // filters still apply.
            return GetMatchingProperties(null, delegate(string n) {
            return n == name;
        });
        }

        /// <summary>
        /// Gets all numeric properties of any intent.
        /// </summary>
        /// <returns></returns>
        public string[] GetAllNumericProperties()
        {
            return GetMatchingProperties(IsNumericType, null);
        }

        /// <summary>
        /// Gets all object properties.
        /// </summary>
        /// <returns></returns>
        public string[] GetAllObjectProperties() {
            return GetMatchingProperties(IsObjectType, null);
        }

        /// <summary>
        /// Gets all collection properties.
        /// </summary>
        /// <returns></returns>
        public string[] GetAllCollectionProperties()
        {
            // get all object properties
            string[] objectProps = GetAllObjectProperties();

            if (objectProps.Length == 0)
            {
                return new string[0];
            }
            // see which of them ar actual collections
            List<string> result = new List<string>();
            for(int i = 0; i < objectProps.Length; i++)
            {
                var item = GetNonNullPropertyValue(objectProps[i]);
                if (IsCollection(item))
                {
                    result.Add(objectProps[i]);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Gets the first numeric property.
        /// </summary>
        /// <returns></returns>
        public string GetFirstNumericProperty()
        {
            string[] numericProperties = GetAllNumericProperties();
            if (numericProperties.Length == 0)
            {
                return null;
            }

            return numericProperties[0];
        }

        /// <summary>
        /// Determines whether there are any numeric properties of any intent.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if there are numeric properties in the owner data source with an any intent; otherwise, <c>false</c>.
        /// </returns>
        public bool HasNumericProperties()
        {
            return this.GetAllNumericProperties().Length != 0;
        }

        private bool IsDateTimeType(DataSourceSchemaPropertyType type)
        {

            if (type == DataSourceSchemaPropertyType.DateTimeValue
                || type == DataSourceSchemaPropertyType.DateTimeOffsetValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// If there is no provider, no schema or no column with this name, ObjectValue is returned
        /// as a neutral default.
        /// </summary>
        private DataSourceSchemaPropertyType GetPropertyType(string name)
        {
            IDataSourceLocalDataProvider provider = this.Owner.GetCurrentDataSource();
            if (provider == null)
            {
                return DataSourceSchemaPropertyType.ObjectValue;
            }
            IDataSourceSchema schema = provider.ActualSchema;
            if (schema == null)
            {
                return DataSourceSchemaPropertyType.ObjectValue;
            }
            int num = -1;
            for (int j = 0; j < schema.PropertyNames.Length; j++)
            {
                if (schema.PropertyNames[j].Equals(name))
                {
                    num = j;
                    break;
                }
            }
            if (num == -1)
            {
                return DataSourceSchemaPropertyType.ObjectValue;
            }
            return schema.PropertyTypes[num];
        }


        /// <summary>
        /// Gets the matching properties.
        /// </summary>
        /// <param name="match">The match.</param>
        /// <returns></returns>
        private string[] GetMatchingProperties(Func<DataSourceSchemaPropertyType, bool> match, Func<string, bool> nameMatch)
        {


            IDataSourceSchema schema = Owner.GetCurrentDataSource().ActualSchema;
            if (schema == null)
            {
                return new string[] { };
            }

            string path = Owner.GetCurrentPath();

            // count
            int count = 0;
            // The first pass only counts, so the result array can be sized exactly. The second
            // pass must use the same conditions, or it will overrun the array or leave null slots.
            for (int i = 0; i < schema.PropertyTypes.Length; i++)
            {
                
                    if (match == null || match(schema.PropertyTypes[i]))
                    {
                        if (nameMatch == null || nameMatch(schema.PropertyNames[i]))
                        {
                            if (ShouldPlot(schema.PropertyDataIntents, i) && ShouldIncludeProperty(schema.PropertyNames[i], path))
                            {
                                count++;
                            }
                        }
                    }
                
            }
            string[] numericProperties = new string[count];
            // build
            count = 0;
            for (int j = 0; j < schema.PropertyTypes.Length; j++)
            {
                

                if (match == null || match(schema.PropertyTypes[j]))
                {
                    if (nameMatch == null || nameMatch(schema.PropertyNames[j]))
                    {
                        if (ShouldPlot(schema.PropertyDataIntents, j) && ShouldIncludeProperty(schema.PropertyNames[j], path))
                        {
                            numericProperties[count] = schema.PropertyNames[j];
                            count++;
                        }
                    }
                }
            }
            return numericProperties;
        }

        /// <summary>
        /// With no intent data, every column is plottable. Otherwise any "DontPlot" intent, in any
        /// letter case, removes the column.
        /// </summary>
        private bool ShouldPlot(string[][] propertyDataIntents, int index)
        {
            if (propertyDataIntents == null)
            {
                return true;
            }
            bool hasDontPlot = ContainsIntent(propertyDataIntents, index, "DontPlot");
            return !hasDontPlot;
        }

        private bool ContainsIntent(string[][] propertyDataIntents, int index, string intentName)
        {
            if (propertyDataIntents == null)
            {
                return false;
            }
            for (int z = 0; z < propertyDataIntents[index].Length; z++)
            {
                // Intent names are compared case-insensitively, so "dontplot" also matches.
                if (string.Equals(propertyDataIntents[index][z].ToLower(), intentName.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets all properties which have the given intent label without the / and any custom values.
        /// </summary>
        /// <param name="intent">The intent to return properties for.</param>
        /// <returns>Either valueless or valued properties.</returns>
        public string[] GetAllPropertiesWithIntent(string intent)
        {
            return GetAllPropertiesWithIntentHelper(intent, false, false);
        }

        /// <summary>
        /// Gets all properties which have the given intent label with the / and any empty valued intents.
        /// </summary>
        /// <param name="intent">The intent to return properties for.</param>
        /// <returns></returns>
        public string[] GetAllPropertiesWithValuelessIntent(string intent)
        {
            return GetAllPropertiesWithIntentHelper(intent, true, false);
        }

        /// <summary>
        /// Gets the value given after the / for the given intent on the given property.
        /// </summary>
        /// <param name="intent">The intent label to look for.</param>
        /// <param name="property">The property whose intents are searched.</param>
        /// <returns>The intent value, or null if the property has no such valued intent.</returns>
        public string GetPropertyIntentValue(string intent, string property)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            if (provider == null)
            {
                return null;
            }
            IDataSourceSchema schema = provider.ActualSchema;
            if (schema == null)
            {
                return null;
            }
            string[][] intents = schema.PropertyDataIntents;
            if (intents == null || schema.PropertyNames == null)
            {
                return null;
            }
            for (int i = 0; i < schema.PropertyNames.Length; i++)
            {
                if (schema.PropertyNames[i] != null && schema.PropertyNames[i].Equals(property))
                {
                    for (int j = 0; j < intents[i].Length; j++)
                    {
                        // Only intents of the form "label/value" with exactly one slash count.
                        // "SeriesTitle/Revenue" yields "Revenue", while "a/b/c" is skipped. The
                        // label comparison here is case-sensitive.
                        var tokens = intents[i][j].Split('/');
                        if (tokens.Length == 2 && tokens[0] != null && tokens[0].Equals(intent))
                        {
                            return tokens[1];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the all properties which have the given intent label with the / and the non-empty valued intents.
        /// </summary>
        /// <param name="intent">The intent to return properties for.</param>
        /// <returns>valued properties</returns>
        public string[] GetAllPropertiesWithValuedIntent(string intent)
        {
            return GetAllPropertiesWithIntentHelper(intent, false, true);
        }

        /// <summary>
        /// The flags select the form: excludeValued keeps only "Label" entries, excludeValueless
        /// keeps only "Label/value" entries, and neither flag keeps both. The label match ignores
        /// case.
        /// </summary>
        private string[] GetAllPropertiesWithIntentHelper(string intent, bool excludeValued, bool excludeValueless)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            if (provider == null)
            {
                return new string[] { };
            }
            IDataSourceSchema schema = provider.ActualSchema;
            if (schema == null)
            {
                return new string[] { };
            }
            string[][] intents = schema.PropertyDataIntents;
            if (intents == null || schema.PropertyNames == null)
            {
                return new string[] { };
            }
            int count = 0;
            for (int i = 0; i < schema.PropertyNames.Length; i++)
            {
                // A property is added once for each matching intent it carries, so one name can
                // appear more than once in the result.
                for (int j = 0; j < intents[i].Length; j++)
                {
                    var tokens = intents[i][j].Split('/');
                    if (excludeValued && tokens.Length > 1)
                    {
                        continue;
                    }
                    if (excludeValueless && tokens.Length < 2)
                    {
                        continue;
                    }
                    if (string.Equals(intent.ToLower(), tokens[0].ToLower()))
                    {
                        count++;
                    }
                }
            }
            // The second pass repeats the counting conditions exactly and fills the array that was
            // sized from that count.
            string[] numericProperties = new string[count];
            count = 0;
            for (int k = 0; k < schema.PropertyNames.Length; k++)
            {
                for (int l = 0; l < intents[k].Length; l++)
                {
                    var lowerIntent = intents[k][l];
                    var tokens = lowerIntent.Split('/');
                    if (excludeValued && tokens.Length > 1)
                    {
                        continue;
                    }
                    if (excludeValueless && tokens.Length < 2)
                    {
                        continue;
                    }
                    if (string.Equals(intent.ToLower(), tokens[0].ToLower()))
                    {
                        numericProperties[count] = schema.PropertyNames[k];
                        count++;
                    }
                }
            }
            return numericProperties;
        }


        /// <summary>
        /// Gets all date time properties.
        /// </summary>
        /// <returns></returns>
        public string[] GetAllDateTimeProperties()
        {

            return GetMatchingProperties(IsDateTimeType, null);
        }

        /// <summary>
        /// Gets the indexed property of the date time property in the source data that may correspond to an X axis property for use with charts.
        /// </summary>
        /// <returns></returns>
        public string GetFirstDateTimeProperty()
        {
            string[] dateProps = GetAllDateTimeProperties();
            if (dateProps.Length == 0)
            {
                return null;
            }
            return dateProps[0];
        }

        /// <summary>
        /// Gets the first title string property.
        /// </summary>
        /// <returns></returns>
        public string GetFirstStringProperty()
        {
            string[] stringProps = this.GetAllStringProperties();
            if (stringProps.Length == 0)
            {
                return null;
            }
            return stringProps[0];
        }

        /// <summary>
        /// Determines whether there are any date time properties of any intent.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [has any date time properties]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDateTimeProperties()
        {
            return GetAllDateTimeProperties().Length != 0;
        }

        private bool IsNumericType(DataSourceSchemaPropertyType type)
        {
            // Byte is numeric here, alongside Short, Int, Long, Single, Double and Decimal.
            if(type != DataSourceSchemaPropertyType.IntValue && type != DataSourceSchemaPropertyType.LongValue && type != DataSourceSchemaPropertyType.ShortValue && type != DataSourceSchemaPropertyType.SingleValue && type != DataSourceSchemaPropertyType.DoubleValue && type != DataSourceSchemaPropertyType.DecimalValue)
            {
                return type == DataSourceSchemaPropertyType.ByteValue;
            }
            return true;
        }

        private bool IsObjectType(DataSourceSchemaPropertyType type)
        {
            return type == DataSourceSchemaPropertyType.ObjectValue;
        }

        /// <summary>
        /// Checks if the given monotonicCheckAmount number of rows represents a monotonic series of numbers
        /// </summary>
        /// <param name="provider">The provider which when paired with the property defines the series of numbers to check for monotonicity.</param>
        /// <param name="property">The property that the data series represents.</param>
        /// <param name="monotonicCheckAmount">The monotonic check amount.</param>
        /// <returns></returns>
        public bool IsMonotonic(IDataSourceLocalDataProvider provider, string property, int monotonicCheckAmount)
        {
            if (provider == null)
            {
                return false;
            }
            // Flat steps (equal neighbours) are ignored. The first change in value fixes the
            // direction, and any later change in the other direction fails the check. For example,
            // 1,1,2,2,5 passes and 3,2,4 fails.
            bool wasIncreasing = false;
            bool startedCounting = false;
            int count = provider.ActualCount;
            // Only the first monotonicCheckAmount rows are examined. With fewer than two rows the
            // result is true.
            for (int i = 0; i < System.Math.Min(count, monotonicCheckAmount); i++)
            {
                if (i != 0)
                {
                    double lastN = CoerceToDouble(provider.GetItemValue(provider.GetItemAtIndex(i - 1), property));
                    double currentN = CoerceToDouble(provider.GetItemValue(provider.GetItemAtIndex(i), property));
                    if (!startedCounting && lastN != currentN)
                    {
                        wasIncreasing = currentN > lastN;
                        startedCounting = true;
                    }
                    if (lastN != currentN)
                    {
                        if (startedCounting && ((currentN > lastN) != wasIncreasing))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private string GetFirstMatchingDistinctProperty(int distinctCheckThreshold, Func<DataSourceSchemaPropertyType, bool> match, Func<string, DataSourceSchemaPropertyType, bool> checkDistinct)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            if (provider.ActualSchema == null)
            {
                return null;
            }
            string[] candidates = GetMatchingProperties(match, null);
            if (candidates.Length == 0)
            {
                return null;
            }
            // Above the threshold the whole lookup gives up and returns null; it does not fall
            // back to an unchecked candidate.
            if (provider.ActualCount > distinctCheckThreshold)
            {
                return null;
            }
            for (int i = 0; i < candidates.Length; i++)
            {
                // Candidates are tried in schema order, and the first one whose values pass
                // checkDistinct wins.
                if (checkDistinct(candidates[i], GetPropertyType(candidates[i])))
                {
                    return candidates[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the first string property in the owner data source with an any intent.
        /// and whose collection of values is distinct.
        /// </summary>
        /// <param name="distinctCheckThreshold">A distinct check threshold governs the number of items in the data
        /// which will be looked at when determining if a given string property is distinct.  If the number of rows in
        /// the data source exceeds this threshold, the check doesn't happen.</param>
        /// <returns>Name of the first string property or null if no such property exists.</returns>
        public string GetFirstDistinctStringProperty(int distinctCheckThreshold)
        {
            return GetFirstMatchingDistinctProperty(distinctCheckThreshold, (DataSourceSchemaPropertyType p) => { return p == DataSourceSchemaPropertyType.StringValue; }, IsStringPropertyDistinct);
        }

        /// <summary>
        /// Gets the first numeric property in the owner data source with an any intent and whose collection of values is distinct.
        /// </summary>
        /// <param name="distinctCheckThreshold">A distinct check threshold governs the number of items in the data
        /// which will be looked at when determining if a given string property is distinct.  If the number of rows in
        /// the data source exceeds this threshold, the check doesn't happen.</param>
        /// <returns>Name of the first numeric property or null if no such property exits.</returns>
        public string GetFirstDistinctNumericProperty(int distinctCheckThreshold)
        {
            return GetFirstMatchingDistinctProperty(distinctCheckThreshold, IsNumericType, IsNumericPropertyDistinct);
        }

        /// <summary>
        /// Gets the first numeric property in the owner data source with an any intent and whose collection of values is distinct and monotonic.
        /// </summary>
        /// <param name="distinctCheckThreshold">A distinct check threshold governs the number of items in the data
        /// which will be looked at when determining if a given string property is distinct.  If the number of rows in
        /// the data source exceeds this threshold, the check doesn't happen.</param>
        /// <returns>Name of the first numeric property or null if no such property exits.</returns>
        public string GetFirstDistinctMonotonicNumericProperty(int distinctCheckThreshold)
        {
            IDataSourceLocalDataProvider ds = Owner.GetCurrentDataSource();
            // The same threshold also caps how many rows the monotonic check reads.
            return GetFirstMatchingDistinctProperty(distinctCheckThreshold, IsNumericType, (p, t) => {
                return IsNumericPropertyDistinct(p, t) && IsMonotonic(ds, p, distinctCheckThreshold);
            });
        }

        /// <summary>
        /// Gets the first DateTime property in the owner data source with an any intent and whose collection of values is distinct.
        /// </summary>
        /// <param name="distinctCheckThreshold">A distinct check threshold governs the number of items in the data
        /// which will be looked at when determining if a given string property is distinct.  If the number of rows in
        /// the data source exceeds this threshold, the check doesn't happen.</param>
        /// <returns>Name of the first DateTime property or null if no such property exits.</returns>
        public string GetFirstDistinctDateTimeProperty(int distinctCheckThreshold)
        {
            return GetFirstMatchingDistinctProperty(distinctCheckThreshold, IsDateTimeType, IsDateTimePropertyDistinct);
        }

        /// <summary>
        /// Gets the first string property in the owner data source with an any intent preferably one which is distinct.
        /// </summary>
        /// <param name="distinctCheckThreshold">A distinct check threshold governs the number of items in the data
        /// which will be looked at when determining if a given string property is distinct.  If the number of rows in
        /// the data source exceeds this threshold, the check doesn't happen.</param>
        /// <returns>Name of the first string property or null if no such property exists.</returns>
        public string GetFirstStringPropertyPreferringDistinct(int distinctCheckThreshold)
        {
            // Prefers a distinct string column, then falls back to the first string column. The
            // fallback also covers the case where the row count exceeds the threshold.
            string firstDistinct = GetFirstDistinctStringProperty(distinctCheckThreshold);
            if (firstDistinct != null)
            {
                return firstDistinct;
            }
            string[] stringProps = GetAllStringProperties();
            if (stringProps.Length == 0)
            {
                return null;
            }
            return stringProps[0];
        }

        /// <summary>
        /// Gets the series title string from the series intents and the first string property.
        /// </summary>
        /// <param name="specificItem">A specific item in the source data.  If this is provided, we will look for a property on specificItem called "label"
        /// and use that as the series title.</param>
        /// <returns></returns>
        public string GetTitleString(object specificItem, string[] specificProperties)
        {
            // Title sources are tried in order: SeriesTitle intent values on the given properties,
            // then the value of a column with a valueless SeriesTitle intent, then the parent
            // title, then a "label" or "title" column on the item.
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            string titleString = null;
            if (titleString == null && specificProperties != null)
            {
                string lastTitleString = null;
                for (int i = 0; i < specificProperties.Length; i++)
                {
                    string s = GetPropertyIntentValue(DataSeriesIntent.SeriesTitle.ToString(), specificProperties[i]);
                    // The first value is taken even when it is null, so the join only starts at
                    // the first non-null value. Later values are appended with " - ", skipping
                    // blanks and immediate repeats. For example, "East", "East", "Q1" gives "East
                    // - Q1".
                    if (titleString == null)
                    {
                        titleString = s;
                        lastTitleString = s;
                    }
                    else
                    {
                        if (s != null)
                        {
                            if (s.Trim().Length > 0)
                            {
                                if (s != lastTitleString)
                                {
                                    titleString += " - " + s;
                                }
                            }
                            lastTitleString = s;
                        }
                    }
                }
            }
            if (titleString == null)
            {
                // Here the property name found is only a column name; ExtractTitle swaps it for
                // that column's value.
                string[] seriesTitleProps = GetAllPropertiesWithValuelessIntent(DataSeriesIntent.SeriesTitle.ToString());
                if (seriesTitleProps != null && seriesTitleProps.Length > 0)
                {
                    titleString = seriesTitleProps[0];
                    titleString = ExtractTitle(specificItem, provider, titleString); // Special case where title property name is implicitly "Title" or what is in the valueless series title intent
                }
            }
            if (titleString == null && GetParentTitle() != null)
            {
                titleString = GetParentTitle();
            }
            if (titleString == null && specificItem != null)
            {
                // Case-insensitive match. If both "label" and "title" exist, the one later in
                // schema order wins.
                foreach (string s in GetAllStringProperties())
                {
                    if (s != null)
                    {
                        if (s.ToLower().Equals("label") || s.ToLower().Equals("title"))
                        {
                            titleString = s;
                        }
                    }
                }
                if (titleString != null)
                {
                    titleString = ExtractTitle(specificItem, provider, titleString);
                }
            }
            return titleString;
        }

        private string ExtractTitle(object specificItem, IDataSourceLocalDataProvider provider, string titleString)
        {
            // With an item, the title is read from that row. Without an item, the first non-null
            // value in any row is used. Either way the column name is kept when no value is found.
            if (specificItem != null)
            {
                object object1 = provider.GetItemValue(specificItem, titleString);
                if (object1 != null)
                {
                    titleString = object1.ToString();
                }
            }
            else
            {
                titleString = (GetNonNullPropertyValue(titleString) ?? titleString).ToString();
            }
            return titleString;
        }

        /// <summary>
        /// Gets the any non-null property value from the  owner data source for a given property.
        /// </summary>
        /// <param name="propertyName">The name of the property to fetch a value for from a sample row in the data.</param>
        /// <returns>The first non-null value of the property, or null if every row holds null.</returns>
        public object GetNonNullPropertyValue(string propertyName)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            // Scans rows in order and stops at the first non-null value. Every row is read when
            // all values are null.
            for (int i = 0; i < provider.ActualCount; i++)
            {
                object value = provider.GetItemValue(provider.GetItemAtIndex(i), propertyName);
                if (value != null)
                {
                    return value;
                }
            }
            return null;
        }

        private bool IsStringPropertyDistinct(string propertyName, DataSourceSchemaPropertyType type)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            // Any repeated value, including a second null, makes the column non-distinct.
            HashSet<string> foundSoFar = new HashSet<string>();
            for (int i = 0; i < provider.ActualCount; i++)
            {
                string value = (string)provider.GetItemValue(provider.GetItemAtIndex(i), propertyName);
                if (foundSoFar.Contains(value))
                {
                    return false;

                }
                foundSoFar.Add(value);
            }
            return true;
        }

        private bool IsDateTimePropertyDistinct(string propertyName, DataSourceSchemaPropertyType type)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            HashSet<DateTime> foundSoFar = new HashSet<DateTime>();
            for (int i = 0; i < provider.ActualCount; i++)
            {
                object value_ = provider.GetItemValue(provider.GetItemAtIndex(i), propertyName);
                DateTime value;
                if (value_ == null)
                {
                    // A null row is stored as DateTime.MinValue, so a null and a real MinValue
                    // count as duplicates.
                    value = DateTime.MinValue;
                }
                else
                {
                    value = value_ is DateTimeOffset ? ((DateTimeOffset)value_).UtcDateTime : Convert.ToDateTime(value_);
                }
                if (foundSoFar.Contains(value))
                {
                    return false;
                }
                foundSoFar.Add(value);
            }
            return true;
        }

        private double CoerceToDouble(object value_)
        {
            return System.Convert.ToDouble(value_);
        }

        private bool IsNumericPropertyDistinct(string propertyName, DataSourceSchemaPropertyType propertyType)
        {
            IDataSourceLocalDataProvider provider = Owner.GetCurrentDataSource();
            // Short, Int and Long compare as long. Single and Double compare as double. Decimal
            // compares as decimal. Byte matches none of these branches and is never reported
            // distinct.
            if (propertyType == DataSourceSchemaPropertyType.ShortValue || propertyType == DataSourceSchemaPropertyType.IntValue || propertyType == DataSourceSchemaPropertyType.LongValue)
            {
                HashSet<long> foundSoFar = new HashSet<long>();
                for (int i = 0; i < provider.ActualCount; i++)
                {
                    object value_ = provider.GetItemValue(provider.GetItemAtIndex(i), propertyName);
                    long value;
                    if (value_ == null)
                    {
                        // A null row is stored as Int64.MinValue, which collides with a real
                        // MinValue value.
                        value = System.Int64.MinValue;
                    }
                    else
                    {
                        value = System.Convert.ToInt64(value_);
                    }
                    if (foundSoFar.Contains(value))
                    {
                        return false;
                    }
                    foundSoFar.Add(value);
                }
                return true;
            }
            else if (propertyType == DataSourceSchemaPropertyType.SingleValue || propertyType == DataSourceSchemaPropertyType.DoubleValue)
            {
                HashSet<double> foundSoFar = new HashSet<double>();
                for (int i = 0; i < provider.ActualCount; i++)
                {
                    object value_ = provider.GetItemValue(provider.GetItemAtIndex(i), propertyName);
                    double value;
                    if (value_ == null)
                    {
                        // A null row is stored as NaN. Since double.Equals treats NaN as equal to
                        // NaN, two null rows count as duplicates.
                        value = Double.NaN;
                    }
                    else
                    {
                        value = CoerceToDouble(value_);
                    }
                    if (foundSoFar.Contains(value))
                    {
                        return false;
                    }
                    foundSoFar.Add(value);
                }
                return true;
            }
            else if (propertyType == DataSourceSchemaPropertyType.DecimalValue)
            {
                HashSet<decimal> foundSoFar = new HashSet<decimal>();
                for (int i = 0; i < provider.ActualCount; i++)
                {
                    object value_ = provider.GetItemValue(provider.GetItemAtIndex(i), propertyName);
                    decimal value;
                    if (value_ == null)
                    {
                        // A null row is stored as Decimal.MinValue.
                        value = Decimal.MinValue;
                    }
                    else
                    {
                        value = Convert.ToDecimal(value_);
                    }
                    if (foundSoFar.Contains(value))
                    {
                        return false;
                    }
                    foundSoFar.Add(value);
                }
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Wraps one include or exclude pattern. The constructor expects a string that IsPattern
    /// accepts, because Regex rejects the null that ResolvePattern returns for plain names.
    /// </summary>
    class Matcher
    {
        protected System.Text.RegularExpressions.Regex _exp;
        public Matcher(string pattern)
        {
            string resolvedPattern = ResolvePattern(pattern);
            _exp = new System.Text.RegularExpressions.Regex(resolvedPattern);
        }

        public bool Match(string target)
        {
            // IsMatch is unanchored for the slash and Regex(...) forms, so "/Sales/" also matches
            // "TotalSales". Wildcard forms are anchored.
            return _exp.IsMatch(target);
        }

        /// <summary>
        /// A plain name resolves to null, which is what marks it for exact-name comparison instead.
        /// </summary>
        public static bool IsPattern(string pattern)
        {
            return ResolvePattern(pattern) != null;
        }

        public static string ResolvePattern(string pattern)
        {
            if (pattern == null)
            {
                return null;
            }
            if (pattern.StartsWith("/") && pattern.EndsWith("/"))
            {
                // The text between the delimiters is used as-is as a .NET regular expression.
                // Example: "/^Q\d$/" gives "^Q\d$".
                return pattern.Substring(1, pattern.Length - 2);
            }
            else if (pattern.StartsWith("Regex(") && pattern.EndsWith(")"))
            {
                return pattern.Substring(6, pattern.Length - 7);
            }
            else if (pattern.StartsWith("RegExp(") && pattern.EndsWith(")"))
            {
                return pattern.Substring(7, pattern.Length - 8);
            }
            else if (pattern.Contains("*") || pattern.Contains("#") || pattern.Contains("?"))
            {
                // Dots must be escaped before "*" becomes ".*", or the inserted dot would be
                // escaped too. Example: "Sales*.Q#" gives "^Sales.*\.Q\d+$".
                pattern = pattern.Replace(".", @"\.");
                pattern = pattern.Replace("*", @".*");
                pattern = pattern.Replace("#", @"\d+");
                // "?" stands for one or more characters here, not exactly one.
                pattern = pattern.Replace("?", @".+");
                pattern = pattern.Replace("[", @"\[");
                pattern = pattern.Replace("]", @"\]");
                return "^" + pattern + "$";
            }
            return null;
        }
    }
}
