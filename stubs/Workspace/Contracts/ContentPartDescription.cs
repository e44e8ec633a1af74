// Stand-in for the framework's content-part description (Sage.Common.Contracts): the id, caption
// and type of a content part.
namespace Sage.Common.Contracts
{
    public interface IContentPartDescription
    {
        string ID { get; set; }

        string Caption { get; set; }

        string ContentPartType { get; set; }
    }

    public class ContentPartDescription : IContentPartDescription
    {
        public string ID { get; set; }

        public string Caption { get; set; }

        public string ContentPartType { get; set; }
    }
}
