namespace JalvoFen.Utilities
{
    using System.Collections.Generic;
    using System.Linq;

    public static class TagNameGrinder
    {
        /// <summary>
        /// Longest tail kept by TruncateStringsInList; a longer name becomes "..." plus its last 20
        /// characters.
        /// </summary>
        private static int maxStringLength = 20; //20 seems like a reasonable number, but 30 will work believe it or not

        /// <summary>
        /// Keeps the right-hand end, where names differ most after common parts are removed. Null,
        /// empty or short input comes back unchanged, so "abcdef" with numchar 4 gives "...cdef".
        /// </summary>
        public static string TruncateStringToLeft(string stringToTruncate, int numchar)
        {
            if (!string.IsNullOrEmpty(stringToTruncate) && stringToTruncate.Length > numchar)
            {
                return "..." + stringToTruncate.Substring(stringToTruncate.Length - numchar, numchar);
            }

            return stringToTruncate;
        }

        /// <summary>
        /// Output is in the order of the distinct, non-empty input names, so it can be shorter than
        /// the input and must not be matched to the input by index.
        /// </summary>
        public static List<string> TruncateStringsInList(List<string> tagNames)
        {
            var processedList = RemoveCommonParts(tagNames).Values.ToList();

            for (var i = 0; i < processedList.Count; i++)
            {
                processedList[i] = TruncateStringToLeft(processedList[i], maxStringLength);
            }

            return processedList;
        }


        /// <summary>
        /// This is a dictionary of type <string,string> which represents the pairs
        /// where the first entry in a pair is the original, untouched tag name (called raw tag name)
        /// and the second is a tag name which was glossed over by this method to remove repeating,
        /// not distinguishing parts of the name.
        /// For example, assuming that "_" is a parameter separator, if input tag list contains tags:
        /// "DE_FIC_3007_H_North_Fan2_Activated" and "DE_FIC_3007_H_North_Fan1_Activated" the method 
        /// returns a dictionary with values:
        /// ("DE_FIC_3007_H_North_Fan2_Activated","Fan2") and ("DE_FIC_3007_H_North_Fan1_Activated","Fan1").
        /// The tagList itself must not be null, may be empty.
        /// </summary>
        public static Dictionary<string, string> RemoveCommonParts(List<string> tagList)
        {
            // Order matters: all "." parts are removed from both ends before "_" is tried, so a
            // shared part spanning both separators is only partly removed.
            char[] separatorList = { '.', '_' };

            //remove duplicates
            tagList = tagList.Distinct().ToList();
            //remove empty strings
            tagList.RemoveAll(x => string.IsNullOrEmpty(x));
            // Returning early keeps the helpers away from an empty dictionary, where ElementAt(0)
            // would throw.
            if (tagList.Count < 1)
            {
                return new Dictionary<string, string>();
            }

            //the processed dictionary has 2 keys: 1st of which is a raw tag name, 2nd 
            //is a truncated tag name (without the common parts).
            var processedDict = tagList.ToDictionary(x => x, x => x);

            // A name whose values all become equal is still kept as a separate key, because keys
            // are the raw names.
            foreach (var x in separatorList)
            {
                processedDict = RemoveCommonPartsFromTheFront(processedDict, x);
                processedDict = RemoveCommonPartsFromTheBack(processedDict, x);
            }

            return processedDict;
        }

        /// <summary>
        /// Removes the leading segment while every value starts with the same one, for example
        /// "A_B_x" and "A_B_y" become "x" and "y".
        /// </summary>
        private static Dictionary<string, string> RemoveCommonPartsFromTheFront(Dictionary<string, string> processedDict, char separator)
        {
            var allFromTheFrontAreTheSame = true;
            //to call this method the dictionary should have 2 and more entries, to avoid singleton exception in some of the loops
            if (processedDict.Count < 2)
                allFromTheFrontAreTheSame = false;

            // Each pass removes one segment, and the loop stops when the first segments differ or
            // the first value has only one segment left.
            while (allFromTheFrontAreTheSame)
            {
                var firstElement = processedDict.Values.ElementAt(0).Split(separator);
                var firstFromFrontElement = firstElement.First();

                //checking if all the values are the same (from the front)
                foreach (var value in processedDict.Values)
                {
                    if (!value.Split(separator).First().Equals(firstFromFrontElement))
                    {
                        allFromTheFrontAreTheSame = false;
                        break;
                    }
                }

                // The segment count is checked on the first value only. Another value made of that
                // one segment alone becomes an empty string.
                if (allFromTheFrontAreTheSame && (firstElement.Count() > 1))
                {
                    //truncate by the front
                    for (int i = 0; i < processedDict.Count(); i++)
                    {
                        // The value is read and written by index, so the dictionary is changed
                        // only through its indexer and the key order stays stable between
                        // ElementAt calls.
                        string[] textArray = processedDict.Values.ElementAt(i).Split(separator);
                        var truncatedValue = string.Empty;
                        // Position i=0 is left out.
                        for (int j = 1; j < textArray.Count(); j++)
                        {
                            truncatedValue += textArray[j];

                            if (j < textArray.Count() - 1)
                            {
                                truncatedValue += separator.ToString();
                            }
                        }
                        // The indexer replaces the value under an existing key, so the count and
                        // order of entries stay the same.
                        processedDict[processedDict.Keys.ElementAt(i)] = truncatedValue;
                    }
                }
                else
                {
                    allFromTheFrontAreTheSame = false;
                }
            }
            return processedDict;
        }

        /// <summary>
        /// Mirrors the front pass, for example "x_C" and "y_C" become "x" and "y".
        /// </summary>
        private static Dictionary<string, string> RemoveCommonPartsFromTheBack(Dictionary<string, string> processedDict, char separator)
        {
            var allFromTheBackAreTheSame = true;
            //to call this method the dictionary should have 2 and more entries, to avoid singleton exception in some of the loops
            if (processedDict.Count < 2)
                allFromTheBackAreTheSame = false;

            while (allFromTheBackAreTheSame)
            {
                var firstElement = processedDict.Values.ElementAt(0).Split(separator);
                var firstFromBackElement = firstElement.Last();

                //checking if all the values are the same (from the back)
                foreach (var value in processedDict.Values)
                {
                    if (!value.Split(separator).Last().Equals(firstFromBackElement))
                    {
                        allFromTheBackAreTheSame = false;
                        break;
                    }
                }

                if (allFromTheBackAreTheSame && (firstElement.Count() > 1))
                {
                    //truncate by the back
                    for (int i = 0; i < processedDict.Count(); i++)
                    {
                        string[] textArray = processedDict.Values.ElementAt(i).Split(separator);
                        var truncatedValue = string.Empty;
                        // Last position is left out.
                        for (int j = 0; j < textArray.Count() - 1; j++)
                        {
                            truncatedValue += textArray[j];

                            // The separator is placed between the kept segments only, so nothing
                            // trails after the new last segment.
                            if (j < textArray.Count() - 2)
                            {
                                truncatedValue += separator.ToString();
                            }
                        }
                        processedDict[processedDict.Keys.ElementAt(i)] = truncatedValue;
                    }
                }
                else
                {
                    allFromTheBackAreTheSame = false;
                }
            }
            return processedDict;
        }
    }
}
