/*
 * Serves the group administration screens: the group list, a group's detail page, popups listing
 * candidate agents and groups, and AJAX posts that add, change and delete groups, members,
 * relations and a group's queue technician. Most actions first call GetVisibleGroupsForUser and
 * answer 403 unless the user can administer the targeted group, or both groups for relation
 * actions; AddGroup is gated by the Administration role instead. Writes run stored procedures
 * through ExecuteStoreCommand, usually passing the user name, and several actions then read the
 * affected rows back through db to render a single table row partial. Changes that can alter
 * someone's rights flush the role provider's cache so the next visibility query sees them.
 */
using IXREMEX.UI.Models;

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace IXREMEX.UI.Controllers
{
	/// <summary>
	/// The db context used in every action is not declared here, so it comes from the base
	/// controller.
	/// </summary>
	public class GroupsController : EaControllerBase
	{
		public ActionResult Index() { return View(); }

		[ChildActionOnly]
		public ActionResult IndexPartial()
		{
			var model = new GroupsModel();

			// The list comes from the same visibility query the permission checks use, so it is
			// filtered to positive group IDs and sorted by name.
			model.Groups = GetVisibleGroupsForUser();

			return PartialView(model);
		}

		public ActionResult Details(int id)
		{
			var isAdmin = User.IsInRole("Administration");

			var visibleGroups = GetVisibleGroupsForUser();
			// Members of the Administration role can administer any group; other users need a
			// visible entry for this group flagged UserCanAdminister.
			var canAdministerGroup = isAdmin || visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister);

			// Members with their agents and technicians, and both directions of relations, are
			// eager loaded because the model building below walks all of them.
			var group = db.Groups
						  .Include(x => x.Members.Select(y => y.Agent.Technician))
						  .Include(x => x.RelatedGroups_FromMe.Select(y => y.RelatedGroup))
						  .Include(x => x.RelatedGroups_ToMe.Select(y => y.Group))
						  .Where(x => x.GroupID == id)
						  .FirstOrDefault();

			// An unknown ID answers 404 before any permission test; a found group then needs to be
			// in the visible list, and the user must administer at least one visible group, or the
			// answer is 403.
			if (group == null)
				return new HttpStatusCodeResult(HttpStatusCode.NotFound);

			//	make sure we can see the group on screen
			if (!visibleGroups.Any(x => x.GroupID == id) || !visibleGroups.Any(x => x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			var model = new GroupDetailsModel
			{
				GroupID = group.GroupID,
				Name = group.Name,
				Description = group.Description,
				UserCanAdminister = canAdministerGroup
			};

			// IsTech is true whenever the agent has a technician record, whether or not that
			// record is active.
			model.Members = group.Members.Select(x => new GroupMemberModel
			{
				GroupID = group.GroupID,
				GroupName = group.Name,
				AgentID = x.AgentID,
				PrefFullName = x.Agent.PrefFullName,
				IsTech = x.Agent.Technician != null,
				RTVisible = x.RTVisible,
				IXREMEXVisible = x.IXREMEXVisible,
				CanAdminister = x.CanAdminister,
				IsQueue = x.Agent.IsQueue
			}).ToList();

			// The queue technician is taken out of the member list so the view can show it
			// separately rather than twice; when QueueTechnicianID is null or matches no member,
			// nothing is removed.
			model.QueueTechnician = model.Members.FirstOrDefault(x => x.AgentID == group.QueueTechnicianID);
			if (model.QueueTechnician != null)
			{
				model.Members.Remove(model.QueueTechnician);
			}

			// Each outgoing relation row is paired with the incoming row that points back, so only
			// relations stored in both directions appear. Example: for group 5, the FromMe row 5→9
			// and the ToMe row 9→5 join into one entry for group 9, with the Group* flags from 5→9
			// and the Related* flags from 9→5.
			model.RelatedGroups = group.RelatedGroups_FromMe.Join(group.RelatedGroups_ToMe, from => from.GroupID, to => to.RelatedGroupID, (from, to) => new
			{
				from,
				to
			})
			.Where(j => j.from.RelatedGroupID == j.to.GroupID)
			.Select(x => new GroupRelationModel
			{
				UserCanAdminister = canAdministerGroup && visibleGroups.Any(y => y.GroupID == x.from.RelatedGroupID && y.UserCanAdminister),
				GroupID = group.GroupID,
				GroupName = group.Name,
				RelatedGroupID = x.from.RelatedGroupID,
				RelatedGroupName = x.from.RelatedGroup.Name,
				GroupCanPush = x.from.CanPush,
				GroupCanPull = x.from.CanPull,
				GroupCanAdminister = x.from.CanAdminister,
				RelatedCanPush = x.to.CanPush,
				RelatedCanPull = x.to.CanPull,
				RelatedCanAdminister = x.to.CanAdminister
			}).ToList();

			return View(model);
		}

		public ActionResult AvailableQueueTechniciansPopup(int groupid)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == groupid && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			var model = new AvailableAgentsModel { GroupID = groupid };

			// The popup lists active agents with an active technician record, skipping queue
			// agents and the group's current queue technician; when the group has none, the
			// comparison falls back to 0.
			var group = db.Groups.FirstOrDefault(x => x.GroupID == groupid);

			model.Agents = db.Agents
							 .Where(x => x.Active
									  && x.Technician != null
									  && x.Technician.Active
									  && !x.IsQueue
									  && x.AgentID != (group.QueueTechnicianID ?? 0))
							 .OrderBy(x => x.PrefFullName);

			return PartialView(model);
		}

		public ActionResult AvailableAgentsPopup(int groupid)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == groupid && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			var model = new AvailableAgentsModel { GroupID = groupid };
			// Agents already in the group are excluded so the popup offers only new members.
			var groupMemberIDs = db.Groups.FirstOrDefault(x => x.GroupID == groupid).Members.Select(x => x.AgentID);

			model.Agents = db.Agents
							 .Where(x => x.Active
									  && !x.IsQueue
									  && !groupMemberIDs.Contains(x.AgentID))
							 .OrderBy(x => x.PrefFullName);

			return PartialView(model);
		}

		public ActionResult AvailableGroupsPopup(int groupid)
		{
			var visibleGroups = GetVisibleGroupsForUser();

			//	make sure we can see the group on screen
			if (!visibleGroups.Any(x => x.GroupID == groupid && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			var model = new AvailableGroupsModel { GroupID = groupid };

			var group = db.Groups.FirstOrDefault(x => x.GroupID == groupid);
			// Relations are gathered from both directions, so a group linked either way is treated
			// as already related.
			var groupIDs = group.RelatedGroups_FromMe.Select(x => x.RelatedGroupID)
					   .Union(group.RelatedGroups_ToMe.Select(x => x.GroupID));

			// Candidates come from the user's visible groups, not every group, minus this group
			// itself and any already related one.
			model.Groups = visibleGroups
						   .Where(x => x.GroupID != groupid && !groupIDs.Contains(x.GroupID))
						   .OrderBy(x => x.Name);

			return PartialView(model);
		}

		[HttpPost]
		public ActionResult AddMember(int id, int agentid)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == id && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// The procedure receives the user name along with the group and agent; any
				// exception from it or from the read-back below turns into a bare 500.
				db.ExecuteStoreCommand("EXEC ixremex.Groups_MemberAdd @GroupID, @AgentID, @UserID",
					new SqlParameter { ParameterName = "GroupID", Value = id },
					new SqlParameter { ParameterName = "AgentID", Value = agentid },
					new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });

				// The new row is read back after the procedure so the returned MemberRow partial
				// shows the stored flags rather than assumed defaults.
				var member = db.GroupMembers
							   .Include(x => x.Group)
							   .Include(x => x.Agent.Technician)
							   .Where(gm => gm.GroupID == id && gm.AgentID == agentid)
							   .FirstOrDefault();

				var model = new GroupMemberModel
				{
					GroupID = member.GroupID,
					GroupName = member.Group.Name,
					AgentID = member.AgentID,
					PrefFullName = member.Agent.PrefFullName,
					IsTech = member.Agent.Technician != null,
					CanAdminister = member.CanAdminister,
					IXREMEXVisible = member.IXREMEXVisible,
					RTVisible = member.RTVisible
				};

				return PartialView("MemberRow", model);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult UpdateMember(int id, int agentid, bool? rt = null, bool? ixremex = null, bool? admin = null)
		{
			//	make sure we can see the group on screen
			var visibleGroups = GetVisibleGroupsForUser();
			if (!visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				var member = db.GroupMembers
							   .Include(x => x.Group)
							   .Include(x => x.Agent.Technician)
							   .Where(gm => gm.GroupID == id && gm.AgentID == agentid)
							   .FirstOrDefault();

				if (member == null)
					return new HttpStatusCodeResult(HttpStatusCode.NotFound);

				// A null flag keeps the stored value. Example: rt=true with the other two null
				// gives RTVisible true while IXREMEXVisible and CanAdminister stay as read, and
				// all three are then sent to the procedure.
				var model = new GroupMemberModel
				{
					GroupID = member.GroupID,
					GroupName = member.Group.Name,
					AgentID = member.AgentID,
					PrefFullName = member.Agent.PrefFullName,
					IsTech = member.Agent.Technician != null,
					CanAdminister = admin ?? member.CanAdminister,
					IXREMEXVisible = ixremex ?? member.IXREMEXVisible,
					RTVisible = rt ?? member.RTVisible
				};

				// With no flag given nothing is written and the current row is rendered unchanged.
				if (rt != null || ixremex != null || admin != null)
				{
					db.ExecuteStoreCommand("EXEC ixremex.Groups_MemberUpdate @GroupID, @AgentID, @rt, @ixremex, @admin, @UserID",
						new SqlParameter { ParameterName = "GroupID", Value = id },
						new SqlParameter { ParameterName = "AgentID", Value = agentid },
						new SqlParameter { ParameterName = "rt", Value = model.RTVisible },
						new SqlParameter { ParameterName = "ixremex", Value = model.IXREMEXVisible },
						new SqlParameter { ParameterName = "admin", Value = model.CanAdminister },
						new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });
				}

				// Changing an administer flag can change what the current user may do, so the
				// cached roles are dropped before visibility is queried again.
				if (admin != null)
				{
					((IxremexRoleProvider)Roles.Provider).FlushCache();

					//	do we still have permission to see the group detail?
					if (!admin.Value)
					{
						// Only a revoke can take rights away, so the re-check runs only when admin
						// is false: no administrable group left gives 403, losing only this group
						// gives 302 carrying the Details URL.
						visibleGroups = GetVisibleGroupsForUser();

						//	do we still have any permission to see at all?
						if (!visibleGroups.Any(x => x.UserCanAdminister))
							return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

						//	if we just revoked our own permission to administer this group...
						if (!visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister))
							//	send a redirect inside an AJAX Post
							//	the JS will see the header and redirect the window
							return new HttpStatusCodeResult(HttpStatusCode.Found, Url.Action("Details", new { id }));
					}
				}

				return PartialView("MemberRow", model);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult DeleteMember(int id, int agentid)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == id && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// Membership feeds the role provider, so its cache is flushed right after the
				// delete.
				db.ExecuteStoreCommand("EXEC ixremex.Groups_MemberDelete @GroupID, @AgentID",
					new SqlParameter { ParameterName = "GroupID", Value = id },
					new SqlParameter { ParameterName = "AgentID", Value = agentid });

				((IxremexRoleProvider)Roles.Provider).FlushCache();

				// The client only needs a success status here; no partial is rendered.
				return new HttpStatusCodeResult(HttpStatusCode.OK);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult AddRelatedGroup(int id, int relatedgroupid)
		{
			//	make sure we can see the groups on screen and can administer both of them
			var visibleGroups = GetVisibleGroupsForUser();
			if (!visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister)
			 || !visibleGroups.Any(x => x.GroupID == relatedgroupid && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// Both groups must already be administrable by the user, checked above, before the
				// procedure links them.
				db.ExecuteStoreCommand("EXEC ixremex.Groups_RelationAdd @GroupID, @RelatedGroupID, @UserID",
					new SqlParameter { ParameterName = "GroupID", Value = id },
					new SqlParameter { ParameterName = "RelatedGroupID", Value = relatedgroupid },
					new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });

				// Both directions are read back to fill the RelatedRow partial; the user is marked
				// able to administer because both groups passed the check above.
				var from = db.GroupRelations.FirstOrDefault(x => x.GroupID == id && x.RelatedGroupID == relatedgroupid);
				var to = db.GroupRelations.FirstOrDefault(x => x.GroupID == relatedgroupid && x.RelatedGroupID == id);

				var model = new GroupRelationModel
				{
					GroupID = from.GroupID,
					GroupName = from.Group.Name,
					RelatedGroupID = to.GroupID,
					RelatedGroupName = to.Group.Name,
					UserCanAdminister = true
				};

				return PartialView("RelatedRow", model);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult UpdateRelatedGroup(int id, int relatedgroupid, bool group, bool? push = null, bool? pull = null, bool? admin = null)
		{
			//	make sure we can see the groups on screen and can administer both of them
			var visibleGroups = GetVisibleGroupsForUser();
			if (!visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister)
			 || !visibleGroups.Any(x => x.GroupID == relatedgroupid && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// Only a missing outgoing row yields 404.
				var from = db.GroupRelations.FirstOrDefault(x => x.GroupID == id && x.RelatedGroupID == relatedgroupid);
				var to = db.GroupRelations.FirstOrDefault(x => x.GroupID == relatedgroupid && x.RelatedGroupID == id);
				if (from == null)
					return new HttpStatusCodeResult(HttpStatusCode.NotFound);

				var model = new GroupRelationModel();
				// The group flag says which side of the pair the edited rights belong to. When
				// true, the request changes this group's rights toward the related group; when
				// false, it changes the related group's rights toward this group. Either way the
				// model is built from this group's point of view, as the group's page shows it.
				if (group)
				{
					model.GroupID = from.GroupID;
					model.GroupName = from.Group.Name;
					model.RelatedGroupID = to.GroupID;
					model.RelatedGroupName = to.Group.Name;
					model.GroupCanPush = push ?? from.CanPush;
					model.GroupCanPull = pull ?? from.CanPull;
					model.GroupCanAdminister = admin ?? from.CanAdminister;
					model.RelatedCanPush = to.CanPush;
					model.RelatedCanPull = to.CanPull;
					model.RelatedCanAdminister = to.CanAdminister;
				}
				else
				{
					model.GroupID = from.GroupID;
					model.GroupName = from.Group.Name;
					model.RelatedGroupID = to.GroupID;
					model.RelatedGroupName = to.Group.Name;
					// In this branch the Related fields take the new values.
					model.RelatedCanPush = push ?? to.CanPush;
					model.RelatedCanPull = pull ?? to.CanPull;
					model.RelatedCanAdminister = admin ?? to.CanAdminister;
					model.GroupCanPush = from.CanPush;
					model.GroupCanPull = from.CanPull;
					model.GroupCanAdminister = from.CanAdminister;
				}

				// The procedure always receives one direction's three flags in full, with
				// unchanged flags taken from the stored row; nothing is written when all three are
				// null.
				if (push != null || pull != null || admin != null)
				{
					if (group)
					{
						db.ExecuteStoreCommand("EXEC ixremex.Groups_RelationUpdate @GroupID, @RelatedGroupID, @push, @pull, @admin, @UserID",
							new SqlParameter { ParameterName = "GroupID", Value = model.GroupID },
							new SqlParameter { ParameterName = "RelatedGroupID", Value = model.RelatedGroupID },
							new SqlParameter { ParameterName = "push", Value = model.GroupCanPush },
							new SqlParameter { ParameterName = "pull", Value = model.GroupCanPull },
							new SqlParameter { ParameterName = "admin", Value = model.GroupCanAdminister },
							new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });
					}
					else
					{
						// Here the IDs are swapped so the related group's row toward this group is
						// written. Example: id=5, relatedgroupid=9, group=false, push=true sends
						// GroupID 9, RelatedGroupID 5, push true, and the stored pull and admin of
						// the 9→5 row.
						db.ExecuteStoreCommand("EXEC ixremex.Groups_RelationUpdate @GroupID, @RelatedGroupID, @push, @pull, @admin, @UserID",
							new SqlParameter { ParameterName = "GroupID", Value = model.RelatedGroupID },
							new SqlParameter { ParameterName = "RelatedGroupID", Value = model.GroupID },
							new SqlParameter { ParameterName = "push", Value = model.RelatedCanPush },
							new SqlParameter { ParameterName = "pull", Value = model.RelatedCanPull },
							new SqlParameter { ParameterName = "admin", Value = model.RelatedCanAdminister },
							new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });
					}
				}

				// Starts editable and drops to false below if a revoke removed the user's
				// administration of either group.
				model.UserCanAdminister = true;

				if (admin != null)
				{
					((IxremexRoleProvider)Roles.Provider).FlushCache();

					//	do we still have permission to see the group detail?
					if (!admin.Value)
					{
						// The list is fetched again after the flush because the revoke may have
						// changed it; model.GroupID always equals id here, so the redirect fires
						// when this group is no longer administrable.
						visibleGroups = GetVisibleGroupsForUser();

						//	if we revoked our own permission to administer one of these groups...
						if (!visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister) ||
							!visibleGroups.Any(x => x.GroupID == relatedgroupid && x.UserCanAdminister))
							model.UserCanAdminister = false;

						//	if we just revoked our own permission to administer this group...
						if (!visibleGroups.Any(x => x.GroupID == model.GroupID && x.UserCanAdminister))
							//	send a redirect inside an AJAX Post
							//	the JS will see the header and redirect the window
							return new HttpStatusCodeResult(HttpStatusCode.Found, Url.Action("Details", new { id }));
					}
				}

				return PartialView("RelatedRow", model);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult DeleteRelatedGroup(int id, int relatedgroupid)
		{
			//	make sure we can see the groups on screen and can administer both of them
			var visibleGroups = GetVisibleGroupsForUser();
			if (!visibleGroups.Any(x => x.GroupID == id && x.UserCanAdminister)
			 || !visibleGroups.Any(x => x.GroupID == relatedgroupid && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// Both groups were checked above.
				db.ExecuteStoreCommand("EXEC ixremex.Groups_RelationDelete @GroupID, @RelatedGroupID",
					new SqlParameter { ParameterName = "GroupID", Value = id },
					new SqlParameter { ParameterName = "RelatedGroupID", Value = relatedgroupid });

				return new HttpStatusCodeResult(HttpStatusCode.OK);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		/// <summary>
		/// Only members of the Administration role may create groups, so no visibility check is
		/// made here.
		/// </summary>
		[IxremexAuthorization(Roles = "Administration")]
		[HttpPost]
		public ActionResult AddGroup(string name, string description, FormCollection collection)
		{
			// A duplicate name answers 409 before anything is written.
			if (db.Groups.Any(x => x.Name == name))
				return new HttpStatusCodeResult(HttpStatusCode.Conflict, "Name already exists");

			try
			{
				db.ExecuteStoreCommand("EXEC ixremex.Groups_Add @Name, @Description, @UserID ",
					new SqlParameter { ParameterName = "Name", Value = name },
					new SqlParameter { ParameterName = "Description", Value = description },
					new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });

				// The new group is found again by name, which relies on the uniqueness check
				// above, to get its ID for the GroupRow partial.
				var group = db.Groups.FirstOrDefault(x => x.Name == name);

				var model = new GroupModel
				{
					GroupID = group.GroupID,
					Name = group.Name,
					Desc = group.Description,
					UserCanAdminister = true
				};

				return PartialView("GroupRow", model);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult UpdateGroup(int id, string name, string description, FormCollection collection)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == id && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			// The name test excludes the group's own row, so saving an unchanged name does not
			// conflict.
			if (db.Groups.Any(x => x.GroupID != id && x.Name == name))
				return new HttpStatusCodeResult(HttpStatusCode.Conflict, "Name already exists");

			try
			{
				db.ExecuteStoreCommand("EXEC ixremex.Groups_Update @GroupID, @Name, @Description, @UserID ",
					new SqlParameter { ParameterName = "GroupID", Value = id },
					new SqlParameter { ParameterName = "Name", Value = name },
					new SqlParameter { ParameterName = "Description", Value = description },
					new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });

				return new HttpStatusCodeResult(HttpStatusCode.OK);
			}
			catch
			{
				// Any failure, including non-CLR exceptions the bare catch accepts, becomes a 500.
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		[HttpPost]
		public ActionResult DeleteGroup(int id)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == id && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// Deleting a group can change roles held through its memberships, so the role
				// cache is flushed next.
				db.ExecuteStoreCommand("EXEC ixremex.Groups_Delete @GroupID",
					new SqlParameter { ParameterName = "GroupID", Value = id });

				((IxremexRoleProvider)Roles.Provider).FlushCache();

				return new HttpStatusCodeResult(HttpStatusCode.OK);
			}
			catch (Exception)
			{
				return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
			}
		}

		/// <summary>
		/// Each call runs the stored procedure again for the current user name; actions keep the
		/// returned list in a variable when they test it more than once.
		/// </summary>
		private List<GroupModel> GetVisibleGroupsForUser()
		{
			var param = new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name };

			// The query is materialized with ToList so the many Any checks run in memory; only
			// entries with a positive GroupID are kept, sorted by name.
			return
				db.ExecuteStoreQuery<GroupModel>("EXEC ixremex.Groups_GetVisibleGroups @UserID", param)
				  .Where(x => x.GroupID > 0)
				  .OrderBy(x => x.Name)
				  .ToList();
		}

		[HttpPost]
		public ActionResult SetGroupQueueTech(int id, int QueueTechID, bool force = false)
		{
			//	make sure we can see the group on screen
			if (!GetVisibleGroupsForUser().Any(x => x.GroupID == id && x.UserCanAdminister))
				return new HttpStatusCodeResult(HttpStatusCode.Forbidden);

			try
			{
				// The force flag is passed through unchanged to the procedure, which decides what
				// it means.
				db.ExecuteStoreCommand("EXEC ixremex.Groups_SetQueueTechnician @GroupID, @QueueTech, @Force, @UserID",
					new SqlParameter { ParameterName = "GroupID", Value = id },
					new SqlParameter { ParameterName = "QueueTech", Value = QueueTechID },
					new SqlParameter { ParameterName = "Force", Value = force },
					new SqlParameter { ParameterName = "UserID", Value = User.Identity.Name });

				return new HttpStatusCodeResult(HttpStatusCode.OK);
			}
			catch (SqlException ex)
			{
				// When the procedure raises an error whose message is exactly OtherGroupMember,
				// the client gets 403 with that text as a JSON body so the page can react to it.
				if (ex.Message == "OtherGroupMember")
				{
					Response.StatusCode = (int)HttpStatusCode.Forbidden;
					return new JsonResult { Data = "OtherGroupMember" };
				}
				// Any other SqlException, and any non-SQL exception, is not caught here and
				// propagates out of the action.
				throw;
			}
		}
	}
}
