/*
 * Gives display names for the filter operators and works out which of them suit a given field
 * type. The static constructor builds one table holding every FilterOperator value with a
 * spaced-out name. GetApplicableOperators filters that table through IsValidOperator and caches
 * the result per type, so repeated calls for a type return the same dictionary instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyreFen.Chart
{
    class FilterOperatorManagerEx
    {
        private static Dictionary<Schema.V7_0.FilterOperator, string> _availableOperators;
        private static System.Collections.Hashtable _applicableOperatorsCache;

        static FilterOperatorManagerEx()
        {
            // initialize all the available operator first
            _availableOperators = new Dictionary<Schema.V7_0.FilterOperator, string>();

            Schema.V7_0.FilterOperator filterOperator;
            Array filterOperatorValues = Enum.GetValues(typeof(Schema.V7_0.FilterOperator));

            foreach (int type in filterOperatorValues)
            {
                filterOperator = (Schema.V7_0.FilterOperator)type;
                _availableOperators.Add(filterOperator, GetFriendlyName(Enum.GetName(typeof(Schema.V7_0.FilterOperator), filterOperator)));
            }

            _applicableOperatorsCache = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Splits a PascalCase name into words by inserting a space wherever an upper-case letter
        /// follows a lower-case one, e.g. GreaterThanOrEqual becomes Greater Than Or Equal. Runs of
        /// capitals are not split, and the first character never gets a space because previous
        /// starts as the null character.
        /// </summary>
        private static string GetFriendlyName(string name)
        {
            StringBuilder friendlyNameBuilder = new StringBuilder();
            Char previous = new Char();
            foreach (Char c in name.ToCharArray())
            {
                // insert a space before a capital letter that follows a lower case one
                if (Char.IsUpper(c) && Char.IsLower(previous))
                {
                    friendlyNameBuilder.Append(" ");
                }
                friendlyNameBuilder.Append(c);
                previous = c;
            }

            return friendlyNameBuilder.ToString().Trim();
        }

        public static Dictionary<Schema.V7_0.FilterOperator, string> AvailableOperators
        {
            get { return _availableOperators; }
        }

        /// <summary>
        /// Callers share the cached dictionary for a type, so changing it alters what every later
        /// caller sees for that type.
        /// </summary>
        public static Dictionary<Schema.V7_0.FilterOperator, string> GetApplicableOperators(Type type)
        {
            Dictionary<Schema.V7_0.FilterOperator, string> operators;

            // use the cached value if it is already created
            if (_applicableOperatorsCache.Contains(type))
            {
                operators = (Dictionary<Schema.V7_0.FilterOperator, string>)_applicableOperatorsCache[type];
            }
            else
            {
                operators = new Dictionary<Schema.V7_0.FilterOperator, string>();

                foreach (KeyValuePair<Schema.V7_0.FilterOperator, string> pair in _availableOperators)
                {
                    if (IsValidOperator(pair.Key, type))
                    {
                        operators.Add(pair.Key, pair.Value);
                    }
                }

                _applicableOperatorsCache.Add(type, operators);
            }

            return operators;
        }

        /// <summary>
        /// Rejects only two groups of pairings: the text-matching operators for any type other than
        /// string, and the range and ordering operators for Boolean. Every other operator, NoFilter
        /// included, is valid for every type. Example: Contains with typeof(int) gives false, while
        /// GreaterThan with typeof(int) gives true.
        /// </summary>
        public static bool IsValidOperator(Schema.V7_0.FilterOperator filterOperator, Type type)
        {
            // string specific test            
            if (filterOperator == Schema.V7_0.FilterOperator.Contains || filterOperator == Schema.V7_0.FilterOperator.NotContains ||
                filterOperator == Schema.V7_0.FilterOperator.StartsWith || filterOperator == Schema.V7_0.FilterOperator.EndsWith )
            {
                if (type != typeof(string))
                {
                    return false;
                }
            }

            // comparison operators do not apply to boolean values
            if (filterOperator == Schema.V7_0.FilterOperator.Between || filterOperator == Schema.V7_0.FilterOperator.GreaterThan || 
                filterOperator == Schema.V7_0.FilterOperator.GreaterThanOrEqual || filterOperator == Schema.V7_0.FilterOperator.LessThan || 
                filterOperator == Schema.V7_0.FilterOperator.LessThanOrEqual)
            {
                if (type == typeof(Boolean))
                {
                    return false;
                }
            }

            // this is a normal operator, return true
            return true;
        }

    }
}
