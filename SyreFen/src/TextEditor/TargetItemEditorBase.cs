using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using SyreFen.HelperClasses;

namespace SyreFen.TextEditor
{
    /// <summary>
    /// Contains logic for manipulating elements on content part, such as actions, reports and filters.
    /// This class is the base class for further derivations.
    /// </summary>
    public abstract class TargetItemEditorBase: INotifyPropertyChanged
    {
        /// <summary>
        /// allUnusedTargets holds the full unfiltered list; this holds the shown subset. Filtering
        /// copies from the former into this one and never writes back.
        /// </summary>
        private ObservableCollection<Tuple<string, string>> _unusedTargets;
        private ObservableCollection<Tuple<string, string>> _targetsUsedOnContentPart;
        private ObservableCollection<TargetedContentPartElementDisplay> _elementsOnContentPart;
        
        [CLSCompliant(false)]
        protected Schema.V7_0.View _view;
        protected ObservableCollection<Tuple<string, string>> allUnusedTargets;

        [CLSCompliant(false)]
        protected TargetItemEditorBase(Schema.V7_0.View view)
        {
            _view = view;
        }
        
        /// <summary>
        /// The getter never returns null: it creates an empty collection on first read, or after
        /// null was assigned. Only assigning a new collection raises PropertyChanged. Changes
        /// inside the collection raise only its own CollectionChanged.
        /// </summary>
        public ObservableCollection<TargetedContentPartElementDisplay> ElementsOnContentPart
        {
            get
            {
                if (_elementsOnContentPart == null)
                {
                    _elementsOnContentPart = new ObservableCollection<TargetedContentPartElementDisplay>();
                }
                return _elementsOnContentPart;
            }
            set
            {
                _elementsOnContentPart = value;
                OnPropertyChanged("ElementsOnContentPart");
            }
        }

        public ObservableCollection<Tuple<string, string>> UnusedTargets
        {
            get
            {
                if (_unusedTargets == null)
                {
                    _unusedTargets = new ObservableCollection<Tuple<string, string>>();
                }
                return _unusedTargets;
            }
            set
            {
                _unusedTargets = value;
                OnPropertyChanged("UnusedTargets");
            }
        }

        public ObservableCollection<Tuple<string, string>> TargetsUsedOnContentPart
        {
            get
            {
                if (_targetsUsedOnContentPart == null)
                {
                    _targetsUsedOnContentPart = new ObservableCollection<Tuple<string, string>>();
                }
                return _targetsUsedOnContentPart;
            }
            set
            {
                _targetsUsedOnContentPart = value;
                OnPropertyChanged("TargetsUsedOnContentPart");
            }
        }

        public string InitialFilterString { get; set; }
        /// <summary>
        /// True only when SetFilterFlag was given 0. It is passed to TargetFilters.Filter for every
        /// candidate.
        /// </summary>
        public bool FilterByFlag { get; set; }

        /// <summary>
        /// Sets the filter flag.
        /// </summary>
        /// <param name="fInt">The f int.</param>
        public void SetFilterFlag(int fInt)
        {
            //this UI is linked to an INT value rather than a bool - allowing for more filtering choices
            FilterByFlag = fInt == 0;
        }

        /// <summary>
        /// Filters the available targets.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public void FilterAvailableTargets(string filter)
        {
            // Does nothing until a derived class fills allUnusedTargets.
            if (allUnusedTargets == null)
            {
                return;
            }

            // A pair matches if either its first or its second string passes the filter. The query
            // is lazy over allUnusedTargets.
            var result = allUnusedTargets.Where(s => TargetFilters.Filter(FilterByFlag).Invoke(s.Item1, filter)
                                          || TargetFilters.Filter(FilterByFlag).Invoke(s.Item2, filter));

            //need to not clear the collection of all available targets (current), but to filter them based on the search
            var firstResult = result.FirstOrDefault();
            // With no match, or a first match whose second item is null, UnusedTargets keeps its
            // previous contents instead of becoming empty.
            if (firstResult != null && firstResult.Item2 != null)
            {                
                // The copy forces the query to run before Clear. If UnusedTargets and
                // allUnusedTargets were the same collection, clearing first would empty the source
                // the query reads from.
                ObservableCollection<Tuple<string, string>> resultsToRender = new ObservableCollection<Tuple<string, string>>(result);
                // Refilled in place rather than replaced, so bindings to the same instance stay
                // attached.
                UnusedTargets.Clear();
                foreach (Tuple <string, string> resultPair in resultsToRender)
                {
                    UnusedTargets.Add(resultPair);
                }
            }
        }

        /// <summary>
        /// Syncs the with element array.
        /// </summary>
        public void SyncWithElementArray()
        {
            // Each public method only forwards to its abstract Internal counterpart, which derived
            // classes implement against _view.
            SyncWithElementArrayInternal();
        }

        protected abstract void SyncWithElementArrayInternal();
        /// <summary>
        /// Adds the target to content part.
        /// </summary>
        /// <param name="targets">The target.</param>
        public void AddTargetToContentPart(List<Tuple<string, string>> targets)
        {
            AddTargetToContentPartInternal(targets);
        }

        protected abstract void AddTargetToContentPartInternal(List<Tuple<string, string>> targets);
        /// <summary>
        /// Removes the target from content part.
        /// </summary>
        /// <param name="targets">The target.</param>
        public void RemoveTargetFromContentPart(List<Tuple<string, string>> targets)
        {
            RemoveTargetFromContentPartInternal(targets);
        }

        protected abstract void RemoveTargetFromContentPartInternal(List<Tuple<string, string>> targets);
        /// <summary>
        /// Sets the properties.
        /// </summary>
        /// <param name="te">The te.</param>
        public void SetProperties(TargetedContentPartElementDisplay te)
        {
            SetAsDefaultInternal(te);
        }

        protected abstract void SetAsDefaultInternal(TargetedContentPartElementDisplay te);
        /// <summary>
        /// Sets up initial filter that matches the list of single available.
        /// Override to apply custom logic. 
        /// </summary>
        public void SetUpInitialFilter()
        {
            SetUpInitialFilterInternal();
        }

        protected abstract void SetUpInitialFilterInternal();
        /// <summary>
        /// Moves the element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="moveUp">if set to <c>true</c> [move up].</param>
        public void MoveElement(TargetedContentPartElementDisplay element, bool moveUp)
        {
            MoveElementInternal(element, moveUp);
        }

        protected abstract void MoveElementInternal(TargetedContentPartElementDisplay element, bool moveUp);

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="E:PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
