/*
 * Loads a raw key/value snapshot of Sage 200 system data from a SystemInformationCoordinator at
 * construction and hands out either the whole dictionary or a filtered copy.
 */
using Sage.Accounting.SystemManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandardDesktop.Managers
{
    public class Sage200InformationManager
    {
        #region Members

        private Dictionary<string, string> _sage200DataInternal;

        #endregion

        #region Constructor

        public Sage200InformationManager()
        {
            // The field is always null at this point in a constructor, so each new instance
            // performs the load.
            if(_sage200DataInternal == null || _sage200DataInternal.Count == 0)
            {
                SystemInformationCoordinator coodinator = SystemInformationCoordinatorFactory.Factory.CreateNew();
                _sage200DataInternal = coodinator.PopulateSage200DataRaw();
            }
        }

        #endregion

        #region Public Methods

        public Dictionary<string, string> GetSage200DataDictionary()
        {
            // Returns the stored dictionary itself, so a caller's changes are seen by later
            // callers.
            return _sage200DataInternal;
        }

        /// <summary>
        /// Filter your dictionary with a lambda func - pass in what to filter against
        /// </summary>
        public Dictionary<string, string> GetSage200DataDictionary(Func<KeyValuePair<string, string>, bool> func)
        {
            Dictionary<string, string> returnedDictionary = new Dictionary<string, string>();

            if (_sage200DataInternal != null && _sage200DataInternal.Count > 0)
            {
                // Where applies func to each entry; matches are copied into a new dictionary, and
                // a null or empty store gives an empty result.
                IEnumerable<KeyValuePair<string, string>> values = _sage200DataInternal.Where(func);

                foreach (KeyValuePair<string, string> kvp in values)
                {
                    returnedDictionary.Add(kvp.Key, kvp.Value);
                }
            }

            return returnedDictionary;
        }

        #endregion
    }
}
