// Stand-in for the query engine's data-provider interface (Sage.Query.Engine.Model.DataProvider).
namespace Sage.Query.Engine.Model.DataProvider
{
    public interface IDataProvider
    {
        object Configuration { get; set; }
    }
}
