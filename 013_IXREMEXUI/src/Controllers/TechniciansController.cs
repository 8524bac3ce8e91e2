/*
 * Serves the technician pages of the MVC site: details, calls, item history, inventory, notes and
 * unavailability records. Each page action loads the technician by TechnicianID with its Agent and
 * puts the agent number, the preferred full name and the ID into ViewBag for the shared page
 * header. List pages build an ordered query and wrap it in a PagedList with the requested page and
 * size. Unavailability is a chain of calls: UnavailableAdd saves a range, can redirect to
 * UnavailableBackup to choose a covering technician, and otherwise returns to UnavailableHistory.
 */
using System;
using System.Linq;
using System.Net;
using System.Web.Mvc;
using System.Data.Objects;
using System.Web.UI;
using Utils;
using IXREMEX.Core;
using IXREMEX.UI.Models;

namespace IXREMEX.UI.Controllers 
{
	public class TechniciansController : EaControllerBase
	{

        /// <summary>
        /// First throws when no technician has this ID, so an unknown ID fails before any ViewBag
        /// value is set.
        /// </summary>
        public ActionResult Details(int id)
		{
			Technician technician = db.Technicians.Include("Agent").Include("Agent.Note").First(t => t.TechnicianID == id);
			ViewBag.AgentNumber = technician.Agent.AgentNumber;
			ViewBag.AgentName = technician.Agent.PrefFullName;
			ViewBag.TechnicianID = id;
			return View(technician);
		}

		/// <summary>
		/// Unlike the other pages, the lookup here also requires the technician to be Active, so an
		/// inactive technician's calls throw instead of rendering.
		/// </summary>
		public ActionResult Calls(int id, int? page, int size = 25, string filter = "open")
		{
            // A page of -1 is treated as the first page, the same as no page at all.
            if (page == -1) page = 0;

            Technician technician = db.Technicians.Include("Agent").First(t => t.TechnicianID == id && t.Active);
            ViewBag.AgentNumber = technician.Agent.AgentNumber;
            ViewBag.AgentName = technician.Agent.PrefFullName;
            ViewBag.TechnicianID = id;
            ViewBag.Filter = filter;
			string[] strStatuses;
			// ToLower makes the filter case-insensitive: "OKB" becomes "okb" and selects only
			// {"OKB"}, labelled "OK to Invoice". An unrecognised value such as "foo" falls to the
			// default branch and selects all nine statuses.
			switch (filter.ToLower())
			{
				case "open":
					ViewBag.CallFilter = "Open (D, S, P, H)";
					// The open group lists the statuses in the order D, P, S, H, while its label
					// names them as D, S, P, H.
					strStatuses = new String[] {"D", "P", "S", "H"} ;
					break;
				// "closed" covers four statuses, while "c" covers only "C".
				case "closed":
					ViewBag.CallFilter = "Closed (C, CMP, OKB, I)";
					strStatuses = new String[] {"C", "CMP", "OKB", "I"} ;
					break;
				case "x":
					ViewBag.CallFilter = "Canceled";
					strStatuses = new String[] {"X"} ;
					break;
				case "c":
					ViewBag.CallFilter = "Cleared";
					strStatuses = new String[] {"C"} ;
					break;
				case "cmp":
					ViewBag.CallFilter = "Completed";
					strStatuses = new String[] {"CMP"};
					break;
				case "d":
					ViewBag.CallFilter = "Dispatched";
					strStatuses = new String[] {"D"} ;
					break;
				case "i":
					ViewBag.CallFilter = "Invoiced";
					strStatuses = new String[] {"I"} ;
					break;
				case "okb":
					ViewBag.CallFilter = "OK to Invoice";
					strStatuses = new String[] {"OKB"} ;
					break;
				case "h":
					ViewBag.CallFilter = "On Hold";
					strStatuses = new String[] {"H"} ;
					break;
				case "p":
					ViewBag.CallFilter = "Pending";
					strStatuses = new String[] {"P"} ;
					break;
				case "s":
					ViewBag.CallFilter = "Scheduled";
					strStatuses = new String[] {"S"} ;
					break;
				default:
					ViewBag.CallFilter = "All calls";
					strStatuses = new String[] { "X", "C", "CMP", "D", "I", "OKB", "H", "P", "S" };
					break;
			}

			// A call belongs to the technician as its main technician or as one of its assistants.
			// The status list becomes part of the database query, and the newest calls come first.
			var calls = db.Calls
				.Where(c => (c.TechnicianID == id || c.Assistants.Any(a=>a.TechnicianID==id))
					&& strStatuses.Contains(c.Status))
				.OrderByDescending(c => c.Date);
			return View(new PagedList<Call>(size, page ?? 0, calls));
		}


		public ActionResult ItemHistory(int id, int? page, int size=25, string search = null)
		{
			// A first visit with neither page nor search runs no query. Once a page is requested
			// without a search term, search becomes "" so the filtered query still runs.
			if (page != null && search == null)
			{
				search = "";
			}
			Technician technician = db.Technicians.Include("Agent").First(t => t.TechnicianID == id);
			ViewBag.AgentNumber = technician.Agent.AgentNumber;
			ViewBag.AgentName = technician.Agent.PrefFullName;
			ViewBag.TechnicianID = id;
			ViewBag.Search = search;
			if (search != null)
			{
				// The query matches on AgentID against the technician ID and keeps only
				// service-call entries. The text can match the parent number, the item, its model
				// or make, the serial number, the customer, or the linked equipment.
				IOrderedQueryable<ItemHistory> history = db.ItemHistory
					.Where(h =>  h.AgentID == id
						&& h.Type == (int)ItemHistoryEntryType.ServiceCall
						&& (h.ParentNumber.Contains(search)
							|| h.Item.Name.Contains(search)
							|| h.Item.Description.Contains(search)
							|| h.Item.Model.Name.Contains(search)
							|| h.Item.Model.Make.Name.Contains(search)
							|| h.SerialNumber.Contains(search)
							|| h.Customer.Name.Contains(search)
							|| h.Customer.Number.Contains(search)
							|| h.Equipment != null && (h.Equipment.Number.Contains(search)
								|| h.Equipment.Item.Model.Name.Contains(search)
								|| h.Equipment.Item.Model.Make.Name.Contains(search)
								|| h.Equipment.SerialNumber.Contains(search)
							)
						)).OrderByDescending(h=>h.Date);

				return View(new PagedList<ItemHistory>(size, page ?? 0, history));
			}
			// With no search yet, the page gets an empty PagedList built from only the size and
			// page.
			return View(new PagedList<ItemHistory>(size, page ?? 0));

		}

		public ActionResult Inventory(int id, int? page, int size=25, string search = null)
		{
			// This uses the same rule as ItemHistory: a page without a search term becomes an
			// empty search, so the list still loads.
			if (page != null && search == null)
			{
				search = "";
			}
			Technician technician = db.Technicians.Include("Agent").First(t => t.TechnicianID == id);
			ViewBag.AgentNumber = technician.Agent.AgentNumber;
			ViewBag.AgentName = technician.Agent.PrefFullName;
			ViewBag.TechnicianID = id;
			ViewBag.Search = search;

			if (search != null)
			{
				// The technician's items are those of the equipment assigned to them, matched by
				// name or description; an empty search matches them all.
				var tools = db.Items
					.Where(i => i.Equipment.Any(e => e.TechnicianID == id)
						&& (i.Name.Contains(search) || i.Description.Contains(search)))
					.OrderBy(i => i.Name);
				return View(new PagedList<Item>(size, page ?? 0, tools));
			}

			return View(new PagedList<Item>(size, page ?? 0));

		}

		/// <summary>
		/// Single throws when no technician, or more than one, matches the ID.
		/// </summary>
		public ActionResult Notes(int id, int page = 0, int size=25)
		{
			Technician technician = db.Technicians
				.Include("Agent")
				.Include("Agent.Note")
				.Include("Agent.Note.NoteDetails")
				.Single(t => t.TechnicianID == id);

			ViewBag.AgentNumber = technician.Agent.AgentNumber;
			ViewBag.AgentName = technician.Agent.PrefFullName;
			ViewBag.TechnicianID = id;

			// Only detail lines whose TypeID is among the note types returned for the current
			// login are shown.
			var visibleNoteTypes = IXREMEXUtils.GetUserNoteTypes(User.Identity.Name);

			// Copy data into a separate class so pager can be included
			Note note = new Note();

			if (technician.Agent.Note != null)
			{
				note.HasValue = true;
				note.PrimaryNote = technician.Agent.Note.Note;
				note.CreatorID = technician.Agent.Note.CreatorID;
				note.CreateDate = technician.Agent.Note.CreateDate;
				note.UpdatorID = technician.Agent.Note.UpdatorID;
				note.LastUpdate = technician.Agent.Note.LastUpdate;
				// The details are filtered, copied and sorted from the collection already loaded
				// by the Include calls, newest LastUpdate first, before paging.
				note.Details = new PagedList<NoteDetail>(size, page, technician.Agent.Note.NoteDetails
					.Where(x => visibleNoteTypes.Any(y => y.NoteTypeID == x.TypeID))
					.Select(
						nd => new NoteDetail()
						{
							Note = nd.Note,
							TypeID = nd.TypeID,
							NoteType = nd.NoteType,
							CreatorID = nd.CreatorID,
							CreateDate = nd.CreateDate,
							UpdatorID = nd.UpdatorID,
							LastUpdate = nd.LastUpdate,
						}
					).OrderByDescending(nd => nd.LastUpdate), true);
			}
			else
			{
				note.HasValue = false;
				// A technician without a note still gets an empty Details list, so the view always
				// has a pager object.
				note.Details = new PagedList<NoteDetail>(size, page, null);
			}

			return View(note);
		}

		public ActionResult UnavailableHistory(int id)
		{
			Technician technician = db.Technicians.Include("Agent").Include("Agent.UnavailableHistory").Include("Agent.UnavailableHistory.ActivityCode").Include("Agent.UnavailableHistory.BackupTechnician").First(t => t.TechnicianID == id);
			ViewBag.AgentNumber = technician.Agent.AgentNumber;
			ViewBag.AgentName = technician.Agent.PrefFullName;
			ViewBag.TechnicianID = id;

			//--- have to fully load all *future* ranges to include in view 

			var futureRanges = technician.Agent.UnavailableHistory.Where(ua => (ua.UnavailableTo > DateTime.Today)).OrderBy(ua => ua.UnavailableFrom).ThenBy(ua => ua.UnavailableTo);
			return View(futureRanges);
		}
		
		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableAdd(int id)
		{
			// A new form starts with both dates at the current time and with no backup requested.
			var entry = new UnavailableEntry();
			entry.AgentID = id;
			entry.FromDate = DateTime.Now;
			entry.ToDate = DateTime.Now;
			entry.UseBackupTechnician = false;
			return View(entry);
		}

		[HttpPost]
		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableAdd(int id, UnavailableEntry model)
		{
			if (ModelState.IsValid)
			{
				var unAvailable = new AgentUnavailableHistory();
				unAvailable.AgentID = id;
				unAvailable.ActivityCodeID = model.ActivityCodeID;
				unAvailable.UnavailableFrom = model.FromDate;
				unAvailable.UnavailableTo = model.ToDate;
				unAvailable.Description = model.Description;
				unAvailable.CreatorID = User.Identity.Name;
				unAvailable.CreateDate = DateTime.Now;
				unAvailable.UpdatorID = User.Identity.Name;
				unAvailable.LastUpdate = DateTime.Now;
				db.AgentUnavailableHistory.AddObject(unAvailable);
				// The redirect to UnavailableBackup reads the new entry's UnavailableHistoryID, so
				// it comes after SaveChanges. An invalid form is shown again with the values that
				// were entered.
				db.SaveChanges();
				if (model.UseBackupTechnician)
				{
					return RedirectToAction("UnavailableBackup", new { id = unAvailable.UnavailableHistoryID });
				}
				else
				{
					return RedirectToAction("UnavailableHistory", new { id = id });
				}
			}
			return View(model);
		}

		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableEdit(int id)
		{
			AgentUnavailableHistory unavailableEntry = db.AgentUnavailableHistory.Single(ua => ua.UnavailableHistoryID == id);
			return View(unavailableEntry);
		}

		[HttpPost]
		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableEdit(int id, UnavailableEntry model)
		{
			return View();
		}

		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableDelete(int id)
		{
			AgentUnavailableHistory unavailableEntry = db.AgentUnavailableHistory.Single(ua => ua.UnavailableHistoryID == id);
			return View(unavailableEntry);
		}

		[HttpPost]
		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableDelete(int id, FormCollection form)
		{
			return View();
		}

		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableBackup(int id)
		{
			AgentUnavailableHistory unavailableEntry = db.AgentUnavailableHistory.Single(ua => ua.UnavailableHistoryID == id);
			var myGroupTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
			// Candidates are the technicians visible to the current login in Push mode, sorted by
			// agent number. The technician whose ID equals the entry's AgentID is left out.
			var backupTechs = db.Technicians
				.Include("Agent")
				.Include("Agent.UnavailableHistory")
				.Where(t => myGroupTechIDs.Contains(t.TechnicianID) && t.TechnicianID != unavailableEntry.AgentID)
				.OrderBy(t => t.Agent.AgentNumber);
			return View(backupTechs);
		}

		[HttpPost]
		[IxremexAuthorization(Roles = "Technicians_Unavailable")]
		public ActionResult UnavailableBackup(int id, FormCollection form)
		{
			AgentUnavailableHistory unavailableEntry = db.AgentUnavailableHistory.Single(ua => ua.UnavailableHistoryID == id);
			// int.Parse throws when the posted backupid is missing or not a number.
			int backupId = int.Parse(form["backupid"]);
			var myGroupTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
			// The same rules as the GET list are checked again on the posted value. For example, a
			// backupid equal to the entry's AgentID, or one outside the caller's group, returns
			// 400 and nothing is saved.
			if (backupId == unavailableEntry.AgentID || !myGroupTechIDs.Contains(backupId))
			{
				return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
			}
			unavailableEntry.BackupTechnicianID = backupId;
			db.SaveChanges();
			return View();
		}
	}
}
