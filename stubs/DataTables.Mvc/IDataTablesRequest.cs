// Stand-in for the DataTables.Mvc request model: the paging and search values that a grid sends.
namespace DataTables.Mvc
{
    /// <summary>
    /// Lacks Draw and Columns, unlike DataTables.Mvc.
    /// </summary>
    public interface IDataTablesRequest
    {
        int Start { get; }
        int Length { get; }
        Search Search { get; }
    }

    public class Search
    {
        public string Value { get; set; }
    }

    public class DefaultDataTablesRequest : IDataTablesRequest
    {
        public int Start { get; set; }
        public int Length { get; set; }
        public Search Search { get; set; }
    }
}
