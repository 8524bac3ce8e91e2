/*
 * Serves the web pages that show one service call and change it: placing and releasing holds,
 * scheduling, reassigning the technician, adding and removing assistants, cancelling, browsing
 * notes of the call and its linked records, and creating a new call for a customer location. Most
 * changes follow one pattern. A GET action loads the call through the inherited db context and
 * fills ViewBag for a confirmation view. The matching POST repeats the rights check, runs a stored
 * procedure with SqlParameter values, optionally emails the technician, and redirects to Details.
 * A failed procedure adds a model error and redisplays the form; a failed email instead goes to
 * EmailError after the change has already been made.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Web.Mvc;
using IXREMEX.Core;
using IXREMEX.UI.Models;
using Utils;

namespace IXREMEX.UI.Controllers
{
    /// <summary>
    /// Holds no fields of its own; each request works only on db and ViewBag, so every value a view
    /// needs must be set again in each action that renders it, including the error paths of the
    /// POST actions.
    /// </summary>
    public class CallsController : EaControllerBase
    {
        /// <summary>
        /// Shows a call and computes the flags that decide which actions the view offers. Each flag
        /// needs both a role and a status from a fixed set: set hold on P, S or H; release only on
        /// H; schedule on P or S; reassign on P, S or H, and only when the call's technician is
        /// pullable; assistants and cancel on D, P, S or H. For example, a user holding
        /// Calls_Schedule who views a call in status H gets CanSchedule false.
        /// </summary>
        public ActionResult Details(Int32 id)
        {
            // First throws when no call has this id, so an unknown id fails the request rather
            // than rendering an empty page.
            Call call = db.Calls.First(c => (c.CallID == id));
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.CallID = id;

            // The two visibility flags are combined with a bitwise OR so the list covers
            // technicians visible in push mode as well as those visible in pull mode.
            var managedTechs = IXREMEXUtils.GroupTechsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push | IXREMEXUtils.VisibilityMode.Pull);
            ViewBag.ManagedTechs = managedTechs;
            // The match compares each managed entry's AgentID with the call's TechnicianID. When
            // nothing matches, techDetail is null and the call's technician counts as not managed.
            var techDetail = managedTechs.FirstOrDefault(x => x.AgentID == call.TechnicianID);
            ViewBag.TechIsManaged = techDetail != null;
            // Null-conditional access leaves canPull null for an unmanaged technician; the
            // reassign flag below turns that null into false.
            var canPull = techDetail?.CanPull;
            
            // Calls already in status H still get the set-hold flag; SetHold then offers only
            // codes that are not already open on the call.
            ViewBag.CanSetHold = User.IsInRole("Calls_HoldSet") && (call.Status == "P" || call.Status == "S"  || call.Status == "H");
            // Release also needs the current hold code to not require security, or the user to
            // hold the Edit right on ShOnHoldSetRelease. Because && short-circuits, the hold code
            // is read only when the role is held and the status is H.
            ViewBag.CanReleaseHold = User.IsInRole("Calls_HoldRelease") && (call.Status == "H" && (!call.OnHoldCode.RequireSecurity || IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit)) );
            ViewBag.CanSchedule = User.IsInRole("Calls_Schedule") && (call.Status == "P" || call.Status == "S");
            // canPull ?? false makes reassignment unavailable whenever the technician was not
            // found among the managed ones.
            ViewBag.CanReassign = User.IsInRole("Calls_Reassign") && (call.Status == "P" || call.Status == "S" || call.Status == "H") && (canPull ?? false);
            ViewBag.CanEditAssistants = User.IsInRole("Calls_Assistants") && (call.Status == "D" || call.Status == "P" || call.Status == "S" || call.Status == "H");
            ViewBag.CanCancel = User.IsInRole("Calls_Cancel") && (call.Status == "D" || call.Status == "P" || call.Status == "S" || call.Status == "H");
            // Only pull visibility is used here, unlike the combined list above, so this id list
            // can be narrower than ManagedTechs.
            ViewBag.PullFromTechIds = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Pull);

            return View(call); 
        }

        #region HoldSet
        /// <summary>
        /// Lists the hold codes that can still be added to the call. Access is refused when the
        /// call's present hold code requires security and the user lacks the ShOnHoldSetRelease
        /// Edit right. Otherwise, codes that require security are offered only to users who hold
        /// that right, and codes already open on the call are left out.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_HoldSet")]
        public ActionResult SetHold(Int32 id)
        {
            Call call = db.Calls.Single(c => c.CallID == id);
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.Call = call;

            // A call with no current hold code skips this check entirely.
            if (call.OnHoldCode != null && call.OnHoldCode.RequireSecurity && !IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit))
            {
                // The access-denied view is rendered directly for this request instead of
                // redirecting; nothing has been changed at this point.
                return View("~/Views/Account/AccessDenied.cshtml");
            }

            // The same right is evaluated again and kept in a variable because it also filters the
            // list of codes below.
            var bHasSetReleaseRight = IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit);

            IEnumerable<Int32> activeHoldCodes;
            // Without a QReport there are no recorded holds, so an empty array excludes nothing
            // and every eligible code is offered.
            if (call.QReport != null)
            {
                // A hold is still open while its ReleaseTime is null. The codes of those holds are
                // excluded, so the list never offers a code that is already open on this call.
                activeHoldCodes = call.QReport.Holds.Where(x => (x.ReleaseTime == null)).Select(x => x.OnHoldCodeID);
            }
            else
            {
                activeHoldCodes = new Int32[0];
            }

            // (TypeID & 1) > 0 keeps codes whose lowest TypeID bit is set: a TypeID of 3 passes, 2
            // does not. The remaining codes are sorted by Name for the view.
            var holdCodes = db.OnHoldCodes.Where(h => (h.TypeID & 1) > 0 
                                                    && (bHasSetReleaseRight || !h.RequireSecurity)
                                                    && !activeHoldCodes.Contains(h.OnHoldCodeID)).OrderBy(h => h.Name);
            return View(holdCodes);
        }

        /// <summary>
        /// Shows the confirmation for adding holdcodeid. Security is demanded if either the
        /// existing code or the chosen code requires it. NewCallHoldCode previews which code the
        /// call would display once the new hold is open, since an older or higher-ranked open hold
        /// can keep its code on top.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_HoldSet")]
        public ActionResult SetHoldConfirm(Int32 id, Int32 holdcodeid)
        {
            Call call = db.Calls.Single(c => c.CallID == id);
            // Single throws when the hold code id does not exist.
            OnHoldCode holdCode = db.OnHoldCodes.Single(hc => (hc.OnHoldCodeID == holdcodeid));

            if ((call.OnHoldCode != null && call.OnHoldCode.RequireSecurity) || holdCode.RequireSecurity)
            {
                if (!IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit))
                {
                    return View("~/Views/Account/AccessDenied.cshtml");
                }
            }

            ViewBag.OnHoldCode = holdCode;
            // Passing the new code as includedHoldCode makes the preview rank it together with the
            // holds already open on the call.
            ViewBag.NewHoldCode = NewCallHoldCode(call, null, holdCode);
            ViewBag.SendEmail = true;
            return View(call);
        }

        /// <summary>
        /// Sets the hold by running ixremex.Calls_HoldSet, then emails the technician when the
        /// form's email field is "yes" and the technician's agent has a non-blank address. The
        /// security check from the GET is repeated here because a POST can arrive without the GET.
        /// Technician and its Agent are included in the query because the email step reads them
        /// after the procedure has run.
        /// </summary>
        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_HoldSet")]
        public ActionResult SetHoldConfirm(Int32 id, Int32 holdcodeid, FormCollection form)
        {
            Call call = db.Calls.Include("Technician").Include("Technician.Agent").Single(c => c.CallID == id);
            Technician tech = call.Technician;
            OnHoldCode holdCode = db.OnHoldCodes.Single(hc => (hc.OnHoldCodeID == holdcodeid));

            if ((call.OnHoldCode != null && call.OnHoldCode.RequireSecurity) || holdCode.RequireSecurity)
            {
                if (!IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit))
                {
                    return View("~/Views/Account/AccessDenied.cshtml");
                }
            }

            // These ViewBag values are set before the try so the error path that redisplays the
            // form still has them.
            ViewBag.OnHoldCode = holdCode;
            ViewBag.SendEmail = true;

            try
            {
                SqlParameter callid = new SqlParameter("@CallID", id);
                SqlParameter holdid = new SqlParameter("@OnHoldCodeID", holdcodeid);
                SqlParameter user = new SqlParameter("@User", User.Identity.Name);

                // The EXEC text names each argument, so each SqlParameter is bound by its name and
                // the order of the three objects does not matter.
                db.ExecuteStoreCommand("EXEC ixremex.Calls_HoldSet @CallID = @CallID, @OnHoldCodeID = @OnHoldCodeID, @User = @User", callid, holdid, user);

                // The procedure has already run by this point, so a failed email cannot undo the
                // hold; it only changes which page the user sees next.
                if (form["email"] == "yes" && !String.IsNullOrWhiteSpace(tech.Agent.Email))
                {
                    MailMessage m = new MailMessage();
                    // The inner catch returns EmailError directly, so mail failures never reach
                    // the outer catch and are not reported as a failure to set the hold.
                    try
                    {
                        m.To.Add(new MailAddress(tech.Agent.Email));
                        m.Subject = "" + call.CallNumber + " has been set on hold";
                        m.Body = "" + call.CallNumber + " has been set on hold " + holdCode.Name + " (" + holdCode.Description + ").";

                        // SmtpClient is created without arguments, so host and delivery settings
                        // come from the application's mail configuration.
                        SmtpClient smtp = new SmtpClient();
                        smtp.Send(m);
                    }
                    catch (Exception ex)
                    {
                        return EmailError(id, m, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // With VerboseErrors set to "1", the message shows the exception text and, when
                // present, the inner exception text after " | ". Any other value, including a
                // missing setting, shows the fixed message.
                if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
                {
                    ModelState.AddModelError("", $"{ex.Message}{(ex.InnerException != null ? " | " + ex.InnerException.Message : "")}");
                }
                else
                {
                    ModelState.AddModelError("", "The call could not be set on hold.");
                }
                // Returning the view instead of redirecting keeps ModelState, which holds the
                // error message added above.
                return View(call);
            }

            // On success the request ends on the call's Details page, where the status and action
            // flags are computed again.
            return RedirectToAction("Details", new { id = id });
        }
        #endregion

        #region HoldRelease
        /// <summary>
        /// Shows the release page for one hold. holdcodeid is passed through to the view unchanged,
        /// and the user's ShOnHoldSetRelease Edit right is handed over as a flag rather than
        /// enforced here.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_HoldRelease")]
        public ActionResult ReleaseHold(Int32 id, Int32 holdcodeid)
        {
            Call call = db.Calls.Single(c => c.CallID == id);
            ViewBag.HoldCodeID = holdcodeid;
            ViewBag.HasSecurityRights = IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit);

            return View(call);
        }

        /// <summary>
        /// Builds the release confirmation. HoldToRelease is the open hold with the given
        /// ReportHoldID, or null when that hold is not found or is already released. NewHoldCode is
        /// the code that would stay on top once that hold is gone. The access check runs after
        /// these ViewBag values are set, but a denied user only receives the AccessDenied view.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_HoldRelease")]
        public ActionResult ReleaseHoldConfirm(Int32 id, Int32 reportholdid)
        {
            Call call = db.Calls.Single(c => c.CallID == id);
            ViewBag.SendEmail = true;
            ViewBag.HoldToRelease = call.QReport.Holds.Where(x => (x.ReleaseTime == null)).FirstOrDefault(x => (x.ReportHoldID == reportholdid));
            // Passing the id as excludedHoldCode ranks every other open hold; when no other hold
            // remains, the preview is null.
            ViewBag.NewHoldCode = NewCallHoldCode(call, reportholdid);

            // The check reads the call's current hold code, not the code of the hold being
            // released.
            if (call.OnHoldCode.RequireSecurity && !IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit))
            {
                return View("~/Views/Account/AccessDenied.cshtml");
            }

            return View(call);
        }

        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_HoldRelease")]
        public ActionResult ReleaseHoldConfirm(Int32 id, Int32 reportholdid, FormCollection form)
        {
            // OnHoldCode is included because the security check reads it, and Technician.Agent
            // because the email step does.
            Call call = db.Calls.Include("OnHoldCode").Include("Technician").Include("Technician.Agent").Single(c => c.CallID == id);

            if (call.OnHoldCode.RequireSecurity && !IXREMEXUtils.CheckSecurityRights(User.Identity.Name, "ShOnHoldSetRelease", IXREMEXUtils.SecurityRights.Edit))
            {
                return View("~/Views/Account/AccessDenied.cshtml");
            }

            Technician tech = call.Technician;
            ViewBag.SendEmail = true;

            try
            {
                SqlParameter callid = new SqlParameter("@CallID", id);
                SqlParameter reportholdid2 = new SqlParameter("@ReportHoldID", reportholdid);
                SqlParameter user = new SqlParameter("@User", User.Identity.Name);

                // The procedure receives a report hold id rather than a hold code id, so it
                // targets one specific hold row.
                db.ExecuteStoreCommand("EXEC ixremex.Calls_HoldRelease @CallID = @CallID, @ReportHoldID = @ReportHoldID, @User = @User", callid, reportholdid2, user);

                // Same email rule as for setting a hold: the form field must be "yes" and the
                // address non-blank; otherwise the redirect follows without a message.
                if (form["email"] == "yes" && !String.IsNullOrWhiteSpace(tech.Agent.Email))
                {
                    MailMessage m = new MailMessage();
                    try
                    {
                        m.To.Add(new MailAddress(tech.Agent.Email));
                        m.Subject = "" + call.CallNumber + " has been released from on hold";
                        m.Body = "" + call.CallNumber + " has been released from on hold.";

                        SmtpClient smtp = new SmtpClient();
                        smtp.Send(m);
                    }
                    catch (Exception ex)
                    {
                        return EmailError(id, m, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
                {
                    ModelState.AddModelError("", $"{ex.Message}{(ex.InnerException != null ? " | " + ex.InnerException.Message : "")}");
                }
                else
                {
                    ModelState.AddModelError("", "The call could not be released from hold.");
                }
                return View(call);
            }

            return RedirectToAction("Details", new { id = id });
        }
        #endregion

        /// <summary>
        /// Predicts which hold code a call will show after one hold is added or removed. Open holds
        /// are ranked by code Name ("WP" first, "PA" last, every other name in between), then by
        /// earliest SetTime, then by lowest ReportHoldID, and the code of the first one is
        /// returned. When both arguments are given only excludedHoldCode is used; when neither is
        /// given the result is null.
        /// </summary>
        private OnHoldCode NewCallHoldCode(Call call, Int32? excludedHoldCode = null, OnHoldCode includedHoldCode = null)
        {
            QReportHold newHold = null;
            if (excludedHoldCode.HasValue)
            {
                // Removal case: the hold whose ReportHoldID equals excludedHoldCode is dropped
                // before ranking. Example: open holds "WP" (id 5), a code "XY" (id 6) and "PA" (id
                // 7); excluding 5 leaves "XY" at rank 1 ahead of "PA" at rank 2, so "XY" is
                // returned.
                newHold = call.QReport.Holds
                    .Where(x => (x.ReleaseTime == null) && (x.ReportHoldID != excludedHoldCode))
                    .OrderBy(x =>
                    {
                        // The rank key is computed for each hold from its code's Name, so renaming
                        // a hold code changes its priority.
                        if (x.OnHoldCode.Name == "WP")
                            return 0;
                        if (x.OnHoldCode.Name == "PA")
                            return 2;
                        return 1;
                    })
                    .ThenBy(x => x.SetTime)
                    .ThenBy(x => x.ReportHoldID)
                    .FirstOrDefault();
            }
            else if (includedHoldCode != null)
            {
                // Addition case: a new QReportHold describing the hold about to be set is joined
                // to the existing holds so it competes in the same ranking. Example: with one open
                // hold of code "XY" set earlier, adding "WP" returns "WP" (rank 0 beats 1), while
                // adding another rank-1 code returns "XY" because it was set first.
                newHold = call.QReport.Holds.Union(new QReportHold[]
                    {
                        new QReportHold
                        {
                            // Int32.MaxValue as the id makes this hold lose the final tie-break
                            // against any existing hold with the same rank and SetTime.
                            ReportHoldID = Int32.MaxValue,
                            CallID = call.CallID,
                            OnHoldCode = includedHoldCode,
                            OnHoldCodeID = includedHoldCode.OnHoldCodeID,
                            SetTime = DateTime.Now,
                            SetByUser = User.Identity.Name,
                            ReleaseTime = null,
                            ReleasedByUser = null,
                            ExcludeFromResponseTime = includedHoldCode.UseReleaseTimeForResponseCalc
                        }
                    })
                    .Where(x => (x.ReleaseTime == null))
                    .OrderBy(x =>
                    {
                        if (x.OnHoldCode.Name == "WP")
                            return 0;
                        if (x.OnHoldCode.Name == "PA")
                            return 2;
                        return 1;
                    })
                    .ThenBy(x => x.SetTime)
                    .ThenBy(x => x.ReportHoldID)
                    .FirstOrDefault();
            }

            // Null when no open hold remains, which the views receive as no resulting hold code.
            return newHold?.OnHoldCode;
        }

        #region Schedule
        /// <summary>
        /// Shows the scheduling form; SendEmail turns the notification option on by default.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Schedule")]
        public ActionResult Schedule(Int32 id)
        {
            Call call = db.Calls.Single(c => c.CallID == id);
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.SendEmail = true;
            return View(call);
        }

        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_Schedule")]
        public ActionResult Schedule(Int32 id, FormCollection form)
        {
            Call call = db.Calls.Include("Technician").Include("Technician.Agent").Single(c => c.CallID == id);
            Technician tech = call.Technician;
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.SendEmail = true;

            try
            {
                // The two fields are joined with a space and parsed with DateTime.Parse under the
                // current culture. A missing or unreadable value throws here and lands in the
                // outer catch with the generic scheduling message.
                DateTime schedule = DateTime.Parse(form["date"] + " " + form["time"]);
                bool scheduled = form["status"] == "scheduled";

                // Returning before the procedure runs leaves the call unchanged. A time equal to
                // the received date is accepted, because only a strictly earlier time fails.
                if (call.Date > schedule)
                {
                    ModelState.AddModelError("", $"The selected date is earlier than the call received date of {call.Date:MMM dd, yyyy hh:mm tt}");
                    return View(call);
                }

                SqlParameter iCallID = new SqlParameter("@iCallID", id);
                SqlParameter dtDate = new SqlParameter("@dtDate", schedule);
                SqlParameter bScheduled = new SqlParameter("@bScheduled", scheduled);
                SqlParameter sUser = new SqlParameter("@sUser", User.Identity.Name);

                // The procedure's argument names differ from the SqlParameter names
                // (@CallID=@iCallID and so on). Each SqlParameter name must therefore match its
                // right-hand name in this text, not the procedure's own argument name.
                db.ExecuteStoreCommand("EXEC ixremex.Calls_Schedule @CallID=@iCallID, @Date=@dtDate, @Scheduled=@bScheduled, @User=@sUser", iCallID, dtDate, bScheduled, sUser);

                if (form["email"] == "yes" && !String.IsNullOrWhiteSpace(tech.Agent.Email))
                {
                    MailMessage m = new MailMessage();
                    try
                    {
                        String subject, body;
                        if (scheduled)
                        {
                            subject = "" + call.CallNumber + " has been scheduled";
                            // Uses the same 12-hour format as the validation message above.
                            body = "" + call.CallNumber + " has been scheduled for " + schedule.ToString("MMM dd, yyyy hh:mm tt");
                        }
                        else
                        {
                            subject = "Updated estimated start time for " + call.CallNumber;
                            body = "The estimated start time for " + call.CallNumber + " has been updated to " + schedule.ToString("MMM dd, yyyy hh:mm tt");
                        }
                        m.To.Add(new MailAddress(tech.Agent.Email));
                        m.Subject = subject;
                        m.Body = body;

                        SmtpClient smtp = new SmtpClient();
                        smtp.Send(m);
                    }
                    catch (Exception ex)
                    {
                        return EmailError(id, m, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
                {
                    ModelState.AddModelError("", $"{ex.Message}{(ex.InnerException != null ? " | " + ex.InnerException.Message : "")}");
                }
                else
                {
                    ModelState.AddModelError("", "The call could not be scheduled for the specified time.");
                }
                return View(call);
            }

            return RedirectToAction("Details", new { id = id });
        }
        #endregion

        #region Reassign
        /// <summary>
        /// Lists technicians visible to the user in push mode, except the call's current one,
        /// ordered by AgentNumber. Each agent's UnavailableHistory is loaded with it, and CheckTime
        /// is set to the current moment for the view.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Reassign")]
        public ActionResult Reassign(Int32 id)
        {
            Call call = db.Calls.Single(c => c.CallID == id);
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.Call = call;
            ViewBag.CheckTime = DateTime.Now;
            var iManagedTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
            IQueryable<Technician> technicians = db.Technicians
                .Include("Agent")
                .Include("Agent.UnavailableHistory")
                .Where(t => iManagedTechIDs.Contains(t.TechnicianID) && t.TechnicianID != call.TechnicianID)
                .OrderBy(t => t.Agent.AgentNumber);
            return View(technicians);
        }

        /// <summary>
        /// Confirms a reassignment and substitutes a backup when the chosen technician is away. The
        /// moment tested is now, or, for a call in status "s" (any case), its EstStartDate when
        /// that is set. Any unavailability period whose From and To enclose that moment, both ends
        /// inclusive, marks the technician unavailable. The backup is taken from the earliest such
        /// period (by From, then To), falling back to the technician's own BackupTechnician.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Reassign")]
        public ActionResult ReassignConfirm(Int32 id, Int32 techid)
        {
            Call call = db.Calls.Include("Technician").Include("Technician.Agent").Single(c => c.CallID == id);
            Technician tech = db.Technicians.Include("Agent").Include("BackupTechnician").Single(t => t.TechnicianID == techid);
            Technician backupTech = null;
            DateTime dtCheckTime = DateTime.Now;

            // Status is compared in lower case here, so "S" and "s" both use the estimated start
            // date.
            if (call.Status.ToLower() == "s")
            {
                dtCheckTime = call.EstStartDate ?? DateTime.Now;
            }

            // Example: periods 8:00–12:00 with backup B1 and 10:00–14:00 with none, checked at
            // 11:00. Both match, the 8:00 period sorts first, so B1 is proposed. Had that period
            // no backup, tech.BackupTechnician would be used; if that is null too, the chosen
            // technician stays as NewTech.
            var unavailableUsers = tech.Agent.UnavailableHistory.Where(ua => ((ua.UnavailableFrom <= dtCheckTime) && (ua.UnavailableTo >= dtCheckTime)));
            if (unavailableUsers.Count() > 0)
            {
                ViewBag.NewTechUnavailable = true;
                backupTech = unavailableUsers.OrderBy(ua => ua.UnavailableFrom).ThenBy(ua => ua.UnavailableTo).First().BackupTechnician ?? tech.BackupTechnician;
            }

            // With a backup, the view gets the backup as NewTech and the originally picked
            // technician as SelectedTech. NewTechUnavailable stays unset when no period matched.
            if (backupTech == null)
            {
                ViewBag.NewTech = tech;
            }
            else
            {
                ViewBag.NewTech = backupTech;
                ViewBag.SelectedTech = tech;
            }
            
            ViewBag.SendEmailOld = true;
            ViewBag.SendEmailNew = true;

            return View(call);
        }

        /// <summary>
        /// Applies the reassignment to the posted techid. Two conditions are checked again here:
        /// the call's current technician must be a managed one with CanPull, and the target must be
        /// among the technicians visible in push mode. Failing either returns AccessDenied before
        /// any change is made.
        /// </summary>
        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_Reassign")]
        public ActionResult ReassignConfirm(Int32 id, Int32 techid, FormCollection form)
        {
            Call call = db.Calls.Include("Technician").Include("Technician.Agent").Single(c => c.CallID == id);
            Technician tech = call.Technician;
            // The new technician's Agent is included because the email step reads both its address
            // and its name.
            Technician newtech = db.Technicians.Include("Agent").Single(t => t.TechnicianID == techid);

            var managedTechs = IXREMEXUtils.GroupTechsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push | IXREMEXUtils.VisibilityMode.Pull);
            var techDetail = managedTechs.FirstOrDefault(x => x.AgentID == call.TechnicianID);
            var iManagedTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
            // techDetail?.CanPull ?? false turns a current technician that is missing from the
            // managed list into a denial.
            if (!(techDetail?.CanPull ?? false) || !iManagedTechIDs.Contains(techid))
            {
                return View("~/Views/Account/AccessDenied.cshtml");
            }

            ViewBag.NewTech = newtech;
            ViewBag.SendEmailOld = true;
            ViewBag.SendEmailNew = true;

            try
            {
                SqlParameter iCallID = new SqlParameter("@iCallID", id);
                SqlParameter iTechnicianID = new SqlParameter("@iTechnicianID", techid);
                SqlParameter user = new SqlParameter("@sUser", User.Identity.Name);

                db.ExecuteStoreCommand("EXEC ixremex.Calls_Reassign @CallID=@iCallID, @TechnicianID=@iTechnicianID, @User=@sUser", iCallID, iTechnicianID, user);

                // One message goes to whichever of the old and new technicians were ticked and
                // have a non-blank address; the outer test ensures at least one recipient exists
                // before a message is built. Example: emailold "yes" with a blank address and
                // emailnew "yes" with an address sends to the new technician only.
                if ((form["emailold"] == "yes" && !String.IsNullOrWhiteSpace(tech.Agent.Email)) || (form["emailnew"] == "yes" && !String.IsNullOrWhiteSpace(newtech.Agent.Email)))
                {
                    MailMessage m = new MailMessage();
                    try
                    {
                        if (form["emailold"] == "yes" && !String.IsNullOrWhiteSpace(tech.Agent.Email))
                        {
                            m.To.Add(new MailAddress(tech.Agent.Email));
                        }
                        if (form["emailnew"] == "yes" && !String.IsNullOrWhiteSpace(newtech.Agent.Email))
                        {
                            m.To.Add(new MailAddress(newtech.Agent.Email));
                        }
                        m.Subject = "" + call.CallNumber + " reassigned";
                        // Both names come from objects loaded before the procedure ran, so tech is
                        // still the previous technician here.
                        m.Body = "" + call.CallNumber + " has been reassigned from " + tech.Agent.PrefFullName + " to " + newtech.Agent.PrefFullName;

                        SmtpClient smtp = new SmtpClient();
                        smtp.Send(m);
                    }
                    catch (Exception ex)
                    {
                        return EmailError(id, m, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
                {
                    ModelState.AddModelError("", $"{ex.Message}{(ex.InnerException != null ? " | " + ex.InnerException.Message : "")}");
                }
                else
                {
                    ModelState.AddModelError("", "The call could not be reassigned.");
                }
                return View(call);
            }

            return RedirectToAction("Details", new { id = id });
        }
        #endregion

        #region Assistants
        /// <summary>
        /// Offers as assistants the technicians visible in push mode, minus those already assisting
        /// and the call's own technician.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Assistants")]
        public ActionResult AssistantAdd(Int32 id)
        {
            Call call = db.Calls.Single(c => (c.CallID == id));
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.Call = call;

            var iManagedTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
            // Materialised into a List so the Contains in the query below works on a fixed set of
            // ids.
            var iCallTechnicians = call.Assistants.Select(a => a.TechnicianID).ToList();
            IQueryable<Technician> technicians = db.Technicians
                .Include("Agent")
                .Include("Agent.UnavailableHistory")
                .Where(t => iManagedTechIDs.Contains(t.TechnicianID) && !iCallTechnicians.Contains(t.TechnicianID) && t.TechnicianID != call.TechnicianID)
                .OrderBy(t => t.Agent.AgentNumber); 
            
            return View(technicians);
        }

        /// <summary>
        /// Treats every posted form key as a technician id. The selected ids go to
        /// ixremex.Calls_AssistantAdd as one comma-separated string; for example, keys "12" and
        /// "40" become "12,40". With no keys the procedure is not called and the user goes straight
        /// back to Details.
        /// </summary>
        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_Assistants")]
        public ActionResult AssistantAdd(Int32 id, FormCollection form)
        {
            try
            {
                List<Int32> selAssistants = new List<Int32>();
                foreach (String s in form.AllKeys)
                {
                    // Int32.Parse throws on any key that is not a number, which ends in the catch
                    // below before anything is saved.
                    selAssistants.Add(Int32.Parse(s));
                }

                if( selAssistants.Count > 0 )
                {
                    // The EXEC text passes these values by position, so their order in the call
                    // must follow the procedure's parameter order.
                    SqlParameter CallID = new SqlParameter() { ParameterName = "CallID", Value = id };
                    SqlParameter TechnicianIDs = new SqlParameter() { ParameterName = "TechnicianIDs", Value = String.Join(",", selAssistants.ToArray()) };
                    SqlParameter AgentID = new SqlParameter() { ParameterName = "AgentID", Value = User.Identity.Name };

                    db.ExecuteStoreCommand("EXEC ixremex.Calls_AssistantAdd @CallID, @TechnicianIDs, @AgentID", CallID, TechnicianIDs, AgentID);
                }

                return RedirectToAction("Details", new { id = id });
            }
            catch (Exception) { }

            // Reached only after an exception; the view is rendered with no model.
            return View();
        }

        /// <summary>
        /// Confirms removal of one assistant. Single throws when techid is not among the call's
        /// assistants, and the catch turns that into a redirect to Details.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Assistants")]
        public ActionResult AssistantDelete(Int32 id, Int32 techid)
        {
            try
            {
                Call call = db.Calls.Single(c => (c.CallID == id));
                ViewBag.CallNumber = call.CallNumber;
                ViewBag.Call = call;

                Technician tech = call.Assistants.Single(a => a.TechnicianID == techid);

                return View(tech);
            }
            catch (Exception) { }

            return RedirectToAction("Details", new { id = id });
        }

        /// <summary>
        /// Removes the assistant through ixremex.Calls_AssistantDelete, passing the values by
        /// position; on failure the view is rendered with no model.
        /// </summary>
        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_Assistants")]
        public ActionResult AssistantDelete(Int32 id, Int32 techid, FormCollection form)
        {
            try
            {
                SqlParameter CallID = new SqlParameter() { ParameterName = "CallID", Value = id };
                SqlParameter TechnicianID = new SqlParameter() { ParameterName = "TechnicianID", Value = techid };

                db.ExecuteStoreCommand("EXEC ixremex.Calls_AssistantDelete @CallID, @TechnicianID", CallID, TechnicianID);
                return RedirectToAction("Details", new { id = id });
            }
            catch (Exception) { }

            return View();
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Shows the cancel form only for statuses D, S, P and H, compared after upper-casing,
        /// together with the active cancel codes. Any other status redirects back to Details.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Cancel")]
        public ActionResult Cancel(Int32 id)
        {
            Call call = db.Calls.Single(c => (c.CallID == id));
            ViewBag.CallNumber = call.CallNumber;
            ViewBag.SendEmail = true;

            if (new[] { "D", "S", "P", "H" }.Contains(call.Status.ToUpper()))
            {
                var cancelCodes = db.CancelCodes.Where(cc => cc.Active);
                ViewBag.CancelCodes = cancelCodes;
                return View(call);
            }
            return RedirectToAction("Details", new { id = id });
        }

        /// <summary>
        /// Cancels through dbo.SC_PostCancel with the user, the call id, the chosen cancel code,
        /// the current time and the comments, all passed by position. The call is loaded before the
        /// try so the catch can redisplay it, and the catch refills ViewBag with what the GET form
        /// needs. A non-numeric cancelcode makes Int32.Parse throw into that catch.
        /// </summary>
        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_Cancel")]
        public ActionResult Cancel(Int32 id, FormCollection form)
        {
            var call = db.Calls.Single(c => (c.CallID == id));
            try
            {
                var p1 = new SqlParameter() { ParameterName = "vs_UserID", Value = User.Identity.Name };
                var p2 = new SqlParameter() { ParameterName = "vi_CallID", Value = id };
                var p3 = new SqlParameter() { ParameterName = "vi_CancelCodeID", Value = Int32.Parse(form["cancelcode"]) };
                var p4 = new SqlParameter() { ParameterName = "vd_CancelDate", Value = DateTime.Now };
                var p5 = new SqlParameter() { ParameterName = "vs_Comments", Value = form["comments"] };

                db.ExecuteStoreCommand("EXEC dbo.SC_PostCancel @vs_UserID, @vi_CallID, @vi_CancelCodeID, @vd_CancelDate, @vs_Comments", p1, p2, p3, p4, p5);

                // send email
                if (form["email"] == "yes" && !String.IsNullOrWhiteSpace(call.Technician.Agent.Email))
                {
                    MailMessage m = new MailMessage();
                    try
                    {
                        m.To.Add(new MailAddress(call.Technician.Agent.Email));
                        m.Subject = "" + call.CallNumber + " has been canceled";
                        m.Body = call.CallNumber + " has been canceled.";

                        SmtpClient smtp = new SmtpClient();
                        smtp.Send(m);
                    }
                    catch (Exception ex)
                    {
                        return EmailError(id, m, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
                {
                    ModelState.AddModelError("", $"{ex.Message}{(ex.InnerException != null ? " | " + ex.InnerException.Message : "")}");
                }
                else
                {
                    ModelState.AddModelError("", "The call could not be canceled.");
                }
                ViewBag.CallNumber = call.CallNumber;
                ViewBag.SendEmail = true;
                ViewBag.CancelCodes = db.CancelCodes.Where(cc => cc.Active);
                return View(call);
            }

            return RedirectToAction("Details", new { id = id });
        }
        #endregion

        #region Email
        /// <summary>
        /// Shows the EmailError view with the unsent MailMessage as its model, after the call's
        /// change has already been stored. The call is reloaded only for its number, and the
        /// exception text is added only when VerboseErrors is "1".
        /// </summary>
        private ActionResult EmailError(Int32 id, MailMessage m, Exception ex)
        {
            Call call = db.Calls.Single(c => (c.CallID == id));
            ViewBag.CallID = id;
            ViewBag.CallNumber = call.CallNumber;
            if (ConfigurationManager.AppSettings["VerboseErrors"] == "1")
            {
                ViewBag.ErrorMessage = $"{ex.Message}{(ex.InnerException != null ? " | " + ex.InnerException.Message : "")}";
            }
            return View("EmailError", m);
        }
        #endregion

        #region Notes
        /// <summary>
        /// Shows the notes of the call or of a record linked to it, chosen by type. "ca" (and any
        /// unrecognised code) is the call, "cu" customer, "eq" equipment, "si" serviceable item,
        /// "it" item, "ma" make, "mo" model, "te" technician, "wo" work order; "cc" and "co" show
        /// nothing. Each branch copies the primary note and pages its details, keeping only note
        /// types visible to the user, newest LastUpdate first.
        /// </summary>
        public ActionResult Notes(Int32 id, String type = "ca", Int32 page = 0, Int32 size = 25)
        {
            // Note and its NoteDetails are included because the default call branch reads both.
            Call call = db.Calls.Include("Note").Include("Note.NoteDetails").Single(c => (c.CallID == id));
            Model model;
            // The model is found through the equipment's item first, then through the serviceable
            // item, then from the call's UnknownModel; the make and model branches depend on it.
            if (call.Equipment != null)
            {
                model = call.Equipment.Item.Model;
            }
            else if (call.ServiceableItem != null)
            {
                model = call.ServiceableItem.Model;
            }
            else
            {
                model = call.UnknownModel;
            }

            ViewBag.CallNumber = call.CallNumber;
            ViewBag.CallID = id;
            ViewBag.Type = type;
            ViewBag.HasEquipment = call.EquipmentID != null;
            ViewBag.HasServiceableItem = call.ServiceableItemID != null;
            ViewBag.HasModel = model != null;
            // Contract and caller-contact notes have no branch below, so these flags are fixed at
            // false.
            ViewBag.HasContract = false;
            ViewBag.HasCallerContact = false;

            var visibleNoteTypes = IXREMEXUtils.GetUserNoteTypes(User.Identity.Name);
            // HasValue starts false and is set only by a branch that finds a primary note.
            Models.Note noteView = new Models.Note { HasValue = false };
            // type is matched in lower case, so "CU" and "cu" pick the same branch.
            switch (type.ToLower())
            {
                // These codes reach the break without setting NoteType, leaving no note and an
                // empty detail page.
                case "cc":
                case "co":
                    break;
                case "ca":
                default:
                    ViewBag.NoteType = "Call";
                    ViewBag.EntityNumber = call.CallNumber;
                    if (call.Note != null)
                    {
                        noteView.HasValue = true;
                        noteView.PrimaryNote = call.Note.Note;
                        noteView.CreatorID = call.Note.CreatorID;
                        noteView.CreateDate = call.Note.CreateDate;
                        noteView.UpdatorID = call.Note.UpdatorID;
                        noteView.LastUpdate = call.Note.LastUpdate;
                        // Details are kept only when their TypeID is among the user's visible note
                        // types. They are copied into new NoteDetail objects with the listed
                        // fields, sorted by LastUpdate descending, and handed to PagedList with
                        // size and page.
                        noteView.Details = new PagedList<NoteDetail>(size, page, call.Note.NoteDetails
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
                            })
                            .OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;
                case "cu":
                    ViewBag.NoteType = "Customer";
                    ViewBag.EntityNumber = call.Customer.Number;
                    ViewBag.EntityName = call.Customer.Name;
                    // A customer without a note leaves HasValue false, but EntityNumber and
                    // EntityName are still set.
                    if (call.Customer.Note != null)
                    {
                        noteView.HasValue = true;
                        noteView.PrimaryNote = call.Customer.Note.Note;
                        noteView.CreatorID = call.Customer.Note.CreatorID;
                        noteView.CreateDate = call.Customer.Note.CreateDate;
                        noteView.UpdatorID = call.Customer.Note.UpdatorID;
                        noteView.LastUpdate = call.Customer.Note.LastUpdate;
                        noteView.Details = new PagedList<NoteDetail>(size, page, call.Customer.Note.NoteDetails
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
                            })
                            .OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;
                case "eq":
                    ViewBag.NoteType = "Equipment";
                    // Calls without equipment set neither EntityNumber nor a note.
                    if (call.Equipment != null)
                    {
                        ViewBag.EntityNumber = call.Equipment.Number;
                        if (call.Equipment.Note != null)
                        {
                            noteView.HasValue = true;
                            noteView.PrimaryNote = call.Equipment.Note.Note;
                            noteView.CreatorID = call.Equipment.Note.CreatorID;
                            noteView.CreateDate = call.Equipment.Note.CreateDate;
                            noteView.UpdatorID = call.Equipment.Note.UpdatorID;
                            noteView.LastUpdate = call.Equipment.Note.LastUpdate;
                            noteView.Details = new PagedList<NoteDetail>(size, page, call.Equipment.Note.NoteDetails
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
                                })
                                .OrderByDescending(nd => nd.LastUpdate), true);
                        }
                    }
                    break;
                case "si":
                    ViewBag.NoteType = "ServiceableItem";
                    if (call.ServiceableItem != null)
                    {
                        ViewBag.EntityNumber = call.ServiceableItem.Name;
                        if (call.ServiceableItem.Note != null)
                        {
                            noteView.HasValue = true;
                            noteView.PrimaryNote = call.ServiceableItem.Note.Note;
                            noteView.CreatorID = call.ServiceableItem.Note.CreatorID;
                            noteView.CreateDate = call.ServiceableItem.Note.CreateDate;
                            noteView.UpdatorID = call.ServiceableItem.Note.UpdatorID;
                            noteView.LastUpdate = call.ServiceableItem.Note.LastUpdate;
                            noteView.Details = new PagedList<NoteDetail>(size, page, call.ServiceableItem.Note.NoteDetails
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
                                })
                                .OrderByDescending(nd => nd.LastUpdate), true);
                        }
                    }
                    break;
                case "it":
                    ViewBag.NoteType = "Item";
                    if (call.Equipment != null)
                    {
                        // The item is reached only through equipment, so a call on a serviceable
                        // item shows no item note.
                        ViewBag.EntityNumber = call.Equipment.Item.Name;
                        if (call.Equipment.Item.Note != null)
                        {
                            noteView.HasValue = true;
                            noteView.PrimaryNote = call.Equipment.Item.Note.Note;
                            noteView.CreatorID = call.Equipment.Item.Note.CreatorID;
                            noteView.CreateDate = call.Equipment.Item.Note.CreateDate;
                            noteView.UpdatorID = call.Equipment.Item.Note.UpdatorID;
                            noteView.LastUpdate = call.Equipment.Item.Note.LastUpdate;
                            noteView.Details = new PagedList<NoteDetail>(size, page, call.Equipment.Item.Note.NoteDetails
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
                                })
                                .OrderByDescending(nd => nd.LastUpdate), true);
                        }
                    }
                    break;
                case "ma":
                    ViewBag.NoteType = "Make";
                    if (model != null)
                    {
                        // The make is read from the model worked out at the top of the method.
                        var make = model.Make;
                        ViewBag.EntityNumber = make.Name;
                        if (make.Note != null)
                        {
                            noteView.HasValue = true;
                            noteView.PrimaryNote = make.Note.Note;
                            noteView.CreatorID = make.Note.CreatorID;
                            noteView.CreateDate = make.Note.CreateDate;
                            noteView.UpdatorID = make.Note.UpdatorID;
                            noteView.LastUpdate = make.Note.LastUpdate;
                            noteView.Details = new PagedList<NoteDetail>(size, page, make.Note.NoteDetails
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
                                })
                                .OrderByDescending(nd => nd.LastUpdate), true);
                        }
                    }
                    break;
                case "mo":
                    ViewBag.NoteType = "Model";
                    if (model != null)
                    {
                        ViewBag.EntityNumber = model.Name;
                        if (model.Note != null)
                        {
                            noteView.HasValue = true;
                            noteView.PrimaryNote = model.Note.Note;
                            noteView.CreatorID = model.Note.CreatorID;
                            noteView.CreateDate = model.Note.CreateDate;
                            noteView.UpdatorID = model.Note.UpdatorID;
                            noteView.LastUpdate = model.Note.LastUpdate;
                            noteView.Details = new PagedList<NoteDetail>(size, page, model.Note.NoteDetails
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
                                })
                                .OrderByDescending(nd => nd.LastUpdate), true);
                        }
                    }
                    break;
                case "te":
                    ViewBag.NoteType = "Technician";
                    // EntityNumber is the agent's number and EntityName its preferred full name.
                    ViewBag.EntityNumber = call.Technician.Agent.AgentNumber;
                    ViewBag.EntityName = call.Technician.Agent.PrefFullName;
                    if (call.Technician.Agent.Note != null)
                    {
                        noteView.HasValue = true;
                        noteView.PrimaryNote = call.Technician.Agent.Note.Note;
                        noteView.CreatorID = call.Technician.Agent.Note.CreatorID;
                        noteView.CreateDate = call.Technician.Agent.Note.CreateDate;
                        noteView.UpdatorID = call.Technician.Agent.Note.UpdatorID;
                        noteView.LastUpdate = call.Technician.Agent.Note.LastUpdate;
                        noteView.Details = new PagedList<NoteDetail>(size, page, call.Technician.Agent.Note.NoteDetails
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
                            })
                            .OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;
                case "wo":
                    ViewBag.NoteType = "Work Order";
                    // Null-conditional access gives a null EntityNumber and no note when the call
                    // has no work order.
                    ViewBag.EntityNumber = call.WorkOrder?.WorkOrderNumber;
                    if (call.WorkOrder?.Note != null)
                    {
                        noteView.HasValue = true;
                        noteView.PrimaryNote = call.WorkOrder.Note.Note;
                        noteView.CreatorID = call.WorkOrder.Note.CreatorID;
                        noteView.CreateDate = call.WorkOrder.Note.CreateDate;
                        noteView.UpdatorID = call.WorkOrder.Note.UpdatorID;
                        noteView.LastUpdate = call.WorkOrder.Note.LastUpdate;
                        noteView.Details = new PagedList<NoteDetail>(size, page, call.WorkOrder.Note.NoteDetails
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
                            })
                            .OrderByDescending(nd => nd.LastUpdate), true);
                    }
                    break;
            }

            // Any branch that found no note leaves Details null. An empty PagedList built from a
            // null source takes its place, so the view receives a page object in every case.
            if (noteView.Details == null)
            {
                noteView.Details = new PagedList<NoteDetail>(size, page, null);
            }

            return View(noteView);
        }
        #endregion

        #region Create
        /// <summary>
        /// Builds the new-call form for a customer location: entity choices, technicians visible in
        /// push mode, contracts and call types. entityid, when given, preselects the matching
        /// entity and is passed on to the contract lookup.
        /// </summary>
        [IxremexAuthorization(Roles = "Calls_Create")]
        public ActionResult Create( Int32 locationid, Int32? entityid)
        {
            CallCreateModel _call = new CallCreateModel();

            // Single throws when locationid does not match a customer.
            _call.Location = db.Customers.Single(x => x.CustomerID == locationid);

            // When branch filtering is on, only entities whose BranchId is one of the user's
            // branches are kept; a null BranchId is compared as 0.
            Boolean bFilterBranchData = IXREMEXUtils.FilterBranchData();
            Int32[] iUserBranches = IXREMEXUtils.GetUserBranches(User.Identity.Name);

            SqlParameter p1e = new SqlParameter() { ParameterName = "query", Value = "" };
            SqlParameter p2e = new SqlParameter() { ParameterName = "locationid", Value = locationid };
            object[] os = { p1e, p2e };

            // An empty query string is passed to ixremex.ServiceableEntity_Find together with the
            // location.
            List<ServiceableEntity> entities = db.ExecuteStoreQuery<ServiceableEntity>("EXEC ixremex.ServiceableEntity_Find @query, @locationid", os)
                .Where(se => !bFilterBranchData || iUserBranches.Contains(se.BranchId ?? 0)).ToList();

            List<EntityOptionModel> _entityOptions = new List<EntityOptionModel>();

            foreach (ServiceableEntity se in entities)
            {
                // EntityID packs two kinds of record into one number: an equipment id stays
                // positive and a serviceable item id is negated, with equipment winning when both
                // are set. Example: EquipmentId 15 gives 15; EquipmentId null with
                // ServiceableItemId 7 gives -7; neither gives 0.
                EntityOptionModel entityOption = new EntityOptionModel
                {
                    EntityID = se.EquipmentId ?? (se.ServiceableItemId != null ? -se.ServiceableItemId ?? 0 : 0),
                    Number = se.Number,
                    Description = se.Description,
                    Model = se.ModelNumber,
                    Serial = se.SerialNumber
                };
                // Selected marks the option matching the requested entityid, so a negative
                // entityid selects a serviceable item.
                entityOption.Selected = (entityOption.EntityID == entityid);
                // 0 is reserved for the Unknown entry inserted next, so rows that map to 0 are
                // dropped.
                if (entityOption.EntityID != 0)
                {
                    _entityOptions.Add(entityOption);
                }
            }
            // The Unknown entry goes first and is not marked Selected, so an entityid of 0 leaves
            // no entry selected.
            _entityOptions.Insert(0, new EntityOptionModel
            {
                EntityID = 0,
                Number = "Unknown",
                Model = "",
                Serial = ""
            });
            _call.EntityOptions = _entityOptions;

            var lstTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
            // AsEnumerable moves the projection into memory, where ToString and the agent's
            // PrefFullName are read for each technician.
            _call.TechnicianOptions = db.Technicians.Where(x => lstTechIDs.Contains(x.TechnicianID)).AsEnumerable().Select(x => new SelectListItem
            {
                Value = x.TechnicianID.ToString(),
                Text = x.Agent.PrefFullName
            });
            // The user's own technician id is the default, or 0 when the login has none.
            _call.TechnicianID = IXREMEXUtils.GetTechnicianID(User.Identity.Name) ?? 0;

            ViewBag.SendEmail = true;
            List<ContractOptionModel> _contractOptions = GetContracts(locationid, entityid).ToList();
            // No Contract goes on top and is selected only when the procedure marked none of the
            // contracts as selected.
            _contractOptions.Insert(0, new ContractOptionModel
            {
                ContractID = 0,
                ContractNumber = "No Contract",
                ContractCode = "",
                StartDate = null,
                ExpDate = null,
                Selected = !_contractOptions.Any(x => x.Selected)
            });
            _call.ContractOptions = _contractOptions;
            // At least one option is selected after the insert above, so FirstOrDefault finds one
            // here.
            _call.ContractID = _contractOptions.FirstOrDefault(x => x.Selected).ContractID;

            // Call types are sorted by name in the query and projected in memory after
            // AsEnumerable.
            _call.CallTypeOptions = db.CallTypes.OrderBy(x => x.Name).AsEnumerable().Select(x => new CallTypeOptionModel
            {
                CallTypeID = x.CallTypeID,
                Name = x.Name,
                Description = x.Description,
                Category = x.Category
            });

            return View(_call);
        }

        /// <summary>
        /// Creates the call through ixremex.Calls_Create, reads its new id from an output
        /// parameter, optionally emails the assigned technician, and redirects to the new call.
        /// When the model is invalid nothing is created and the form is rebuilt as in the GET, this
        /// time selecting the posted contract and call type.
        /// </summary>
        [HttpPost]
        [IxremexAuthorization(Roles = "Calls_Create")]
        public ActionResult Create(Int32 locationid, Int32? entityid, CallCreateModel call, FormCollection form)
        {
            // CreateDate is set on the server at post time and sent as @CallDate, whatever the
            // form carried.
            call.CreateDate = DateTime.Now;

            Call createdCall = null;

            // Users without Calls_SelectContract, and any negative choice, get ContractID -1
            // before it is sent to the procedure.
            if (!User.IsInRole("Calls_SelectContract") || call.ContractID < 0)
            {
                call.ContractID = -1;
            }

            if (ModelState.IsValid)
            {
                // The output direction lets the procedure write the new CallID back into p0.Value,
                // which is read after the command.
                SqlParameter p0 = new SqlParameter()
                {
                    ParameterName = "@CallID",
                    Value = 0,
                    Direction = System.Data.ParameterDirection.Output
                };
                SqlParameter p1 = new SqlParameter() { ParameterName = "@CallDate", Value = call.CreateDate };
                SqlParameter p2 = new SqlParameter() { ParameterName = "@EntityID", Value = call.EntityID };
                SqlParameter p3 = new SqlParameter() { ParameterName = "@LocationID", Value = locationid };
                SqlParameter p4 = new SqlParameter() { ParameterName = "@CallTypeID", Value = call.CallTypeID };
                SqlParameter p5 = new SqlParameter() { ParameterName = "@Caller", Value = call.Caller };
                SqlParameter p6 = new SqlParameter() { ParameterName = "@Description", Value = call.Description };
                SqlParameter p7 = new SqlParameter() { ParameterName = "@TechnicianID", Value = call.TechnicianID };
                SqlParameter p8 = new SqlParameter() { ParameterName = "@ContractID", Value = call.ContractID };
                SqlParameter p9 = new SqlParameter() { ParameterName = "@User", Value = User.Identity.Name };

                // The EXEC text is built as a string so the equipment arguments can be appended
                // only when needed; the values themselves still travel as parameters.
                var pbase = @"
EXEC ixremex.Calls_Create
    @CallID = @CallID OUTPUT
    , @CallDate = @CallDate
    , @EntityID = @EntityID
    , @LocationID = @LocationID
    , @CallTypeID = @CallTypeID
    , @Caller = @Caller
    , @Description = @Description
    , @TechnicianID = @TechnicianID
    , @ContractID = @ContractID
    , @User = @User";
                var listParams = new List<Object> { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9 };

                // EntityID 0 is the Unknown choice, so the procedure also receives equipment
                // details. Null fields default to an empty model, a "---" serial and an "Unknown"
                // description.
                if (call.EntityID == 0)
                {
                    pbase += @", @EquipmentModel = @EquipmentModel
                        , @EquipmentSerial = @EquipmentSerial
                        , @EquipmentDescription = @EquipmentDescription
                        , @CreateEquipment = @CreateEquipment";
                    listParams.Add(new SqlParameter() { ParameterName = "@EquipmentModel", Value = (call.Model ?? "") });
                    listParams.Add(new SqlParameter() { ParameterName = "@EquipmentSerial", Value = (call.SerialNumber ?? "---") });
                    listParams.Add(new SqlParameter() { ParameterName = "@EquipmentDescription", Value = (call.EquipmentDescription ?? "Unknown") });
                    listParams.Add(new SqlParameter() { ParameterName = "@CreateEquipment", Value = call.CreateEquipment });
                }

                db.ExecuteStoreCommand(pbase, listParams.ToArray());

                // (Int32)p0.Value reads the id written back by the procedure; Single throws if no
                // call with that id can be read.
                createdCall = db.Calls.Include("Technician").Include("Technician.Agent").Single(c => c.CallID == (Int32)p0.Value);
            }

            // createdCall is null only when ModelState was invalid; a failing procedure throws out
            // of the action instead.
            if (createdCall != null)
            {
                if (form["emailtech"] == "yes" && !String.IsNullOrWhiteSpace(createdCall.Technician.Agent.Email))
                {
                    MailMessage m = new MailMessage();
                    try
                    {
                        m.To.Add(new MailAddress(createdCall.Technician.Agent.Email));
                        m.Subject = "" + createdCall.CallNumber + " Created";
                        m.Body = "" + createdCall.CallNumber + " has been created for " + createdCall.Technician.Agent.PrefFullName + ".";

                        SmtpClient smtp = new SmtpClient();
                        smtp.Send(m);
                    }
                    catch (Exception ex)
                    {
                        // Email errors still lead to EmailError, using the new call's id.
                        return EmailError(createdCall.CallID, m, ex);
                    }
                }
                return RedirectToAction("Details", "Calls", new { id = createdCall.CallID });
            }

            // From here the form is rebuilt with the same steps as the GET.
            call.Location = db.Customers.Single(x => x.CustomerID == locationid);

            Boolean bFilterBranchData = IXREMEXUtils.FilterBranchData();
            Int32[] iUserBranches = IXREMEXUtils.GetUserBranches(User.Identity.Name);

            SqlParameter p1e = new SqlParameter() { ParameterName = "query", Value = "" };
            SqlParameter p2e = new SqlParameter() { ParameterName = "locationid", Value = locationid };
            object[] os = { p1e, p2e };

            List<ServiceableEntity> entities = db.ExecuteStoreQuery<ServiceableEntity>("EXEC ixremex.ServiceableEntity_Find @query, @locationid", os)
                .Where(se => !bFilterBranchData || iUserBranches.Contains(se.BranchId ?? 0)).ToList();

            List<EntityOptionModel> _entityOptions = new List<EntityOptionModel>();

            foreach (ServiceableEntity se in entities)
            {
                EntityOptionModel entityOption = new EntityOptionModel
                {
                    EntityID = se.EquipmentId ?? (se.ServiceableItemId != null ? -se.ServiceableItemId ?? 0 : 0),
                    Number = se.Number,
                    Description = se.Description,
                    Model = se.ModelNumber,
                    Serial = se.SerialNumber
                };
                entityOption.Selected = (entityOption.EntityID == entityid);
                if (entityOption.EntityID != 0)
                {
                    _entityOptions.Add(entityOption);
                }
            }
            _entityOptions.Insert(0, new EntityOptionModel
            {
                EntityID = 0,
                Number = "Unknown",
                Model = "",
                Serial = ""
            });
            call.EntityOptions = _entityOptions;

            var lstTechIDs = IXREMEXUtils.GroupTechIdsByLogin(User.Identity.Name, IXREMEXUtils.VisibilityMode.Push);
            call.TechnicianOptions = db.Technicians.Where(x => lstTechIDs.Contains(x.TechnicianID)).AsEnumerable().Select(x => new SelectListItem
            {
                Value = x.TechnicianID.ToString(),
                Text = x.Agent.PrefFullName
            });

            List<ContractOptionModel> _contractOptions = GetContracts(locationid, entityid).ToList();
            _contractOptions.Insert(0, new ContractOptionModel
            {
                ContractID = 0,
                ContractNumber = "No Contract",
                ContractCode = "",
                StartDate = null,
                ExpDate = null,
                Selected = false
            });
            // Selection follows the posted ContractID, replacing whatever the procedure marked.
            foreach (var cOpt in _contractOptions)
            {
                cOpt.Selected = cOpt.ContractID == call.ContractID;
            }
            call.ContractOptions = _contractOptions;

            // Unlike the GET, each call type is marked Selected when it matches the posted
            // CallTypeID.
            call.CallTypeOptions = db.CallTypes.OrderBy(x => x.Name).AsEnumerable().Select(x => new CallTypeOptionModel
            {
                CallTypeID = x.CallTypeID,
                Name = x.Name,
                Description = x.Description,
                Category = x.Category,
                Selected = x.CallTypeID == call.CallTypeID
            });

            // The technician posted in the form is reloaded so the view gets its email address;
            // Single throws if that id does not exist.
            var tech = db.Technicians.Include("Agent").Single(t => t.TechnicianID == call.TechnicianID);
            ViewBag.TechEmail = tech.Agent.Email;
            ViewBag.SendEmail = true;

            return View(call);
        }
        #endregion

        #region Helper
        /// <summary>
        /// Returns the contract list as a partial view for a customer and an entity, with the same
        /// No Contract rule as the create form. entityid here is a plain Int32, so it is never
        /// null.
        /// </summary>
        public ActionResult AvailableContracts(Int32 custid, Int32 entityid)
        {
            List<ContractOptionModel> _contractOptions = GetContracts(custid, entityid).ToList();
            _contractOptions.Insert(0, new ContractOptionModel
            {
                ContractID = 0,
                ContractNumber = "No Contract",
                ContractCode = "",
                StartDate = null,
                ExpDate = null,
                Selected = !_contractOptions.Any(x => x.Selected)
            });
            return PartialView(_contractOptions);
        }

        /// <summary>
        /// Calls dbo.WebApp_GetContracts for today's date, the entity (null sent as 0) and the
        /// location. ToList runs the query at once, so the returned sequence can be enumerated more
        /// than once without calling the procedure again.
        /// </summary>
        public IEnumerable<ContractOptionModel> GetContracts(Int32 locationid, Int32? entityid)
        {
            SqlParameter p0 = new SqlParameter("@date", DateTime.Today);
            SqlParameter p1 = new SqlParameter("@entityid", entityid ?? 0);
            SqlParameter p2 = new SqlParameter("@locationid", locationid);
            object[] os = { p0, p1, p2 };

            IEnumerable<ContractOptionModel> contracts = db.ExecuteStoreQuery<ContractOptionModel>("EXEC dbo.WebApp_GetContracts @Date=@date, @EntityID=@entityid, @LocationID=@locationid", os).ToList();

            return contracts;
        }
        #endregion
    }
}
