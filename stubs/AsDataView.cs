// STAND-IN FOR A PIECE OF THE .NET FRAMEWORK THAT MONO LACKS. On .NET Framework,
// System.Data.DataSetExtensions gives EnumerableRowCollection<T>.AsDataView(); Mono's copy of that
// assembly throws PlatformNotSupportedException for it. This extension, declared in the forms' own
// namespace so that it is found before the framework's, returns a view of the selected rows (a
// copy of them, so its Table holds the selection rather than the whole source table).
using System.Data;
using System.Linq;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    /// <summary>
    /// AsDataView for LINQ queries over DataTable rows, as Mono runs them.
    /// </summary>
    public static class EnumerableRowCollectionExtensions
    {
        /// <summary>
        /// A view of the rows the query selects.
        /// </summary>
        public static DataView AsDataView<T>(this EnumerableRowCollection<T> source) where T : DataRow
        {
            T[] rows = source.ToArray();
            return (rows.Length > 0 ? rows.CopyToDataTable() : new DataTable()).DefaultView;
        }
    }
}
