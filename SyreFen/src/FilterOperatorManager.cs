namespace SyreFen
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;

    using Schema.V7_0;

    /// <summary>
    /// Provides common repository of valid filter operators
    /// based on datatypes.
    /// </summary>
    internal class FilterOperatorManager
    {
        /// <summary>
        /// Dictionary used to store all available Filter Operators
        /// </summary>
        private static Dictionary<FilterOperator, string> _availableOperators;

        /// <summary>
        /// Cache of applicable operators per type.
        /// </summary>
        private static Hashtable _applicableOperatorsCache;

        /// <summary>
        /// Static constructor, initializes all of our operators.
        /// </summary>
        static FilterOperatorManager()
        {
            _availableOperators = new Dictionary<FilterOperator, string>();

            // Initialize all of our available operators into a list.
            FilterOperator filterOperator;
            // Values are read as int, so FilterOperator needs an int underlying type. Two names
            // sharing one value would make Add throw a duplicate key error here.
            foreach (int val in Enum.GetValues(typeof(FilterOperator)))
            {
                filterOperator = (FilterOperator)val;
                _availableOperators.Add(filterOperator, GetFriendlyName(Enum.GetName(typeof(FilterOperator), filterOperator)));
            }

            // Cache for applicable operators.
            _applicableOperatorsCache = new Hashtable();
        }

        /// <summary>
        /// Get's a friendly name for the passed in name
        /// Breaks out words via uppercase letters.
        /// E.g. "LessThanEqual" would turn into "Less Than Equal"
        /// </summary>
        /// <param name="name">name to convert</param>
        /// <returns>friendly name.</returns>
        private static string GetFriendlyName(string name)
        {
            StringBuilder sb = new StringBuilder();

            // A space goes in only where an upper-case letter follows a lower-case one, so capital
            // runs stay joined: "NotLike" gives "Not Like" and "IDValue" stays "IDValue". The
            // initial '\0' is not lower case, so no leading space is added.
            char lastChar = '\0';
            foreach (char c in name.ToCharArray())
            {
                if (Char.IsUpper(c) && Char.IsLower(lastChar))
                {
                    sb.Append(" ");
                }

                sb.Append(c);
                lastChar = c;
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Gets the available list of operators.
        /// </summary>
        public static Dictionary<FilterOperator, string> AvailableOperators
        {
            get
            {
                return _availableOperators;
            }
        }

        /// <summary>
        /// Returns a list of valid operators from the available operators list
        /// based on a specific datatype.
        /// </summary>
        /// <param name="type">type specifier</param>
      /// <returns>list of valid operators</returns>
        public static Dictionary<FilterOperator, string> GetApplicableOperators(Type type)
        {
            // Check our cache first
            Dictionary<FilterOperator, string> operators;
            // The list is computed once per Type and then reused. Callers get the cached
            // dictionary itself, so changing it changes later results for that type.
            if (_applicableOperatorsCache.Contains(type))
            {
                operators = (Dictionary<FilterOperator, string>)_applicableOperatorsCache[type];
            }
            else
            {
                operators = new Dictionary<FilterOperator, string>();

                // Otherwise we need to fill in our cache.
                foreach (KeyValuePair<FilterOperator, string> keyPair in _availableOperators)
                {
                    if (IsValidOperator(keyPair.Key, type))
                    {
                        operators.Add(keyPair.Key, keyPair.Value);
                    }
                }

                // Add our list to our cache
                _applicableOperatorsCache.Add(type, operators);
            }

            return operators;
        }

        /// <summary>
        /// Checks if an operator is valid against a specific datatype
        /// </summary>
        /// <param name="filterOperator">filter operator to check against</param>
        /// <param name="type">type of operator to check</param>
      /// <returns>returns a boolean if valid</returns>
        public static bool IsValidOperator(FilterOperator filterOperator, Type type)
        {
            // Some restrictions on string compares
            if (filterOperator == FilterOperator.Like ||
                filterOperator == FilterOperator.NotLike ||
                filterOperator == FilterOperator.LikeUnanchoredBeginning ||
                filterOperator == FilterOperator.LikeUnanchoredEnding)
            {
                if (type != typeof(string))
                {
                    return false;
                }
            }

            // Some restrictions on bool type compares
            if (filterOperator == FilterOperator.GreaterThan ||
                filterOperator == FilterOperator.GreaterThanEqual ||
                filterOperator == FilterOperator.LessThan ||
                filterOperator == FilterOperator.LessThanEqual)
            {
                if (type == typeof(bool))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
