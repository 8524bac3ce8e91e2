/*
 * Serves the pages for one active equipment record: its details, its service calls, its item
 * history and its notes. Every action first calls GetEquipmentDetails, which loads the equipment,
 * resolves its location and fills in contract counts from a store function. Each action then puts
 * the equipment number and ID in ViewBag for the shared page header and passes its own model to
 * the view. The list pages wrap their query in a PagedList built from a page size (25 by default)
 * and a zero-based page index.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Web.Mvc;
using System.Data.SqlClient;
using IXREMEX.Core;
using IXREMEX.UI.Models;
using System.Net.Http;
using IXREMEX.AuthManager;
using Utils;
using System.Web.UI;
using System.Net.Http.Headers;
using System.Web;

namespace IXREMEX.UI.Controllers
{
    public class EquipmentController : EaControllerBase
    {
        /// <summary>
        /// Builds the model shared by all actions. First throws when no active equipment has this
        /// ID, so every action fails for a missing or inactive record instead of rendering an empty
        /// page.
        /// </summary>
        private EquipmentDetails GetEquipmentDetails(int equipmentid)
        {
            EquipmentDetails ed = new EquipmentDetails();
            ed.Equipment = db.Equipment.First(eq => eq.EquipmentID == equipmentid && eq.Active);
            // Location falls back to the customer when the equipment has no separate location.
            // That record's CustomerID is what gets passed as @LocationID below.
            ed.Location = ed.Equipment.Location ?? ed.Equipment.Customer;

            // The serviceable item parameter is sent as SQL NULL rather than omitted, because the
            // function call names all three parameters.
            SqlParameter[] parameters ={
                new SqlParameter("@EquipmentID", equipmentid),
                new SqlParameter("@ServiceableItemID", DBNull.Value),
                new SqlParameter("@LocationID", ed.Location.CustomerID)
            };

            // Single requires the table-valued function to return exactly one row. Zero or several
            // rows throw instead of leaving the counts at zero.
            var counts = db.ExecuteStoreQuery<ServiceableEntityContractCounts>("SELECT * FROM ixremex.ServiceableEntityContractCounts(@EquipmentID, @ServiceableItemID, @LocationID)", parameters).Single();

            ed.ActiveContractCount = counts.ActiveContractCount;
            ed.InactiveContractCount = counts.InactiveContractCount;
            ed.PendingContractCount = counts.PendingContractCount;

            return ed;
        }

        /// <summary>
        /// Shows the equipment header and contract counts. All the data comes from
        /// GetEquipmentDetails.
        /// </summary>
        public ActionResult Details(int id)
        {
            var equipmentDetails = GetEquipmentDetails(id);

            ViewBag.EquipmentNumber = equipmentDetails.Equipment.Number;
            ViewBag.EquipmentID = id;

            return View(equipmentDetails);
        }

        /// <summary>
        /// Lists service calls for the equipment, filtered by a status code or group. A missing
        /// page becomes page 0.
        /// </summary>
        public ActionResult Calls(int id, int? page, int size = 25, string filter = "all")
        {
            var equipmentDetails = GetEquipmentDetails(id);

            ViewBag.EquipmentNumber = equipmentDetails.Equipment.Number;
            ViewBag.EquipmentID = id;

            IOrderedQueryable<Call> calls;
            // The filter is matched case-insensitively; for example "OPEN" lowers to "open" and
            // selects statuses D, P, S and H. Any value without its own case, including the
            // default "all", falls through to the full status list.
            switch (filter.ToLower())
            {
                case "open":
                    ViewBag.CallFilter = "Open (D, S, P, H)";
                    // Each status array is used with Contains, which LINQ to Entities turns into
                    // an IN list on Status. Every branch sorts the newest Date first.
                    string[] openStatuses = { "D", "P", "S", "H" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && openStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "closed":
                    // The "closed" group is C, CMP, OKB and I. Canceled (X) calls belong to
                    // neither the open nor the closed group.
                    ViewBag.CallFilter = "Closed (C, CMP, OKB, I)";
                    string[] closedStatuses = { "C", "CMP", "OKB", "I" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && closedStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "x":
                    ViewBag.CallFilter = "Canceled";
                    string[] xStatuses = { "X" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && xStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "c":
                    ViewBag.CallFilter = "Cleared";
                    string[] cStatuses = { "C" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && cStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "cmp":
                    ViewBag.CallFilter = "Completed";
                    string[] cmpStatuses = { "CMP" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && cmpStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "d":
                    ViewBag.CallFilter = "Dispatched";
                    string[] dStatuses = { "D" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && dStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "i":
                    ViewBag.CallFilter = "Invoiced";
                    string[] iStatuses = { "I" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && iStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "okb":
                    ViewBag.CallFilter = "OK to Invoice";
                    string[] okbStatuses = { "OKB" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && okbStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "h":
                    ViewBag.CallFilter = "On Hold";
                    string[] hStatuses = { "H" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && hStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "p":
                    ViewBag.CallFilter = "Pending";
                    string[] pStatuses = { "P" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && pStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                case "s":
                    ViewBag.CallFilter = "Scheduled";
                    string[] sStatuses = { "S" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && sStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
                default:
                    ViewBag.CallFilter = "All calls";
                    // "All calls" means only these nine codes. A call whose status is not in this
                    // list appears under no filter at all.
                    string[] allStatuses = { "X", "C", "CMP", "D", "I", "OKB", "H", "P", "S" };
                    calls = db.Calls.Where(c => c.EquipmentID == id && allStatuses.Contains(c.Status)).OrderByDescending(c => c.Date);
                    break;
            }

            // The query is handed to PagedList unexecuted, so paging with size and page index is
            // applied to the ordered query. For example, page null with size 25 gives page 0 of 25
            // rows.
            return View(new PagedList<Call>(size, page.HasValue == true ? page.Value : 0, calls));
        }

        /// <summary>
        /// Searches the equipment's item history across several text fields. With no page and no
        /// search, which is the first visit, no query runs.
        /// </summary>
        public ActionResult ItemHistory(int id, int? page, int size = 25, string search = null)
        {
            // A paged request with no search term is turned into an empty search. The query below
            // then runs with an empty term instead of falling into the null branch that shows
            // nothing.
            if (page.HasValue && search == null)
            {
                search = string.Empty;
            }

            var equipmentDetails = GetEquipmentDetails(id);

            ViewBag.EquipmentNumber = equipmentDetails.Equipment.Number;
            ViewBag.EquipmentID = id;
            // ViewBag.Search keeps the term, or null on the first visit, so the view can tell "not
            // searched yet" apart from an empty-string search.
            ViewBag.Search = search;

            if (search != null)
            {
                // The term is matched as a substring against parent number, item name, item
                // description, model and make names, serial number and agent name and number.
                // Results are ordered by date descending, then by parent number descending within
                // the same date.
                var itemHistory = db.ItemHistory.Where(h => h.EquipmentID == id && 
                    (h.ParentNumber.Contains(search) || 
                    h.Item.Name.Contains(search) ||
                    h.Item.Description.Contains(search) ||
                    h.Item.Model.Name.Contains(search) ||
                    h.Item.Model.Make.Name.Contains(search) ||
                    h.SerialNumber.Contains(search) ||
                    h.AgentName.Contains(search) ||
                    h.AgentNumber.Contains(search)
                     )).OrderByDescending(h => h.Date).ThenByDescending(h => h.ParentNumber);

                return View(new PagedList<ItemHistory>(size, page.HasValue == true ? page.Value : 0, itemHistory));
            }
            else
            {
                // A null source gives the view an empty paged list rather than a null model.
                return View(new PagedList<ItemHistory>(size, page.HasValue == true ? page.Value : 0, null));
            }
        }

        /// <summary>
        /// Shows the note attached to the equipment or to a related entity chosen by type: "eq" for
        /// the equipment, "it" for its item, "ma" for the make, "mo" for the model. Here page is a
        /// plain int that defaults to 0.
        /// </summary>
        public ActionResult Notes(int id, string type = "eq", int page = 0, int size = 25)
        {
            var equipmentDetails = GetEquipmentDetails(id);

            ViewBag.EquipmentNumber = equipmentDetails.Equipment.Number;
            ViewBag.EquipmentID = id;
            ViewBag.Type = type;

            // The note types visible to the signed-in user, looked up by user name. Only detail
            // entries whose TypeID matches one of these are shown.
            IEnumerable<NoteType> visibleNoteTypes = IXREMEXUtils.GetUserNoteTypes(this.User.Identity.Name);

            // HasValue stays false unless the chosen entity has a note. The view can use it to
            // tell "no note" apart from a note with no visible details.
            Models.Note notes = new Models.Note();
            notes.HasValue = false;
            var eq = equipmentDetails.Equipment;

            // As in Calls, type is compared in lower case.
            switch (type.ToLower())
            {
                // "eq" shares its branch with default, so any unrecognised type shows the
                // equipment note.
                case "eq":
                default:
                    ViewBag.NoteType = "Equipment";
                    ViewBag.EntityNumber = eq.Number;
                    // Without a note, only the ViewBag labels are set. Details is filled later
                    // with an empty list.
                    if(eq.Note != null)
                    {
                        notes.HasValue = true;
                        notes.PrimaryNote = eq.Note.Note;
                        notes.CreatorID = eq.Note.CreatorID;
                        notes.CreateDate = eq.Note.CreateDate;
                        notes.UpdatorID = eq.Note.UpdatorID;
                        notes.LastUpdate = eq.Note.LastUpdate;
                        // Detail rows are filtered to the user's visible types, copied into the UI
                        // NoteDetail model and sorted by LastUpdate, newest first, before paging.
                        notes.Details = new PagedList<Models.NoteDetail>(size, page, eq.Note.NoteDetails
                              .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID.Equals(x.TypeID)))
                              .Select(nd => new Models.NoteDetail {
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
                case "it":
                    ViewBag.NoteType = "Item";
                    // The item, make and model branches reach their entity through the equipment's
                    // Item, then Model, then Make navigation chain.
                    ViewBag.EntityNumber = eq.Item.Name;
                    if(eq.Item.Note != null)
                    {
                        notes.HasValue = true;
                        notes.PrimaryNote = eq.Item.Note.Note;
                        notes.CreatorID = eq.Item.Note.CreatorID;
                        notes.CreateDate = eq.Item.Note.CreateDate;
                        notes.UpdatorID = eq.Item.Note.UpdatorID;
                        notes.LastUpdate = eq.Item.Note.LastUpdate;
                        notes.Details = new PagedList<Models.NoteDetail>(size, page, eq.Item.Note.NoteDetails
                              .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID.Equals(x.TypeID)))
                              .Select(nd => new Models.NoteDetail {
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
                    ViewBag.NoteType = "Make";
                    // For "ma" the header shows the make name, reached through the equipment's
                    // item and model.
                    ViewBag.EntityNumber = eq.Item.Model.Make.Name;
                    if(eq.Item.Model.Make.Note != null)
                    {
                        notes.HasValue = true;
                        notes.PrimaryNote = eq.Item.Model.Make.Note.Note;
                        notes.CreatorID = eq.Item.Model.Make.Note.CreatorID;
                        notes.CreateDate = eq.Item.Model.Make.Note.CreateDate;
                        notes.UpdatorID = eq.Item.Model.Make.Note.UpdatorID;
                        notes.LastUpdate = eq.Item.Model.Make.Note.LastUpdate;
                        notes.Details = new PagedList<Models.NoteDetail>(size, page, eq.Item.Model.Make.Note.NoteDetails
                              .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID.Equals(x.TypeID)))
                              .Select(nd => new Models.NoteDetail {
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
                    ViewBag.NoteType = "Model";
                    ViewBag.EntityNumber = eq.Item.Model.Name;
                    if(eq.Item.Model.Note != null)
                    {
                        notes.HasValue = true;
                        notes.PrimaryNote = eq.Item.Model.Note.Note;
                        notes.CreatorID = eq.Item.Model.Note.CreatorID;
                        notes.CreateDate = eq.Item.Model.Note.CreateDate;
                        notes.UpdatorID = eq.Item.Model.Note.UpdatorID;
                        notes.LastUpdate = eq.Item.Model.Note.LastUpdate;
                        notes.Details = new PagedList<Models.NoteDetail>(size, page, eq.Item.Model.Note.NoteDetails
                              .Where(x => visibleNoteTypes.Any(y => y.NoteTypeID.Equals(x.TypeID)))
                              .Select(nd => new Models.NoteDetail {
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

            // Any branch that found no note leaves Details null. It is replaced with an empty
            // paged list so the view always gets a list to render.
            if(notes.Details == null)
            {
                notes.Details = new PagedList<Models.NoteDetail>(size, page, null);
            }

            return View(notes);
        }
    }
}
