/*
 * Runs three searches, over customers, equipment items and technicians, that share one pattern:
 * with no search and no page, only an empty page model is returned and no query runs. A page
 * number without search text turns the search into an empty string so paging still queries. Each
 * search limits results to what the user may see, by branch or by managed technician IDs. Results
 * are wrapped in a PagedList built from size and page.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using IXREMEX.Core;

using Utils;

namespace IXREMEX.UI.Controllers
{
    public class SearchController : EaControllerBase
    {
        [IxremexAuthorization(Roles = "Search_Customer")]
		public ActionResult Customer(int? page, int size = 25, string search = null)
		{
            // A page value with no search text means the user is paging; using "" keeps the query
            // path instead of falling to the empty result below.
            if (page.HasValue && search == null)
			{
				search = "";
			}
			ViewBag.Search = search;

			if (search != null)
			{
				bool filterBranchData = IXREMEXUtils.FilterBranchData();
				int[] userBranches = IXREMEXUtils.GetUserBranches(User.Identity.Name);

				// Ordering by Number keeps page slices consistent. A row matches if it is active,
				// passes the branch check (filtering off, shown in all branches, or in a user
				// branch) and any listed field contains the text.
				var orderedQueryable = 
					(from cu in db.Customers
					where 
						cu.Active &&
						(!filterBranchData || cu.ShowInAllBranches || userBranches.Contains(cu.BranchID)) 
						&&
					(
						cu.Name.Contains(search) ||
						cu.Number.Contains(search) ||
						cu.Address.Contains(search) ||
						cu.City.Contains(search) ||
						cu.State.Contains(search) ||
						cu.Zip.Contains(search) ||
						cu.Phone1.Contains(search) ||
						cu.Phone2.Contains(search) ||
						cu.Email.Contains(search) ||
						cu.WebSite.Contains(search) ||
						cu.Territory.Contains(search) ||
						cu.TerritoryDescription.Contains(search)
					)
				select cu
				).OrderBy(cu => cu.Number);

				return View(new PagedList<Customer>(size,
					page.GetValueOrDefault(),
					orderedQueryable));
			}
			// Reached only when no search was given, so PagedList receives no data source.
			return View(new PagedList<Customer>(size,
					page.GetValueOrDefault(),
					null));
		}

        [IxremexAuthorization(Roles = "Search_EquipmentItem")]
		public ActionResult EquipmentItem(int? page, int size = 25, string search = null)
		{
            if (page.HasValue && search == null)
			{
				search = "";
			}
			ViewBag.Search = search;
			
			if (search != null)
			{
				bool filterBranchData = IXREMEXUtils.FilterBranchData();
				int[] userBranches = IXREMEXUtils.GetUserBranches(User.Identity.Name);

		        var parms = new SqlParameter[] { new SqlParameter { ParameterName = "query", Value = search }, new SqlParameter { ParameterName = "locationid", Value = System.DBNull.Value } };
				// Branch filtering happens in memory after the procedure returns; a null BranchId
				// counts as 0, so such entities pass only when filtering is off or the user's
				// branches include 0.
				var serviceableEntities = db.ExecuteStoreQuery<ServiceableEntity>("EXEC ixremex.ServiceableEntity_Find @query, @locationid", parms).
					Where(se => !filterBranchData || userBranches.Contains(se.BranchId??0)).ToList();
				return View(new PagedList<ServiceableEntity>(size,
					page.GetValueOrDefault(),
					serviceableEntities, true));
			}
			return View(new PagedList<ServiceableEntity>(size,
					page.GetValueOrDefault(),
					null));
		}

        public ActionResult Technician(int? page, int size = 25, string search = null)
		{
            if (page.HasValue && search == null)
			{
				search = "";
			}
			ViewBag.Search = search;

			if (search != null)
			{
				// Only technicians whose IDs this login manages under Pull visibility can match.
				List<int> iManagedTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Pull);

				// Agent is loaded with each technician because the match and the ordering read
				// agent fields.
				var orderedQueryable = 
					(from t in db.Technicians.Include("Agent")
					where
						iManagedTechIDs.Contains(t.TechnicianID) &&
						(
							t.Agent.AgentNumber.Contains(search) ||
							t.Agent.PrefFullName.Contains(search) || 
							t.Agent.Address.Contains(search) ||
							t.Agent.City.Contains(search) ||
							t.Agent.State.Contains(search) ||
							t.Agent.Zip.Contains(search) ||
							t.Agent.WorkPhone.Contains(search) ||
							t.Territory.Contains(search) || 
							t.TerritoryDescription.Contains(search)
						)
					select t
				).OrderBy(t => t.Agent.AgentNumber);

				return View(new PagedList<Technician>(size,
					page.GetValueOrDefault(),
					orderedQueryable));
			}
			return View(new PagedList<Technician>(size,
					page.GetValueOrDefault(),
					null));
		}

	}
}
