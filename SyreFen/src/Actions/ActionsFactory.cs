/*
 * Keeps one static cache of workspace action definitions from Repository and answers lookups
 * against it. GetActions and Initialise load the cache, and every other method loads it first when
 * it is empty, so Repository must be set before any of them runs. Settings are matched to
 * definitions by Target against Name. Each definition's required fields, with their alternative
 * names, decide which actions suit a set of columns and which values from a data row become its
 * parameters. Every method locks on the current cache collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Sage.Workspace.Core;
using Schema.Actions.V7_0;
using Action = Schema.Actions.V7_0.Action;

namespace SyreFen.Actions
{
	public static class ActionsFactory
	{
        /// <summary>
        /// Starts as an empty list so that the Count == 0 checks trigger the first load. If the
        /// repository yields an empty collection, the cache stays empty and each later lookup loads
        /// it again.
        /// </summary>
        private static ICollection<Schema.Actions.V7_0.Action> _actions;
        public static V7WorkspaceInfoRepository Repository { get; set; }

		#region ctor
		static ActionsFactory()
		{
			_actions = new List<Action>();
		}
		#endregion

		#region public methods

		/// <summary>
		/// Replaces the cache with whatever Repository.Actions returns and hands that object back;
		/// a null Repository throws NullReferenceException here.
		/// </summary>
		public static ICollection<Action> GetActions()
		{
			lock (_actions)
			{
                _actions = Repository.Actions;
			}

			return _actions;
		}

        /// <summary>
        /// Maps each setting to the first cached action whose Name equals its Target,
        /// case-sensitive, keeping the settings' order. Unmatched settings are skipped, repeated
        /// targets give repeated entries, and null settings give an empty list. Example: targets
        /// "Print" and "print" against a cached "Print" yield one action.
        /// </summary>
        public static ICollection<Action> GetRelevantActions(Schema.V7_0.Action[] actionSettings)
        {
            ICollection<Action> relevantActions = new List<Action>();

            lock (_actions)
            {
                if (_actions.Count == 0)
                {
                    GetActions();
                }

                if (actionSettings != null)
                {
                    foreach (Schema.V7_0.Action action in actionSettings)
                    {
                        foreach (Action workspaceAction in _actions)
                        {
                            if (action.Target == workspaceAction.Name)
                            {
                                relevantActions.Add(workspaceAction);
                                break;
                            }
                        }
                    }
                }
            }

            return relevantActions;
        }

        /// <summary>
        /// Returns every cached action whose required fields all appear among the columns, each
        /// matched by name or alternative name ignoring case; actions without required fields
        /// always qualify. Example: an action requiring A and B, checked against columns "a" and
        /// "x", counts A (1) but not B, and 1 is not 2, so it is left out.
        /// </summary>
        public static IEnumerable<Action> GetActionsForFields(IEnumerable<Schema.V7_0.Column> fields)
		{
			ICollection<Action> actions = new List<Action>();

			lock (_actions)
			{
				if (_actions.Count == 0)
				{
					GetActions();
				}

                foreach (Action action in _actions)
                {
                    if (action.RequiredField != null && action.RequiredField.Count() > 0)                   
                    {
                        int requiredFieldFound = 0;

                        foreach (RequiredField field in action.RequiredField)
                        {
                            int foundBefore = requiredFieldFound;

                            // Loop through fields to check if the required field can be found
                            foreach (Schema.V7_0.Column column in fields)
                            {
                                if (string.Compare(column.FieldName, field.Name, true) == 0)
                                {
                                    requiredFieldFound++;
                                    break;
                                }
                                else
                                {
                                    // Loop through alternatives
                                    if (field.AlternativeName != null)
                                    {
                                        foreach (AlternativeName altName in field.AlternativeName)
                                        {
                                            if (string.Compare(column.FieldName, altName.Name, true) == 0)
                                            {
                                                requiredFieldFound++;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // We have found this required field in this loop, break to the next required set
                                if (requiredFieldFound > foundBefore)
                                {
                                    break;
                                }
                            }

                            // We have found all the required fields required by action. jump out to the next action
                            if (requiredFieldFound == action.RequiredField.Count())
                            {
                                // The count rises at most once per required field, so it reaches
                                // the total only on the last field and only if no field was
                                // missed.
                                actions.Add(action);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // this action does not have any required fields so add it
                        actions.Add(action);
                    }
				}
			}

			return actions; 
		}

        /// <summary>
        /// Builds the argument array for an action. It finds the definition through
        /// GetActionSettings, then for each required field, in definition order, takes the value of
        /// the first data key matching the field name or an alternative name, ignoring case. A
        /// field with no matching key adds nothing. Example: required Id and Name with data {name:
        /// "x", id: 7} gives [7, "x"].
        /// </summary>
        public static object[] GetActionParameterValues(Schema.V7_0.Action action, IDictionary<string, object> data)
        {
            List<object> paramValues = new List<object>();

            lock (_actions)
            {
                if (_actions.Count == 0)
                {
                    GetActions();
                }

                Action actionSettings = GetActionSettings(action);

                foreach (RequiredField field in actionSettings.RequiredField ?? Enumerable.Empty<RequiredField>())
                {
                    int valuesBefore = paramValues.Count;

                    foreach (KeyValuePair<string, object> kvp in data)
                    {
                        if (string.Compare(kvp.Key, field.Name, true) == 0)
                        {
                            // Stops scanning the data once a value is found for this required
                            // field.
                            paramValues.Add(kvp.Value);
                        }
                        else if (field.AlternativeName != null)
                        {
                            foreach (AlternativeName altName in field.AlternativeName)
                            {
                                if (string.Compare(kvp.Key, altName.Name, StringComparison.CurrentCultureIgnoreCase) == 0)
                                {
                                    paramValues.Add(kvp.Value);
                                    break;
                                }
                            }
                        }

                        // if this is true it means we have found the value for this field
                        if (paramValues.Count > valuesBefore)
                        {
                            break;
                        }
                    }
                }
            }

            return paramValues.ToArray();
        }

		/// <summary>
		/// Returns the first cached action whose Name matches the setting's Target, ignoring case
		/// under the current culture, or null when none does.
		/// </summary>
		public static Action GetActionSettings(Schema.V7_0.Action action)
		{
			Action retAction = null;
			lock (_actions)
			{
				if (_actions.Count == 0)
				{
					GetActions();
				}

				foreach (Action definedAction in _actions)
				{
                    if (string.Compare(action.Target, definedAction.Name, StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						retAction = definedAction;
						break;
					}
				}

			}
			return retAction;
		}

		/// <summary>
		/// Loads the cache up front so that later lookups need not trigger the load themselves.
		/// </summary>
		public static void Initialise()
		{
			GetActions();
		}
        #endregion
    }
}
