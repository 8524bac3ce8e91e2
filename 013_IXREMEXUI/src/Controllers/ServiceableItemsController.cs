/*
 * Serves the web pages for a serviceable item: picking a location for it and, for a chosen item
 * and location, its summary, calls, history and notes. Each per-location action first calls the
 * private loader, which reads the item, the location customer and contract counts, then puts the
 * item name and both ids in ViewBag for the views. Lists go out as PagedList pages built from a
 * page size and a page number that defaults to 0. The location and history searches return an
 * empty page until a search string is present, so the first visit runs no query.
 */
using IXREMEX.Core;
using IXREMEX.UI.Models;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Utils;

namespace IXREMEX.UI.Controllers
{
    public class ServiceableItemsController : EaControllerBase
    {
        public ActionResult SelectLocation(int id, int? page, int size = 25, string search = "")
        {
            // A paging request with no search text is treated as an empty search, so moving
            // between pages keeps listing results instead of falling back to the empty page below.
            if (page != null && search == null)
                search = "";
            ViewBag.ServiceableItemID = id;
            ViewBag.Search = search;
            if (search != null)
            {
                var parameters = new[]{
                        new SqlParameter {ParameterName = "serviceableitemid", Value = id},
                        new SqlParameter {ParameterName = "query", Value = search ?? ""}
                    };

                // The branch flag and the user's branches are read once, before the query, and are
                // then used in the per-customer test below.
                bool filterBranchData = IXREMEXUtils.FilterBranchData();
                int[] userBranches = IXREMEXUtils.GetUserBranches(User.Identity.Name);

                // The stored procedure returns all candidate locations, and branch filtering then
                // runs in memory. A customer is kept when filtering is off, when it is shown in
                // all branches, or when its branch is one of the user's. For example, with
                // filtering on and branches {2, 5}, a branch 3 customer is dropped unless
                // ShowInAllBranches is set. Because the filtering happens before paging, the page
                // count covers only visible customers.
                List<Customer> customerList = db.ExecuteStoreQuery<Customer>("EXEC ixremex.ServiceableItem_FindLocations @serviceableitemid, @query", "Customers", MergeOption.NoTracking, parameters).Where(cu => !(filterBranchData && !(cu.ShowInAllBranches || userBranches.Contains(cu.BranchID)))).ToList();

                return View(new PagedList<Customer>(size, page ?? 0, customerList, true));
            }
            else
                return View(new PagedList<Customer>(size, page ?? 0));
        }

        /// <summary>
        /// Builds the shared model for the per-location pages. Single throws if the item or the
        /// customer is not found, so every action that calls this fails on a bad id rather than
        /// rendering a partial page.
        /// </summary>
        private ServiceableItemDetails GetServiceableItemDetails(int itemid, int locationid)
        {
            var details = new ServiceableItemDetails();
			details.ServiceableItem = db.ServiceableItems.Single(si => si.ItemID == itemid);
			details.Location = db.Customers.Single(c => c.CustomerID == locationid);

			// The equipment id is sent as database NULL; only the item and location ids carry
			// values.
			var parameters = new[]{
				new SqlParameter("@EquipmentID", System.DBNull.Value), 
				new SqlParameter("@ServiceableItemID", itemid), 
				new SqlParameter("@LocationID", locationid) 
			};

            // The counts function is expected to return exactly one row; Single throws on zero or
            // several.
            var counts = db.ExecuteStoreQuery<ServiceableEntityContractCounts>(
                @"SELECT * FROM ixremex.ServiceableEntityContractCounts(@EquipmentID, @ServiceableItemID, @LocationID)", 
                parameters).Single();

            details.ActiveContractCount = counts.ActiveContractCount;
            details.InactiveContractCount = counts.InactiveContractCount;
            details.PendingContractCount = counts.PendingContractCount;

			return details;
        }

        public ActionResult Details(int id, int locationid)
        {
			ServiceableItemDetails model = this.GetServiceableItemDetails(id, locationid);

			ViewBag.ServiceableItemName = model.ServiceableItem.Name;
			ViewBag.ServiceableItemID = id;
			ViewBag.LocationID = locationid;

			return View(model);
        }

        /// <summary>
        /// Lists the calls for the item at the location, narrowed by a status filter and shown
        /// newest first.
        /// </summary>
        public ActionResult Calls(int id, int locationid, int? page, int size = 25, string filter = "all")
		{
			ServiceableItemDetails model = this.GetServiceableItemDetails(id, locationid);

			ViewBag.ServiceableItemName = model.ServiceableItem.Name;
			ViewBag.ServiceableItemID = id;
			ViewBag.LocationID = locationid;

			string[] strStatuses;
			// The filter is matched case-insensitively. For example, "Closed" selects C, CMP, OKB
			// and I, while any unknown value falls to the default, which lists all nine statuses.
			switch (filter.ToLower())
			{
				case "open": ViewBag.CallFilter = "Open (D, S, P, H)"; strStatuses = new string[] {"D", "P", "S", "H"}; break;
				case "closed": ViewBag.CallFilter = "Closed (C, CMP, OKB, I)"; strStatuses = new string[] {"C", "CMP", "OKB", "I"}; break;
				case "x": ViewBag.CallFilter = "Canceled"; strStatuses = new string[] { "X" }; break;
				case "c": ViewBag.CallFilter = "Cleared"; strStatuses = new string[] { "C" }; break;
				case "cmp": ViewBag.CallFilter = "Completed"; strStatuses = new string[] { "CMP" }; break;
				case "d": ViewBag.CallFilter = "Dispatched"; strStatuses = new string[] { "D" }; break;
				case "i": ViewBag.CallFilter = "Invoiced"; strStatuses = new string[] { "I" }; break;
				case "okb": ViewBag.CallFilter = "OK to Invoice"; strStatuses = new string[] { "OKB" }; break;
				case "h": ViewBag.CallFilter = "On Hold"; strStatuses = new string[] { "H" }; break;
				case "p": ViewBag.CallFilter = "Pending"; strStatuses = new string[] { "P" }; break;
				case "s": ViewBag.CallFilter = "Scheduled"; strStatuses = new string[] { "S" }; break;
				default:
					ViewBag.CallFilter = "All calls"; strStatuses = new string[] { "X", "C", "CMP", "D", "I", "OKB", "H", "P", "S" }; break;
            }

			// The status array goes into the query as a membership test, and ordering is by call
			// date, newest first. The query is not run here; PagedList receives it unexecuted.
			var calls = db.Calls.Where(c => c.ServiceableItemID == id && c.LocationID == locationid && strStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);

			return View(new PagedList<Call>(size, page ?? 0, calls));
        }

        /// <summary>
        /// Search defaults to null here, unlike SelectLocation, so an item's first history visit
        /// shows an empty page until a search or a page is requested.
        /// </summary>
        public ActionResult ItemHistory(int id, int locationid, int? page, int size = 25, string search = null)
        {
            if (page != null && search == null)
                search = "";

            ServiceableItemDetails model = this.GetServiceableItemDetails(id, locationid);

            ViewBag.ServiceableItemName = model.ServiceableItem.Name;
            ViewBag.ServiceableItemID = id;
            ViewBag.LocationID = locationid;
            ViewBag.Search = search;

            if (search != null)
            {
                // A row matches when the search text is a substring of any one of the listed
                // fields. An empty search matches every row for the item and location.
                var matches = db.ItemHistory.Where(h => h.ServiceableItemID == id && h.LocationID == locationid && 
                    (h.ParentNumber.Contains(search) || // Entered as Number by User
                     h.Item.Name.Contains(search) || // From Item
                     h.Item.Description.Contains(search) || // From Item
                     h.Item.Model.Name.Contains(search) || // From Item
                     h.Item.Model.Make.Name.Contains(search) || // From Item
                     h.SerialNumber.Contains(search) || // From Item
                     h.AgentName.Contains(search) || // From Contract
                     h.AgentNumber.Contains(search) // From Contract
                ))
                    .OrderByDescending(h => h.Date).ThenByDescending(h => h.ParentNumber);

                return View(new PagedList<ItemHistory>(size, page ?? 0, matches));
            }
            return View(new PagedList<ItemHistory>(size, page ?? 0));
        }

        /// <summary>
        /// Shows one note with its paged details, taken from the item, its make or its model
        /// depending on type. The "si" case and any unrecognised type both show the item's own
        /// note.
        /// </summary>
        public ActionResult Notes(int id, int locationid,  string type = "si", int page = 0, int size = 25)
        {
            ServiceableItemDetails model = this.GetServiceableItemDetails(id, locationid);
            // The item may have no model, in which case the make and model cases stop after
            // setting NoteType.
            var itemModel = model.ServiceableItem.Model;

            ViewBag.ServiceableItemName = model.ServiceableItem.Name;
            ViewBag.ServiceableItemID = id;
            ViewBag.LocationID = locationid;

            ViewBag.Type = type;
            ViewBag.HasModel = itemModel != null;

            // Only note details whose type id appears in this user's visible note types are shown,
            // in all three cases.
            var visibleNoteTypes = IXREMEXUtils.GetUserNoteTypes(User.Identity.Name);

            // The note starts empty, and each case fills it only when its entity has a note
            // attached.
            var n = new Note { HasValue = false };
            var i = model.ServiceableItem;
            switch (type.ToLower())
            {
                case "si":
                default:
                    ViewBag.NoteType = "ServiceableItem";
                    ViewBag.EntityNumber = i.Name;
                    if (i.Note != null)
                    {
                        n.HasValue = true;
                        n.PrimaryNote = i.Note.Note;
                        n.CreatorID = i.Note.CreatorID;
                        n.CreateDate = i.Note.CreateDate;
                        n.UpdatorID = i.Note.UpdatorID;
                        n.LastUpdate = i.Note.LastUpdate;
                        // Details are copied into fresh NoteDetail objects, filtered to the
                        // visible types and ordered by last update, newest first, before paging.
                        n.Details = new PagedList<NoteDetail>(size, page, i.Note.NoteDetails
                            .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID == x.TypeID))
                            .Select(nd => new NoteDetail
                        {
                            Note = nd.Note,
                            TypeID = nd.TypeID,
                            NoteType = nd.NoteType,
                            CreatorID = nd.CreatorID,
                            CreateDate = nd.CreateDate,
                            UpdatorID = nd.UpdatorID,
                            LastUpdate = nd.LastUpdate
                        }).OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;

                case "ma":
                    var m = itemModel;
                    ViewBag.NoteType = "Make";
                    // When there is no model, EntityNumber stays unset, and the note remains
                    // empty.
                    if (m == null)
                        break;
                    ViewBag.EntityNumber = m.Make.Name;
                    if (m.Make.Note != null)
                    {
                        n.HasValue = true;
                        n.PrimaryNote = m.Make.Note.Note;
                        n.CreatorID = m.Make.Note.CreatorID;
                        n.CreateDate = m.Make.Note.CreateDate;
                        n.UpdatorID = m.Make.Note.UpdatorID;
                        n.LastUpdate = m.Make.Note.LastUpdate;
                        // Same copy, filter and ordering as the item case, applied to the make's
                        // note.
                        n.Details = new PagedList<NoteDetail>(size, page, m.Make.Note.NoteDetails
                            .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID == x.TypeID))
                            .Select(nd => new NoteDetail
                        {
                            Note = nd.Note,
                            TypeID = nd.TypeID,
                            NoteType = nd.NoteType,
                            CreatorID = nd.CreatorID,
                            CreateDate = nd.CreateDate,
                            UpdatorID = nd.UpdatorID,
                            LastUpdate = nd.LastUpdate
                        }).OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;

                case "mo":
                    var mo = itemModel;
                    ViewBag.NoteType = "Model";
                    if (mo == null)
                        break;
                    ViewBag.EntityNumber = mo.Name;
                    if (mo.Note != null)
                    {
                        n.HasValue = true;
                        n.PrimaryNote = mo.Note.Note;
                        n.CreatorID = mo.Note.CreatorID;
                        n.CreateDate = mo.Note.CreateDate;
                        n.UpdatorID = mo.Note.UpdatorID;
                        n.LastUpdate = mo.Note.LastUpdate;
                        // Same copy, filter and ordering as the item case, applied to the model's
                        // note.
                        n.Details = new PagedList<NoteDetail>(size, page, mo.Note.NoteDetails
                            .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID == x.TypeID))
                            .Select(nd => new NoteDetail
                        {
                            Note = nd.Note,
                            TypeID = nd.TypeID,
                            NoteType = nd.NoteType,
                            CreatorID = nd.CreatorID,
                            CreateDate = nd.CreateDate,
                            UpdatorID = nd.UpdatorID,
                            LastUpdate = nd.LastUpdate
                        }).OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;
            }

            // When no note was found, an empty page is supplied so the view always receives a
            // Details list.
            if (n.Details == null)
                n.Details = new PagedList<NoteDetail>(size, page);
            return View(n);
        }
    }
}
