namespace SyreFen.Interfaces
{
    using System.Windows;
    using Sage.Common.Contracts;

    /// <summary>
    /// A content part designer (list, details or chart) hosted by the content part designer window.
    /// </summary>
    public interface IDesigner
    {
        bool IsDirty { get; set; }

        UIElement DesignSurface { get; }

        bool Validate();

        bool Save(IContentPartDescription cpDesc);
    }
}
