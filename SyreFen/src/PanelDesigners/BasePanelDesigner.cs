/*
 * Base UserControl for workspace panel designers, supplying overridable hooks with do-nothing or
 * succeed-by-default behaviour. RestorePanel and SyncWithWorkspace return true without reading the
 * panel passed in. Validate, InjectControlsToHeader and SaveChangesToContentPart do nothing. Two
 * separate dirty flags are kept: IsContentPartDirty is a dependency property with a default of
 * false, so it can take part in WPF binding, while IsDirty is a plain virtual property.
 * ResetPanelDesigner clears only IsDirty. Derived designers also share AvailableFields,
 * ParentDesigner and HostedContentPart, which have no defaults and stay null until assigned.
 */
namespace SyreFen.PanelDesigners
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;

    using ICSharpCode.AvalonEdit;

    using Sage.Workspace.Core;


    using Schema.V7_0;
    using System.Collections.Specialized;

    // The base class for all workspace panel designers
    public class BasePanelDesigner : UserControl
    {
        #region Member Variables

        private ObservableCollection<string> _availableFields;

        #endregion

        #region Constructors

        public BasePanelDesigner()
        {
        }

        #endregion

        #region Virtual Methods


        public virtual string Id { get; set; }

        public virtual string PanelName { get; set; }

        /// <summary>
        /// Called to restore the saved state of the panel.
        /// </summary>
        /// <param name="oldState">The state to use to restore the panel.</param>
        /// <returns>True if the restoration was successful, false otherwise.</returns>
        [CLSCompliant(false)]
        public virtual bool RestorePanel(Schema.V7_0.Panel oldState)
        {
            // The default reports success without using oldState.
            return true;
        }

        /// <summary>
        /// The default discards the controls passed in.
        /// </summary>
        public virtual void InjectControlsToHeader(params UIElement[] controls)
        {
        }

        /// <summary>
        /// In the event of Workspace Changes...
        /// </summary>
        [CLSCompliant(false)]
        public virtual bool SyncWithWorkspace(Schema.V7_0.Panel panel)
        {
            // The default reports success without comparing against the panel.
            return true;
        }    

        #endregion

        #region Public Properties

        public ObservableCollection<string> AvailableFields
        {
            get { return _availableFields; }
            set { _availableFields = value; }
        }


        public bool IsContentPartDirty
        {
            get { return (bool)GetValue(IsContentPartDirtyProperty); }
            set { SetValue(IsContentPartDirtyProperty, value); }
        }


        /// <summary>
        /// Registered on BasePanelDesigner with a default of false, so every designer starts clean.
        /// </summary>
        public static readonly DependencyProperty IsContentPartDirtyProperty =
            DependencyProperty.Register("IsContentPartDirty", typeof(bool), typeof(BasePanelDesigner), new PropertyMetadata(false));
        
        public virtual bool IsDirty { get; set; }
        
        public WorkspaceDesigner ParentDesigner { get; set; }
        
         /// <summary>
         /// The default adds no errors, so a derived designer that does not override this always
         /// passes validation.
         /// </summary>
         public virtual void Validate(StringCollection errorList)
        { 
        }   
       
        /// <summary>
        /// IsContentPartDirty is left untouched. Overrides that skip calling base keep IsDirty as
        /// it was.
        /// </summary>
        public virtual void ResetPanelDesigner()
        {
            IsDirty = false;
        } 

        #endregion

        
        [CLSCompliant(false)]
        public IContentPartDefinition HostedContentPart
        {
            get;
            set;
        }

        /// <summary>
        /// The default saves nothing.
        /// </summary>
        public virtual void SaveChangesToContentPart()
        {
        }

    }
}
