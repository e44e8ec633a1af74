namespace SyreFen.TextEditor
{
    /// <summary>
    /// A sort of a content part as the sorts form shows it: ItemIndex 0 is ascending, 1 descending.
    /// </summary>
    public class SortElementDisplay
    {
        public string Name { get; set; }

        public string DisplayName
        {
            get { return Name; }
        }

        public int ItemIndex { get; set; }
    }
}
