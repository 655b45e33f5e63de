/*
 * Exposes database views as LINQ sources for the pages. Each getter selects the whole view through
 * Utils.Query and wraps the resulting list with AsQueryable. Filters, sorting and paging written
 * against it therefore run in memory after every row has been loaded. Reading a property twice
 * queries the database twice.
 */
using System.Linq;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.DAL
{
    /// <summary>
    /// The database views the pages query, one property per view of the same name. Each
    /// property reads the view's rows when it is used and serves them as a query.
    /// </summary>
    public class BibliotekaModelContainer
    {
        static IQueryable<T> View<T>(string view) where T : new()
        {
            // The view name is spliced into the SQL; every property below passes a fixed name.
            return Utils.Query<T>("select * from " + view).AsQueryable();
        }

        /// <summary>
        /// Each property queries the view with its own name and maps the rows to the class of the
        /// singular name.
        /// </summary>
        public IQueryable<vwSearch> vwSearches { get { return View<vwSearch>("vwSearches"); } }
        public IQueryable<vwTitlesAuthor> vwTitlesAuthors { get { return View<vwTitlesAuthor>("vwTitlesAuthors"); } }
        public IQueryable<vwLibraryMaterial> vwLibraryMaterials { get { return View<vwLibraryMaterial>("vwLibraryMaterials"); } }
        public IQueryable<vwProcessingHronology> vwProcessingHronologies { get { return View<vwProcessingHronology>("vwProcessingHronologies"); } }
        public IQueryable<vwLibraryMember> vwLibraryMembers { get { return View<vwLibraryMember>("vwLibraryMembers"); } }
        public IQueryable<vwCheckout> vwCheckouts { get { return View<vwCheckout>("vwCheckouts"); } }
        public IQueryable<vwDelay> vwDelays { get { return View<vwDelay>("vwDelays"); } }
        public IQueryable<vwDesiderat> vwDesiderats { get { return View<vwDesiderat>("vwDesiderats"); } }
        public IQueryable<vwUserFeedback> vwUserFeedbacks { get { return View<vwUserFeedback>("vwUserFeedbacks"); } }
        public IQueryable<vwLibraryActivityLog> vwLibraryActivityLogs { get { return View<vwLibraryActivityLog>("vwLibraryActivityLogs"); } }
        public IQueryable<vwAnalysisActivityByAuthor> vwAnalysisActivityByAuthors { get { return View<vwAnalysisActivityByAuthor>("vwAnalysisActivityByAuthors"); } }
        public IQueryable<vwAnalysisActivityByTitle> vwAnalysisActivityByTitles { get { return View<vwAnalysisActivityByTitle>("vwAnalysisActivityByTitles"); } }
        public IQueryable<vwAnalysisActivityByMember> vwAnalysisActivityByMembers { get { return View<vwAnalysisActivityByMember>("vwAnalysisActivityByMembers"); } }
        public IQueryable<vwAnalysisActivityByMemberGroup> vwAnalysisActivityByMemberGroups { get { return View<vwAnalysisActivityByMemberGroup>("vwAnalysisActivityByMemberGroups"); } }
    }
}
