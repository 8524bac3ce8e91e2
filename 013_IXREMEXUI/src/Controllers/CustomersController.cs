/*
 * Serves one customer's pages: details, service calls, equipment search, item history and notes,
 * each rendered as a view. Every action first loads the customer through the inherited db context
 * and copies its number, name and id into ViewBag for the view. List actions wrap their results in
 * PagedList, with the page defaulting to 0 and the size to 25. The equipment and item-history
 * searches run only once a search value exists.
 */
using IXREMEX.Core;
using IXREMEX.UI.Models;
using Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WebApp.Crypt;
using System.Web.Security;
using System.Data.Objects;

namespace IXREMEX.UI.Controllers {
	public class CustomersController : EaControllerBase {
		public ActionResult Details(int id) {
			// First throws when no active customer has this id, so an inactive or unknown customer
			// ends the request instead of rendering an empty page.
			Customer c = db.Customers.First(cust => cust.CustomerID == id && cust.Active);

			ViewBag.CustomerNumber = c.Number;
            ViewBag.CustomerName = c.Name;
			ViewBag.CustomerID = id;



			return View(c);
		}

		public ActionResult Calls(int id, int? page, int size = 25, string filter = "all", bool callcust = false) {
			Customer c = db.Customers.First(cust => cust.CustomerID == id && cust.Active);

			ViewBag.CustomerNumber = c.Number;
            ViewBag.CustomerName = c.Name;
			ViewBag.CustomerID = id;

			string[] strStatuses = { };

			// The filter is lowercased, so "OPEN" and "open" both select D, P, S and H. Any
			// unrecognised value falls to the default, which lists all nine statuses. "closed"
			// leaves out X, which is reachable only through "x" or "all".
			switch (filter.ToLower()) {
				case "open":
					ViewBag.CallFilter = "Open (D, S, P, H)";
					strStatuses = new string[] { "D", "P", "S", "H" };
					break;
				case "closed":
					ViewBag.CallFilter = "Closed (C, CMP, OKB, I)";
					strStatuses = new string[] { "C", "CMP", "OKB", "I" };
					break;
				case "x":
					ViewBag.CallFilter = "Canceled";
					strStatuses = new string[] { "X" };
					break;
				case "c":
					ViewBag.CallFilter = "Cleared";
					strStatuses = new string[] { "C" };
					break;
				case "cmp":
					ViewBag.CallFilter = "Completed";
					strStatuses = new string[] { "CMP" };
					break;
				case "d":
					ViewBag.CallFilter = "Dispatched";
					strStatuses = new string[] { "D" };
					break;
				case "i":
					ViewBag.CallFilter = "Invoiced";
					strStatuses = new string[] { "I" };
					break;
				case "okb":
					ViewBag.CallFilter = "OK to Invoice";
					strStatuses = new string[] { "OKB" };
					break;
				case "h":
					ViewBag.CallFilter = "On Hold";
					strStatuses = new string[] { "H" };
					break;
				case "p":
					ViewBag.CallFilter = "Pending";
					strStatuses = new string[] { "P" };
					break;
				case "s":
					ViewBag.CallFilter = "Scheduled";
					strStatuses = new string[] { "S" };
					break;
				case "all":
				default:
					ViewBag.CallFilter = "All calls";
					strStatuses = new string[] { "X", "C", "CMP", "D", "I", "OKB", "H", "P", "S" };
					break;
			}

			// A call always matches on LocationID. When callcust is true, calls whose CustomerID
			// equals the id match as well. Newest calls come first.
			IOrderedQueryable<Call> calls = from call in db.Calls
											where
												(call.LocationID == id || (callcust && call.CustomerID == id))
											&&
												strStatuses.Contains(call.Status)
											orderby call.Date descending
											select call;
			
			return View(new PagedList<Call>(size, page ?? 0, calls));
		}

		public ActionResult EquipmentItem(int id, int? page, int size = 25, string search = null, bool installed = false) {



			// A null search means nothing has been searched yet, so the page shows no results. A
			// paging request without a search term is turned into an empty search, so the query
			// still runs.
			if ((page != null) && (search == null))
				search = "";
			

			Customer c = db.Customers.First(cust => cust.CustomerID == id && cust.Active);

			ViewBag.CustomerNumber = c.Number;
            ViewBag.CustomerName = c.Name;
			ViewBag.CustomerID = id;
			ViewBag.Search = search;

			if (search != null) {
				bool filterBranchData = IXREMEXUtils.FilterBranchData();
				int[] userBranches = IXREMEXUtils.GetUserBranches(User.Identity.Name);
				// The parameter names must match @query and @locationid in the EXEC text below.
				var plist = new object[] { new SqlParameter() { ParameterName = "query", Value = search }, new SqlParameter { ParameterName = "locationid", Value = id } };

				// The Where runs in memory on the rows the stored procedure returns. With branch
				// filtering on, an entity with a null BranchId is treated as branch 0. It is kept
				// only if the user's branches include 0.
				var equipment = db.ExecuteStoreQuery<ServiceableEntity>("EXEC ixremex.ServiceableEntity_Find @query, @locationid", plist)
					.Where(se => {
						if (filterBranchData) {
							return userBranches.Contains(se.BranchId ?? 0);
						}
						else {
							return true;
						}
					})
					.ToList();

				return View(new PagedList<ServiceableEntity>(size, page ?? 0, equipment, true));

			}
			else 
				return View(new PagedList<ServiceableEntity>(size, page ?? 0, null));
				
		}

		public ActionResult ItemHistory(int id, int? page, int size = 25, string search = null) {
			if ((page != null) && (search == null))
				search = "";
			

			Customer c = db.Customers.First(cust => cust.CustomerID == id && cust.Active);

			ViewBag.CustomerNumber = c.Number;
            ViewBag.CustomerName = c.Name;
			ViewBag.CustomerID = id;
			ViewBag.Search = search;

			if (search != null) {
				// The search term is matched as a substring across the item, make, model, serial
				// number, agent and parent number. The linked equipment's fields are checked only
				// when Equipment is not null. Rows from the same date are ordered by ParentNumber,
				// descending.
				IOrderedQueryable<ItemHistory> history = from h in db.ItemHistory
														 where
															 h.LocationID == id
														  && (h.ParentNumber.Contains(search)
															|| h.Item.Name.Contains(search)
															|| h.Item.Description.Contains(search)
															|| h.Item.Model.Name.Contains(search)
															|| h.Item.Model.Make.Name.Contains(search)
															|| h.SerialNumber.Contains(search)
															|| (h.Equipment != null &&
																(h.Equipment.Number.Contains(search)
																|| h.Equipment.Item.Model.Name.Contains(search)
																|| h.Equipment.Item.Model.Make.Name.Contains(search)
																|| h.Equipment.SerialNumber.Contains(search)))
															|| h.AgentName.Contains(search)
															|| h.AgentNumber.Contains(search))
														 orderby
															 h.Date descending,
															 h.ParentNumber descending
														 select h;

				return View(new PagedList<ItemHistory>(size, page ?? 0, history));
			}
			else {
                return View(new PagedList<ItemHistory>(size, page ?? 0, null));
			}
		}

		public ActionResult Notes(int id, int page = 0, int size = 25) {
			// Unlike the other actions, this one does not check Active. Single throws unless
			// exactly one customer matches. Include loads the note and its details in the same
			// query.
			Customer c = db.Customers.Include("Note").Include("Note.NoteDetails").Single(cust => cust.CustomerID == id);

			ViewBag.CustomerNumber = c.Number;
			ViewBag.CustomerName = c.Name;
			ViewBag.CustomerID = id;

			IEnumerable<NoteType> visibleNoteTypes = IXREMEXUtils.GetUserNoteTypes(User.Identity.Name);

			IXREMEX.UI.Models.Note n = new IXREMEX.UI.Models.Note();
			if (c.Note != null) {
				n.HasValue = true;
				n.PrimaryNote = c.Note.Note;
				n.CreatorID = c.Note.CreatorID;
				n.CreateDate = c.Note.CreateDate;
				n.UpdatorID = c.Note.UpdatorID;
				n.LastUpdate = c.Note.LastUpdate;
				// The details are filtered in memory against the user's visible note types, so
				// detail rows of other types never reach the view. They are copied into new
				// NoteDetail objects and ordered by LastUpdate, newest first.
				n.Details = new PagedList<NoteDetail>(size, page,
					(from nd in c.Note.NoteDetails
					 where visibleNoteTypes.Any(x => x.NoteTypeID == nd.TypeID)
					 select new NoteDetail {
						 Note = nd.Note,
						 TypeID = nd.TypeID,
						 NoteType = nd.NoteType,
						 CreatorID = nd.CreatorID,
						 CreateDate = nd.CreateDate,
						 UpdatorID = nd.UpdatorID,
						 LastUpdate = nd.LastUpdate
					 }).OrderByDescending(nd => nd.LastUpdate), true);
			}
			else {
				// A customer without a note still gets an empty Details page, so the view always
				// has a Details object.
				n.HasValue = false;
				n.Details = new PagedList<NoteDetail>(size, page, null);
			}

			return View(n);
		}
	}

}
