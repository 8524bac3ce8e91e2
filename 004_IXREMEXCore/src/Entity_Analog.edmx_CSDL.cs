/*
 * Defines Entity Framework entity classes for item history rows, item notes and item note detail
 * lines, and declares as assembly attributes the relationships of the EaModels conceptual model,
 * each with its association name, two roles, multiplicities and CLR types. Each class derives from
 * EntityObject. Scalar properties keep their values in private fields and wrap every write in
 * ReportPropertyChanging and ReportPropertyChanged, so an attached context's change tracker can
 * capture the old and new values. Navigation properties store nothing themselves; they reach
 * related entities through the RelationshipManager using an association name and role string that
 * must match the attributes above. Static Create methods build detached instances with every
 * non-nullable scalar filled in.
 */
using System;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]

#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ItemHistory_Customer", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "ItemHistories", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ItemHistory))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ItemHistory_Equipment", "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Equipment), "ItemHistories", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ItemHistory))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ItemHistory_Item", "Item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Item), "ItemHistories", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ItemHistory))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ItemNoteDetails_ItemNote", "ItemNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.ItemNote), "ItemNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ItemNoteDetail))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ItemNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "ItemNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ItemNoteDetail))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ActivityCodes_ActivityCodeCategory", "ActivityCodeCategory", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.ActivityCodeCategory), "ActivityCodes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ActivityCode), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "AgentNoteDetails_AgentNote", "AgentNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.AgentNote), "AgentNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.AgentNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "AgentNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "AgentNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.AgentNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "AgentUnavailableHistory_ActivityCode", "ActivityCode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.ActivityCode), "AgentUnavailableHistory", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.AgentUnavailableHistory), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "AgentUnavailableHistory_Agent", "Agent", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Agent), "AgentUnavailableHistory", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.AgentUnavailableHistory), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "AgentUnavailableHistory_BackupTechnician", "BackupTechnician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Technician), "AgentUnavailableHistory", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.AgentUnavailableHistory), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Agents_AgentNote", "AgentNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.AgentNote), "Agents", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Agent), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Agents_Branch", "Branch", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Branch), "Agents", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Agent), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Agents_Manager", "Manager", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Agent), "Agents", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Agent), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Bins_Warehouse", "Warehouse", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Warehouse), "Bins", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Bin), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Branch_BranchCustomer", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Customer), "Branch", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Branch), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "CallNoteDetails_CallNote", "CallNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.CallNote), "CallNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.CallNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "CallNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "CallNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.CallNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Call_QReport", "Call", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Call), "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.QReport), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Call_Report", "Call", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Call), "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Report), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_Assistants", "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), "Assistants", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Technician))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_Branch", "Branch", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Branch), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_CallNote", "CallNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.CallNote), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_CallType", "CallType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.CallType), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_CallbackCall", "CallbackCall", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Call), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_CancelCode", "CancelCode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.CancelCode), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_Customer", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_Equipment", "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Equipment), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_Location", "Location", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_MasterCall", "MasterCall", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Call), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_OnHoldCode", "OnHoldCode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.OnHoldCode), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_RescheduledCall", "RescheduledCall", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Call), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_ServiceableItem", "ServiceableItem", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.ServiceableItem), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_Technician", "Technician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Technician), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_UnknownModel", "Model", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Model), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Calls_WorkOrder", "WorkOrder", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.WorkOrder), "Calls", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Call), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "CustomerNoteDetails_CustomerNote", "CustomerNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.CustomerNote), "CustomerNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.CustomerNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "CustomerNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "CustomerNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.CustomerNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Customers_Adjustment", "Adjustment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Adjustment), "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Customer), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Customers_CustomerNote", "CustomerNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.CustomerNote), "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Customer), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Customers_OnHoldCode", "OnHoldCode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.OnHoldCode), "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Customer), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Customers_ParentLocation", "ParentLocation", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Customer), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Customers_PriceLevel", "PriceLevel", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.PriceLevel), "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Customer), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Customers_Technician", "Technician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Technician), "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Customer), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "EquipmentNoteDetails_EquipmentNote", "EquipmentNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.EquipmentNote), "EquipmentNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.EquipmentNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "EquipmentNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "EquipmentNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.EquipmentNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Equipment_Customer", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Equipment), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Equipment_EquipmentNote", "EquipmentNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.EquipmentNote), "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Equipment), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Equipment_HostEquipment", "HostEquipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Equipment), "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Equipment), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Equipment_Item", "Item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Item), "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Equipment), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Equipment_Location", "Location", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Customer), "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Equipment), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Equipment_Technician", "Technician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Technician), "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Equipment), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "GroupMembers_Agent", "Agent", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Agent), "GroupMembers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.GroupMember), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "GroupMembers_Group", "Group", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Group), "GroupMembers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.GroupMember), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "GroupRelations_Group", "Group", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Group), "GroupRelations", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.GroupRelation), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "GroupRelations_RelatedGroup", "RelatedGroup", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Group), "GroupRelations", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.GroupRelation), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Items_Category", "Category", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.ItemCategory), "Items", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Item), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Items_ItemNote", "ItemNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.ItemNote), "Items", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Item), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Items_Model", "Model", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Model), "Items", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Item), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "MakeNoteDetails_MakeNote", "MakeNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.MakeNote), "MakeNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.MakeNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "MakeNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "MakeNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.MakeNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Makes_MakeNote", "MakeNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.MakeNote), "Makes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Make), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Meter_MostRecentMeterReading", "MostRecentMeterReading", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.MeterReading), "Meter", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Meter), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Meters_Equipment", "Equipment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Equipment), "Meters", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Meter), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ModelNoteDetails_ModelNote", "ModelNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.ModelNote), "ModelNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ModelNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ModelNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "ModelNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ModelNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Models_Make", "Make", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Make), "Models", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Model), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Models_ModelNote", "ModelNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.ModelNote), "Models", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Model), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReportHolds_OnHoldCode", "OnHoldCode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.OnHoldCode), "QReportHolds", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportHold), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReportLabors_Technician", "Technician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Technician), "QReportLabors", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportLabor), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReportMaterials_Item", "Item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Item), "QReportMaterials", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportMaterial), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReportMeterReadings_Meter", "Meter", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Meter), "QReportMeterReadings", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportMeterReading), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReport_Holds", "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.QReport), "Holds", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportHold), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReport_Labors", "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.QReport), "Labors", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportLabor), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReport_Materials", "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.QReport), "Materials", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportMaterial), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReport_MeterReadings", "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.QReport), "MeterReadings", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportMeterReading), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReport_ProblemCodes", "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.QReport), "ProblemCodes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportProblemCode), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "QReport_RepairCodes", "QReport", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.QReport), "RepairCodes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.QReportRepairCode), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ReportHolds_OnHoldCode", "OnHoldCode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.OnHoldCode), "ReportHolds", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportHold), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ReportLabors_Technician", "Technician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Technician), "ReportLabors", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportLabor), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ReportMaterials_Item", "Item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Item), "ReportMaterials", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportMaterial), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ReportMeterReadings_Meter", "Meter", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Meter), "ReportMeterReadings", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportMeterReading), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Report_Holds", "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Report), "Holds", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportHold), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Report_Labors", "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Report), "Labors", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportLabor), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Report_Materials", "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Report), "Materials", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportMaterial), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Report_MeterReadings", "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Report), "MeterReadings", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportMeterReading), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Report_ProblemCodes", "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Report), "ProblemCodes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportProblemCode), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Report_RepairCodes", "Report", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Report), "RepairCodes", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ReportRepairCode), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "SalesOrders_BillTo", "BillTo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "SalesOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.SalesOrder), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "SalesOrders_Branch", "Branch", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Branch), "SalesOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.SalesOrder), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "SalesOrders_Customer", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "SalesOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.SalesOrder), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "SalesOrders_Location", "Location", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Customer), "SalesOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.SalesOrder), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ServiceableItems_Category", "Category", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.ItemCategory), "ServiceableItems", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ServiceableItem), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ServiceableItems_ItemNote", "ItemNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.ItemNote), "ServiceableItems", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ServiceableItem), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "ServiceableItems_Model", "Model", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Model), "ServiceableItems", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.ServiceableItem), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Technician_Agent", "Agent", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Agent), "Technician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Technician), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Technicians_BackupTechnician", "BackupTechnician", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Technician), "Technicians", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Technician), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Technicians_Warehouse", "Warehouse", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Warehouse), "Technicians", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Technician), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Users_UserBranches", "Users", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.User), "UserBranches", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Branch))]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Warehouses_Agent", "Agent", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Agent), "Warehouses", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Warehouse), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Warehouses_Branch", "Branch", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Branch), "Warehouses", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Warehouse), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "Warehouses_ParentWarehouse", "ParentWarehouse", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.Warehouse), "Warehouses", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.Warehouse), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "WorkOrderNoteDetails_NoteType", "NoteType", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.NoteType), "WorkOrderNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.WorkOrderNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "WorkOrderNoteDetails_WorkOrderNote", "WorkOrderNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.WorkOrderNote), "WorkOrderNoteDetails", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.WorkOrderNoteDetail), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "WorkOrders_Branch", "Branch", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Branch), "WorkOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.WorkOrder), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "WorkOrders_Customer", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::IXREMEX.Core.Customer), "WorkOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.WorkOrder), true)]

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("EaModels", "WorkOrders_WorkOrderNote", "WorkOrderNote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::IXREMEX.Core.WorkOrderNote), "WorkOrders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::IXREMEX.Core.WorkOrder), true)]

#endregion

namespace IXREMEX.Core
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ItemHistory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ItemHistory : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ItemHistory object.
        /// </summary>
        /// <param name="parentID">Initial value of the ParentID property.</param>
        /// <param name="detailID">Initial value of the DetailID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="locationID">Initial value of the LocationID property.</param>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        /// <param name="lineDescription">Initial value of the LineDescription property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="parentNumber">Initial value of the ParentNumber property.</param>
        /// <param name="parentOnHoldCode">Initial value of the ParentOnHoldCode property.</param>
        /// <param name="parentOnHoldCodeDescription">Initial value of the ParentOnHoldCodeDescription property.</param>
        /// <param name="parentStatus">Initial value of the ParentStatus property.</param>
        /// <param name="parentStatusDescription">Initial value of the ParentStatusDescription property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="discount">Initial value of the Discount property.</param>
        /// <param name="amount">Initial value of the Amount property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="backOrdered">Initial value of the BackOrdered property.</param>
        /// <param name="canceled">Initial value of the Canceled property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="agentID">Initial value of the AgentID property.</param>
        /// <param name="agentNumber">Initial value of the AgentNumber property.</param>
        /// <param name="agentName">Initial value of the AgentName property.</param>
        public static ItemHistory CreateItemHistory(global::System.Int32 parentID, global::System.Int32 detailID, global::System.Int32 type, global::System.Int32 locationID, global::System.Int32 itemID, global::System.String lineDescription, global::System.DateTime date, global::System.String parentNumber, global::System.String parentOnHoldCode, global::System.String parentOnHoldCodeDescription, global::System.String parentStatus, global::System.String parentStatusDescription, global::System.Decimal price, global::System.Decimal discount, global::System.Decimal amount, global::System.Decimal quantity, global::System.Decimal backOrdered, global::System.Decimal canceled, global::System.String serialNumber, global::System.Int32 agentID, global::System.String agentNumber, global::System.String agentName)
        {
            // The object initializer assigns through the public setters, not the fields. Each
            // string argument therefore passes the same null check a later assignment would, and a
            // null string throws before the object is returned. EquipmentID, ServiceableItemID and
            // ParentOnHoldCodeID are not parameters, so they start as null. No navigation property
            // is set. The new ItemHistory belongs to no context, so its change notifications reach
            // no tracker until it is added or attached.
            return new global::IXREMEX.Core.ItemHistory()
            {
                // ParentID, DetailID and Type together form the entity key. Two histories with
                // ParentID 10 and DetailID 1 but Type 1 and Type 2 are distinct entities, while a
                // second entity with all three values equal collides with the first inside one
                // context. Assigning the key parts before a context sees the object lets the key
                // guards below compare against defaults of 0.
                ParentID = parentID, 
                DetailID = detailID, 
                Type = type, 
                LocationID = locationID, 
                ItemID = itemID, 
                LineDescription = lineDescription, 
                Date = date, 
                ParentNumber = parentNumber, 
                ParentOnHoldCode = parentOnHoldCode, 
                ParentOnHoldCodeDescription = parentOnHoldCodeDescription, 
                ParentStatus = parentStatus, 
                ParentStatusDescription = parentStatusDescription, 
                Price = price, 
                Discount = discount, 
                Amount = amount, 
                Quantity = quantity, 
                BackOrdered = backOrdered, 
                Canceled = canceled, 
                SerialNumber = serialNumber, 
                AgentID = agentID, 
                AgentNumber = agentNumber, 
                AgentName = agentName
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ParentID
        {
            // The getter returns the backing field with no loading or conversion, so reading a key
            // property never touches the context.
            get
            {
                return _ParentID;
            }
            set
            {
                // The guard makes assigning an unchanged key value a no-op. Without it, a tracked
                // entity would report a key change even when the value did not change. A genuinely
                // different value still reaches ReportPropertyChanging, where Entity Framework
                // refuses to modify key properties of an entity it tracks and throws
                // InvalidOperationException. For example, setting ParentID from 5 to 5 is
                // harmless, but 5 to 6 on an attached entity fails.
                if (_ParentID != value)
                {
                    // This call must come before the field write. The change tracker reads the
                    // current value here to keep the original value, and calling it after the
                    // assignment would record the new value as the original.
                    this.ReportPropertyChanging("ParentID");
                    // For Int32 the SetValidValue overload performs no check and returns its
                    // argument, so every integer is stored as given, including 0 and negatives.
                    // The call keeps this setter in the same form as the string setters, which do
                    // validate.
                    this._ParentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // After the write, ReportPropertyChanged lets the tracker mark the property
                    // modified and raises PropertyChanged for any data bindings. Without this call
                    // the new value would never be sent to the store by a save.
                    this.ReportPropertyChanged("ParentID");
                }
            }
        }
        /// <summary>
        /// A key part left at its default is 0. An ItemHistory built with new rather than
        /// CreateItemHistory therefore has the key 0, 0, 0 until each part is assigned.
        /// </summary>
        private global::System.Int32 _ParentID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DetailID
        {
            // DetailID is the second of the three key parts and has the same
            // read-only-when-tracked behaviour as ParentID.
            get
            {
                return _DetailID;
            }
            set
            {
                // Same guard as ParentID. Repeating an identical DetailID during an update is
                // silently ignored, while a different value goes on to the tracker's key-change
                // check.
                if (_DetailID != value)
                {
                    // Reported before the write so the original DetailID can be captured, in the
                    // same order as the other setters.
                    this.ReportPropertyChanging("DetailID");
                    this._DetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DetailID");
                }
            }
        }
        /// <summary>
        /// Defaults to 0, like the other key parts, until the factory or a caller assigns it.
        /// </summary>
        private global::System.Int32 _DetailID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Type
        {
            // Type is the third key part and an Int32. Because it is an instance property, the
            // name does not affect GetType() calls on the object.
            get
            {
                return _Type;
            }
            set
            {
                // Guard shared by all three key parts. An unchanged Type skips change reporting
                // entirely, so no Changing or Changed event is raised for it.
                if (_Type != value)
                {
                    this.ReportPropertyChanging("Type");
                    this._Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // The change notification fires only after the guard and the write, so
                    // listeners see the new Type value already stored.
                    this.ReportPropertyChanged("Type");
                }
            }
        }
        /// <summary>
        /// Default 0, so a key built without the factory shares Type 0 with every other unassigned
        /// instance.
        /// </summary>
        private global::System.Int32 _Type = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LocationID
        {
            // LocationID is a required, non-key integer. The class has no navigation property that
            // uses it, so changing it alters only this scalar.
            get
            {
                return _LocationID;
            }
            set
            {
                // Non-key setters have no equality guard. Every assignment, including one with the
                // current value, goes through change reporting, so the property can be marked
                // modified and included in the next update.
                this.ReportPropertyChanging("LocationID");
                this._LocationID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                // The new value is stored before this runs, so a PropertyChanged handler that
                // reads LocationID sees the updated number.
                this.ReportPropertyChanged("LocationID");
            }
        }
        /// <summary>
        /// Non-nullable Int32 that starts at 0 until assigned.
        /// </summary>
        private global::System.Int32 _LocationID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> EquipmentID
        {
            // EquipmentID is nullable and is not a factory parameter, so it stays null unless a
            // caller assigns it after creation.
            get
            {
                return _EquipmentID;
            }
            set
            {
                this.ReportPropertyChanging("EquipmentID");
                // The Nullable<Int32> overload accepts null as well as any integer and returns the
                // value unchanged, so clearing the ID is allowed.
                this._EquipmentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EquipmentID");
            }
        }
        /// <summary>
        /// No initializer is needed: a Nullable&lt;Int32&gt; field defaults to null, meaning no
        /// equipment ID recorded.
        /// </summary>
        private Nullable<global::System.Int32> _EquipmentID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ServiceableItemID
        {
            // ServiceableItemID is a nullable scalar with no matching navigation property in this
            // class, so it is reachable only as a number.
            get
            {
                return _ServiceableItemID;
            }
            set
            {
                this.ReportPropertyChanging("ServiceableItemID");
                // Null and any integer are stored as given, and the change is reported like every
                // other non-key write.
                this._ServiceableItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ServiceableItemID");
            }
        }
        /// <summary>
        /// Starts as null, and CreateItemHistory does not change that.
        /// </summary>
        private Nullable<global::System.Int32> _ServiceableItemID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ItemID
        {
            // ItemID is a required scalar next to the Item navigation property. Nothing in this
            // class ties the two together. Setting ItemID does not assign Item, and assigning Item
            // does not write ItemID. The ItemHistory_Item attribute is declared without the
            // trailing true flag that most other relationships here pass.
            get
            {
                return _ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                // Integers pass SetValidValue unchecked, so an ItemID of 0 or a negative number is
                // stored as given.
                this._ItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ItemID");
            }
        }
        /// <summary>
        /// Defaults to 0 when the object is not built through the factory.
        /// </summary>
        private global::System.Int32 _ItemID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LineDescription
        {
            // LineDescription is declared non-nullable in the model (IsNullable=false), and the
            // setter enforces that rule.
            get
            {
                return _LineDescription;
            }
            set
            {
                this.ReportPropertyChanging("LineDescription");
                // Passing false as the second argument makes SetValidValue throw
                // ConstraintException when value is null. The field then keeps its previous
                // content, even though ReportPropertyChanging has already run. An empty string is
                // accepted because only null is rejected.
                this._LineDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LineDescription");
            }
        }
        /// <summary>
        /// The field itself starts null. It stays null on an instance made with new until the
        /// property is assigned, since no setter runs before that.
        /// </summary>
        private global::System.String _LineDescription = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Date
        {
            // Date is a required DateTime. An instance that skips the factory holds
            // DateTime.MinValue until a date is assigned.
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                // The DateTime overload returns the value unchanged, so no range or kind
                // adjustment happens here. Whatever the caller passes is what the tracker records.
                this._Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, not the current time.
        /// </summary>
        private global::System.DateTime _Date = default(global::System.DateTime);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ParentNumber
        {
            // ParentNumber is a required string. Null is rejected by the setter, but any other
            // text, including an empty string, is stored.
            get
            {
                return _ParentNumber;
            }
            set
            {
                this.ReportPropertyChanging("ParentNumber");
                // Same null check as the other required strings: a null argument throws
                // ConstraintException.
                this._ParentNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ParentNumber");
            }
        }
        private global::System.String _ParentNumber = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ParentOnHoldCodeID
        {
            // ParentOnHoldCodeID may be null, while the ParentOnHoldCode and
            // ParentOnHoldCodeDescription strings below may not. A row can therefore carry code
            // text with no ID, and the setters never cross-check the two.
            get
            {
                return _ParentOnHoldCodeID;
            }
            set
            {
                this.ReportPropertyChanging("ParentOnHoldCodeID");
                // The nullable overload accepts null, so the ID can be cleared without affecting
                // the required code strings.
                this._ParentOnHoldCodeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ParentOnHoldCodeID");
            }
        }
        private Nullable<global::System.Int32> _ParentOnHoldCodeID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ParentOnHoldCode
        {
            // Required string. A null argument raises ConstraintException from the SetValidValue
            // call below.
            get
            {
                return _ParentOnHoldCode;
            }
            set
            {
                this.ReportPropertyChanging("ParentOnHoldCode");
                // The false argument is what makes this string mandatory. Changing it to true
                // would allow null here, out of step with the IsNullable=false declared in the
                // attribute above.
                this._ParentOnHoldCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ParentOnHoldCode");
            }
        }
        private global::System.String _ParentOnHoldCode = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ParentOnHoldCodeDescription
        {
            // Required text paired with ParentOnHoldCode. The two are stored independently and
            // nothing keeps them in step.
            get
            {
                return _ParentOnHoldCodeDescription;
            }
            set
            {
                this.ReportPropertyChanging("ParentOnHoldCodeDescription");
                // Null throws ConstraintException. Any non-null text is stored unchanged.
                this._ParentOnHoldCodeDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ParentOnHoldCodeDescription");
            }
        }
        private global::System.String _ParentOnHoldCodeDescription = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ParentStatus
        {
            // ParentStatus is a required string stored as given. The class does not interpret or
            // validate status values.
            get
            {
                return _ParentStatus;
            }
            set
            {
                this.ReportPropertyChanging("ParentStatus");
                // Null is rejected here. The change is reported before and after the write, as in
                // every setter.
                this._ParentStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ParentStatus");
            }
        }
        private global::System.String _ParentStatus = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ParentStatusDescription
        {
            // Required description text stored alongside ParentStatus, with no check that the two
            // match.
            get
            {
                return _ParentStatusDescription;
            }
            set
            {
                this.ReportPropertyChanging("ParentStatusDescription");
                // A null description throws ConstraintException during the assignment, including
                // when it comes through CreateItemHistory.
                this._ParentStatusDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ParentStatusDescription");
            }
        }
        private global::System.String _ParentStatusDescription = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Price
        {
            // Price, Discount, Amount, Quantity, BackOrdered and Canceled are independent
            // decimals. None is computed from the others. For example, Price 10, Quantity 3 and
            // Amount 25 are all stored as given, since no setter recomputes or checks Amount.
            get
            {
                return _Price;
            }
            set
            {
                this.ReportPropertyChanging("Price");
                // The decimal overload performs no sign, range or scale check, so negative prices
                // are stored unchanged.
                this._Price = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Price");
            }
        }
        /// <summary>
        /// Defaults to 0 when the factory is not used.
        /// </summary>
        private global::System.Decimal _Price = default(global::System.Decimal);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Discount
        {
            // Discount is a plain stored decimal. Nothing here applies it to Price or Amount.
            get
            {
                return _Discount;
            }
            set
            {
                this.ReportPropertyChanging("Discount");
                // Any decimal is accepted, including values above Price or below zero.
                this._Discount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Discount");
            }
        }
        private global::System.Decimal _Discount = default(global::System.Decimal);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Amount
        {
            // Amount is stored as supplied rather than derived, so a caller that changes Price or
            // Quantity must set Amount itself if the figures are to agree.
            get
            {
                return _Amount;
            }
            set
            {
                this.ReportPropertyChanging("Amount");
                // No rounding happens here. A value such as 12.345 keeps all of its decimal places
                // in the object.
                this._Amount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Amount");
            }
        }
        private global::System.Decimal _Amount = default(global::System.Decimal);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Quantity
        {
            // Quantity is a decimal, so fractional amounts such as 2.5 can be held as well as
            // whole counts.
            get
            {
                return _Quantity;
            }
            set
            {
                this.ReportPropertyChanging("Quantity");
                // Reported on every assignment, even when the new quantity equals the old one,
                // because non-key setters have no equality guard.
                this._Quantity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Decimal _Quantity = default(global::System.Decimal);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal BackOrdered
        {
            // BackOrdered is a separate decimal. No setter checks it against Quantity, so
            // BackOrdered 5 with Quantity 3 is accepted.
            get
            {
                return _BackOrdered;
            }
            set
            {
                this.ReportPropertyChanging("BackOrdered");
                // Stored without validation, like the other decimals.
                this._BackOrdered = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BackOrdered");
            }
        }
        private global::System.Decimal _BackOrdered = default(global::System.Decimal);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Canceled
        {
            // Canceled is a decimal quantity field, not a flag, and is independent of Quantity and
            // BackOrdered.
            get
            {
                return _Canceled;
            }
            set
            {
                this.ReportPropertyChanging("Canceled");
                // Any decimal, including 0 and negatives, is stored and reported.
                this._Canceled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Canceled");
            }
        }
        private global::System.Decimal _Canceled = default(global::System.Decimal);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SerialNumber
        {
            // SerialNumber is required. Rows without a serial still need a non-null string,
            // because null throws in the setter.
            get
            {
                return _SerialNumber;
            }
            set
            {
                this.ReportPropertyChanging("SerialNumber");
                // Null raises ConstraintException. An empty string passes the check.
                this._SerialNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SerialNumber");
            }
        }
        private global::System.String _SerialNumber = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AgentID
        {
            // AgentID, AgentNumber and AgentName are three separate scalars. The class has no
            // Agent navigation property, so nothing here keeps them consistent with one another.
            get
            {
                return _AgentID;
            }
            set
            {
                this.ReportPropertyChanging("AgentID");
                // Integers are not validated, so an AgentID of 0 is accepted.
                this._AgentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AgentID");
            }
        }
        private global::System.Int32 _AgentID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AgentNumber
        {
            // Required string stored independently of AgentID.
            get
            {
                return _AgentNumber;
            }
            set
            {
                this.ReportPropertyChanging("AgentNumber");
                // Null throws ConstraintException, so the factory's agentNumber argument must not
                // be null.
                this._AgentNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AgentNumber");
            }
        }
        private global::System.String _AgentNumber = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AgentName
        {
            // Required string. Like AgentNumber, it is not looked up from AgentID.
            get
            {
                return _AgentName;
            }
            set
            {
                this.ReportPropertyChanging("AgentName");
                // Null agent names are rejected here with ConstraintException.
                this._AgentName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AgentName");
            }
        }
        private global::System.String _AgentName = default(global::System.String);
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "ItemHistory_Customer", "Customer")]
        public IXREMEX.Core.Customer Customer
        {
            // The getter asks the RelationshipManager for the Customer end of
            // EaModels.ItemHistory_Customer each time it is read. The association name and role
            // strings must match the assembly attribute exactly, or the call fails at run time.
            // The result is whatever the reference currently holds, which may be null if the
            // customer has not been loaded or assigned.
            get
            {
                // Value is the single related entity held by the EntityReference. For this One
                // end, a null result means nothing is loaded or assigned yet, not that the model
                // allows no customer.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Customer>("EaModels.ItemHistory_Customer", "Customer").Value;
            }
            // Assigning Value replaces the related Customer on the reference. Assigning null
            // removes it, which leaves the required One end unsatisfied for a later save.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Customer>("EaModels.ItemHistory_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<IXREMEX.Core.Customer> CustomerReference
        {
            // Returns the EntityReference itself rather than the customer. It exposes Load,
            // IsLoaded and EntityKey, so callers can fetch or inspect the relationship explicitly.
            // Browsable(false) keeps it out of designer property grids.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Customer>("EaModels.ItemHistory_Customer", "Customer");
            }
            // The setter exists so serializers can restore the reference object. Ordinary code
            // changes the related customer through the Customer property instead.
            set
            {
                // Null is skipped, so assigning null to CustomerReference leaves the relationship
                // as it was. To clear the customer, set Customer to null instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Customer>("EaModels.ItemHistory_Customer", "Customer", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "ItemHistory_Equipment", "Equipment")]
        public IXREMEX.Core.Equipment Equipment
        {
            get
            {
                // Null means the related Equipment is not loaded or not set: EquipmentID, the key
                // of this relationship, is nullable, so the Equipment end is zero or one.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Equipment>("EaModels.ItemHistory_Equipment", "Equipment").Value;
            }
            // Setting Value to null clears the relationship. Because the Equipment end is
            // ZeroOrOne, an ItemHistory without equipment remains valid for the model.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Equipment>("EaModels.ItemHistory_Equipment", "Equipment").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<IXREMEX.Core.Equipment> EquipmentReference
        {
            // Exposes the Equipment EntityReference so callers can call Load or check IsLoaded
            // before reading Equipment.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Equipment>("EaModels.ItemHistory_Equipment", "Equipment");
            }
            set
            {
                // A null assignment is ignored rather than passed to InitializeRelatedReference,
                // so deserialization of a missing member does not disturb the current reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Equipment>("EaModels.ItemHistory_Equipment", "Equipment", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "ItemHistory_Item", "Item")]
        public IXREMEX.Core.Item Item
        {
            // Reads the Item end of EaModels.ItemHistory_Item. The end is declared One, yet the
            // getter can still return null until the item is loaded or assigned.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Item>("EaModels.ItemHistory_Item", "Item").Value;
            }
            // Replaces the related Item. ItemID is not changed by this assignment, as explained
            // for ItemID above.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Item>("EaModels.ItemHistory_Item", "Item").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<IXREMEX.Core.Item> ItemReference
        {
            // Returns the EntityReference for Item, which exposes Load and IsLoaded for explicit
            // loading control.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IXREMEX.Core.Item>("EaModels.ItemHistory_Item", "Item");
            }
            set
            {
                // The guard keeps a null from reaching InitializeRelatedReference, so assigning
                // null to ItemReference changes nothing.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Item>("EaModels.ItemHistory_Item", "Item", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ItemNote")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ItemNote : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ItemNote object.
        /// </summary>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static ItemNote CreateItemNote(global::System.Int32 noteID, global::System.String note, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            // Builds a detached ItemNote with all six required scalars set through their setters.
            // The NoteDetails collection is not populated here. A null note, creator or updator
            // string throws ConstraintException during construction.
            return new global::IXREMEX.Core.ItemNote()
            {
                // NoteID is the only key property of ItemNote. Assigning it first on the new
                // object compares against the default 0, so the guarded setter reports it unless
                // the argument is also 0.
                NoteID = noteID, 
                Note = note, 
                CreatorID = creatorID, 
                CreateDate = createDate, 
                UpdatorID = updatorID, 
                LastUpdate = lastUpdate
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NoteID
        {
            // Returns the stored key directly without involving the context.
            get
            {
                return _NoteID;
            }
            set
            {
                // Key guard: an unchanged NoteID is ignored. A different value on a tracked note
                // reaches the tracker, which rejects key changes on entities it tracks.
                if (_NoteID != value)
                {
                    // Reported before the write so the original key value can be captured, in the
                    // same order as every other setter.
                    this.ReportPropertyChanging("NoteID");
                    // No validation for Int32, so 0 and negative keys are stored unchanged.
                    this._NoteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Raises PropertyChanged only after the new key is stored.
                    this.ReportPropertyChanged("NoteID");
                }
            }
        }
        /// <summary>
        /// Key defaults to 0 when the factory is not used.
        /// </summary>
        private global::System.Int32 _NoteID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            // Note is the required text of the note header. An empty string is allowed, but null
            // is not.
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // SetValidValue with false throws ConstraintException on null, keeping the
                // non-nullable model rule in memory and not only at save time.
                this._Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatorID
        {
            // CreatorID is a string, unlike the integer keys. The class does not look it up or
            // validate it, and only null is refused.
            get
            {
                return _CreatorID;
            }
            set
            {
                this.ReportPropertyChanging("CreatorID");
                // Null creator IDs throw ConstraintException.
                this._CreatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private global::System.String _CreatorID = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            // CreateDate is whatever the caller supplies. Nothing in this class stamps it with the
            // current time, and without the factory it stays DateTime.MinValue.
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                // DateTime values pass through unchanged.
                this._CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate = default(global::System.DateTime);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UpdatorID
        {
            // UpdatorID is a required string set by the caller. No setter here updates it when
            // other properties change.
            get
            {
                return _UpdatorID;
            }
            set
            {
                this.ReportPropertyChanging("UpdatorID");
                // Null throws ConstraintException, as for CreatorID.
                this._UpdatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private global::System.String _UpdatorID = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            // LastUpdate is not refreshed automatically when other properties change. Callers must
            // assign it themselves for it to move.
            get
            {
                return _LastUpdate;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdate");
                // Stored as given. A LastUpdate earlier than CreateDate is not rejected.
                this._LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate = default(global::System.DateTime);
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "ItemNoteDetails_ItemNote", "ItemNoteDetails")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::IXREMEX.Core.ItemNoteDetail> NoteDetails
        {
            // Returns the EntityCollection of ItemNoteDetail objects on the many end of
            // EaModels.ItemNoteDetails_ItemNote. The property name NoteDetails differs from the
            // role name ItemNoteDetails used in the call, so renaming one does not rename the
            // other. The collection may be empty simply because details have not been loaded. Its
            // Load method fetches them.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::IXREMEX.Core.ItemNoteDetail>("EaModels.ItemNoteDetails_ItemNote", "ItemNoteDetails");
            }
            // Present so DataContract deserialization can supply the collection object.
            // Application code adds or removes details through the collection returned by the
            // getter instead.
            set
            {
                // A null value is ignored, so assigning null never empties or detaches the
                // existing collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::IXREMEX.Core.ItemNoteDetail>("EaModels.ItemNoteDetails_ItemNote", "ItemNoteDetails", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ItemNoteDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ItemNoteDetail : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ItemNoteDetail object.
        /// </summary>
        /// <param name="noteDetailID">Initial value of the NoteDetailID property.</param>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static ItemNoteDetail CreateItemNoteDetail(global::System.Int32 noteDetailID, global::System.Int32 noteID, global::System.String note, global::System.Int32 typeID, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            // Builds a detached ItemNoteDetail with its eight required scalars. Neither the owning
            // ItemNote nor the NoteType navigation is assigned, so noteID and typeID are only
            // numbers until those relationships are set or loaded.
            return new global::IXREMEX.Core.ItemNoteDetail()
            {
                // NoteDetailID is the sole key. Like other key setters it is guarded, so a factory
                // argument of 0 leaves the default untouched without reporting.
                NoteDetailID = noteDetailID, 
                NoteID = noteID, 
                Note = note, 
                TypeID = typeID, 
                CreatorID = creatorID, 
                CreateDate = createDate, 
                UpdatorID = updatorID, 
                LastUpdate = lastUpdate
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NoteDetailID
        {
            // Returns the stored key directly.
            get
            {
                return _NoteDetailID;
            }
            set
            {
                // Unchanged key values are ignored. A new value on a tracked detail is refused by
                // Entity Framework's key-change check.
                if (_NoteDetailID != value)
                {
                    // Called before the write so the tracker can capture the original
                    // NoteDetailID.
                    this.ReportPropertyChanging("NoteDetailID");
                    this._NoteDetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Notifies listeners after the key has been stored.
                    this.ReportPropertyChanged("NoteDetailID");
                }
            }
        }
        /// <summary>
        /// Defaults to 0 when the factory is not used.
        /// </summary>
        private global::System.Int32 _NoteDetailID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NoteID
        {
            // NoteID here is an ordinary required integer, not part of the key, so its setter has
            // no guard. This class has no ItemNote navigation property. Setting NoteID does not
            // add the detail to any ItemNote.NoteDetails collection, and the
            // ItemNoteDetails_ItemNote attribute is declared without the trailing true flag.
            get
            {
                return _NoteID;
            }
            set
            {
                this.ReportPropertyChanging("NoteID");
                // Accepts any integer and reports the change even if it equals the current value.
                this._NoteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private global::System.Int32 _NoteID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            // Required detail text. It is stored separately from the parent ItemNote's Note and
            // does not affect it.
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // Null is rejected with ConstraintException. Empty text is kept.
                this._Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TypeID
        {
            // TypeID sits next to the NoteType navigation property but is independent of it in
            // this class. Changing one does not update the other, and ItemNoteDetails_NoteType is
            // declared without the trailing true flag.
            get
            {
                return _TypeID;
            }
            set
            {
                this.ReportPropertyChanging("TypeID");
                // No range check, so a TypeID that matches no NoteType is still stored.
                this._TypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeID");
            }
        }
        private global::System.Int32 _TypeID = default(global::System.Int32);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatorID
        {
            // Required creator string, handled like ItemNote.CreatorID.
            get
            {
                return _CreatorID;
            }
            set
            {
                this.ReportPropertyChanging("CreatorID");
                // Null throws ConstraintException.
                this._CreatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private global::System.String _CreatorID = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            // Supplied by the caller, with no automatic timestamp.
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                // Stored unchanged.
                this._CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate = default(global::System.DateTime);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UpdatorID
        {
            // Required updator string with no automatic maintenance.
            get
            {
                return _UpdatorID;
            }
            set
            {
                this.ReportPropertyChanging("UpdatorID");
                // Null is rejected.
                this._UpdatorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private global::System.String _UpdatorID = default(global::System.String);
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            // Not refreshed on changes to other properties. Callers set it explicitly.
            get
            {
                return _LastUpdate;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdate");
                // Stored as given, with no ordering check against CreateDate.
                this._LastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate = default(global::System.DateTime);
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("EaModels", "ItemNoteDetails_NoteType", "NoteType")]
        public global::IXREMEX.Core.NoteType NoteType
        {
            // Reads the NoteType end of EaModels.ItemNoteDetails_NoteType, declared One. The
            // getter may still return null when the type has not been loaded or assigned.
            get
            {
                // Value gives the single related NoteType held by the reference at this moment.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.NoteType>("EaModels.ItemNoteDetails_NoteType", "NoteType").Value;
            }
            // Replacing Value changes which NoteType the detail is related to. TypeID is left as
            // it was by this setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.NoteType>("EaModels.ItemNoteDetails_NoteType", "NoteType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::IXREMEX.Core.NoteType> NoteTypeReference
        {
            // Returns the EntityReference so callers can Load the note type or check IsLoaded
            // before reading NoteType.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::IXREMEX.Core.NoteType>("EaModels.ItemNoteDetails_NoteType", "NoteType");
            }
            // Used by serializers to restore the reference object. Ordinary code should assign
            // NoteType.
            set
            {
                // Null is skipped, so assigning null here leaves the current reference in place
                // rather than clearing it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::IXREMEX.Core.NoteType>("EaModels.ItemNoteDetails_NoteType", "NoteType", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
