namespace IXREMEX.Core
{
    /// <summary>
    /// A view model over a piece of equipment, a serviceable item, or an unknown entity.
    /// EquipmentId takes precedence: when it is set, the entity counts as equipment even if
    /// ServiceableItemId is also set.
    /// </summary>
    public class ServiceableEntity
    {
        /// <summary>
        /// With no arguments this overload is chosen over the optional-parameter one. The result is
        /// an unknown entity.
        /// </summary>
        public ServiceableEntity()
        {
            SetUnknown();
        }

        /// <summary>
        /// A literal null argument is ambiguous between this overload and the Equipment and
        /// ServiceableItem overloads, so it needs a cast. An unknown entity with a description,
        /// serial number or model is built here.
        /// </summary>
        public ServiceableEntity(string description = default(string), string serialNumber = default(string), Model model = default(Model))
        {
            SetUnknown(description, serialNumber, model);
        }

        /// <summary>
        /// A null equipment produces an unknown entity.
        /// </summary>
        public ServiceableEntity(Equipment equipment)
        {
            SetEquipment(equipment);
        }

        public ServiceableEntity(ServiceableItem serviceableItem)
        {
            SetServiceableItem(serviceableItem);
        }

        /// <summary>
        /// Gets the UniqueIdentifier for this ServiceableEntity.
        /// </summary>
        public string UniqueIdentifier
        {
            // Examples: EquipmentId 42 gives "eq-42", and ServiceableItemId 7 gives "it-7". When
            // neither is set the result is "unk", so every unknown entity shares one identifier.
            get { return IsEquipment ? string.Concat("eq-", EquipmentId) : IsServiceableItem ? string.Concat("it-", ServiceableItemId) : "unk"; }
        }

        /// <summary>
        /// Gets or sets the Number for this ServiceableEntity.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Gets  or sets the Description for this ServiceableEntity.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the SerialNumber for this ServiceableEntity.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the LocationRemarks for this ServiceableEntity.
        /// </summary>
        public string LocationRemarks { get; set; }

        /// <summary>
        /// Gets or sets the ModelId for this ServiceableEntity.
        /// </summary>
        public int? ModelId { get; set; }

        /// <summary>
        /// Gets or sets the ModelNumber for this ServiceableEntity. Used for display purposes only. Do not save to db.
        /// </summary>
        public string ModelNumber { get; set; }

        /// <summary>
        /// Gets or sets the LocationId for this ServiceableEntity.
        /// </summary>
        public int? LocationId { get; set; }

        /// <summary>
        /// Gets or sets the BranchId for this ServiceableEntity.
        /// </summary>
        public int? BranchId { get; set; }

        /// <summary>
        /// Gets or sets the EquipmentId for this ServiceableEntity. Do not save if this value is not null.
        /// </summary>
        public int? EquipmentId { get; set; }

        /// <summary>
        /// Gets or sets the ServiceableItemId for this ServiceableEntity. Do not save if value is not null.
        /// </summary>
        public int? ServiceableItemId { get; set; }

        /// <summary>
        /// Sets the ModelNumber and ModelId from the provided Model.
        /// </summary>
        public Model Model
        {
            set { SetModel(value); }
        }

        /// <summary>
        /// Sets the LocationId from the provided Customer. Has no effect if EquipmentId is not null.
        /// </summary>
        public Customer Location
        {
            // This does nothing while EquipmentId is set.
            set { SetLocation(value); }
        }

        /// <summary>
        /// Sets certain properties from the provided Equipment.
        /// </summary>
        public Equipment Equipment
        {
            set { SetEquipment(value); }
        }

        /// <summary>
        /// Sets certain properties from the provided ServiceableItem.
        /// </summary>
        public ServiceableItem ServiceableItem
        {
            set { SetServiceableItem(value); }
        }

        /// <summary>
        /// Gets a value indicating whether this ServiceableEntity was set using the Equipment setter.
        /// </summary>
        public bool IsEquipment
        {
            get { return EquipmentId.HasValue; }
        }

        /// <summary>
        /// Gets a value indicating whether this ServiceableEntity was set using the ServiceableItem setter.
        /// </summary>
        public bool IsServiceableItem
        {
            // The check on EquipmentId keeps IsEquipment, IsServiceableItem and IsUnknown mutually
            // exclusive.
            get { return !EquipmentId.HasValue && ServiceableItemId.HasValue; }
        }

        /// <summary>
        /// Gets a value indicating whether this ServiceableEntity describes an unknown equipment or serviceable item.
        /// </summary>
        public bool IsUnknown
        {
            get { return !EquipmentId.HasValue && !ServiceableItemId.HasValue; }
        }

        /// <summary>
        /// ModelNumber and ModelId setter.
        /// </summary>
        /// <param name="model">Specify the model from which to set ModelNumber and ModelId.</param>
        private void SetModel(Model model)
        {
            if (model != null)
            {
                ModelId = model.ModelID;
                ModelNumber = model.Name;
            }
            else
            {
                ModelId = null;
                ModelNumber = null;
            }
        }

        /// <summary>
        /// Sets certain properties from the provided equipment.
        /// </summary>
        /// <param name="equipment">Specify the equipment from which to set properties.</param>
        private void SetEquipment(Equipment equipment)
        {
            // The item id is cleared first, so a previous serviceable item does not linger
            // alongside the new equipment.
            ServiceableItemId = null;
            if (equipment != null)
            {
                EquipmentId = null;
                Number = equipment.Number;
                // equipment.Item must be non-null, or this throws. Both the description and the
                // model come from it.
                Description = equipment.Item.Description;
                SerialNumber = equipment.SerialNumber;
                SetModel(equipment.Item.Model);
                // EquipmentId is assigned only after the location, because SetLocation skips any
                // change while it is set.
                SetLocation(equipment.Location ?? equipment.Customer);
                EquipmentId = equipment.EquipmentID;
                BranchId = equipment.BranchID;
            }
            else
            {
                SetUnknown();
            }
        }

        /// <summary>
        /// Sets certain properties from the provided serviceable item.
        /// </summary>
        /// <param name="serviceableItem">Specify the serviceable item from which to set properties.</param>
        private void SetServiceableItem(ServiceableItem serviceableItem)
        {
            // The equipment id is cleared first, because it would otherwise outrank the item in
            // IsEquipment.
            EquipmentId = null;
            if (serviceableItem != null)
            {
                ServiceableItemId = serviceableItem.ItemID;
                Number = serviceableItem.Name;
                Description = serviceableItem.Description;
                // Serviceable items have no serial number, so any earlier one is cleared.
                SerialNumber = null;
                // LocationId and BranchId are not touched here, so values from an earlier
                // equipment remain.
                SetModel(serviceableItem.Model);
            }
            else
            {
                SetUnknown();
            }
        }

        /// <summary>
        /// Sets properties to reflect that this ServiceableEntity cannot be determined.
        /// </summary>
        private void SetUnknown(string description = default(string), string serialNumber = default(string), Model model = default(Model))
        {
            // "---" stands in for the number of an entity that cannot be determined.
            Number = "---";
            // A null description falls back to "Unknown". An empty string is kept as given.
            Description = description ?? "Unknown";
            SerialNumber = serialNumber;
            // The model is set even for an unknown entity, so a caller can still show what model
            // it is.
            SetModel(model);
            LocationId = null;
            BranchId = null;
            // Clearing both ids makes IsUnknown true and UniqueIdentifier "unk".
            EquipmentId = null;
            ServiceableItemId = null;
        }

        /// <summary>
        /// Sets the LocationId from the provided customer.
        /// </summary>
        /// <param name="location">Specify the customer from which to set LocationId.</param>
        private void SetLocation(Customer location)
        {
            // The location can only change while no equipment is set. Otherwise the current
            // LocationId is kept.
            if (!EquipmentId.HasValue)
            {
                if (location != null)
                {
                    // The location is recorded as a Customer key.
                    LocationId = location.CustomerID;
                }
                else
                {
                    LocationId = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets ActiveContractCount.
        /// </summary>
        public int ActiveContractCount { set; get; }

        /// <summary>
        /// Gets or sets InactiveContractCount.
        /// </summary>
        public int InactiveContractCount { set; get; }

        /// <summary>
        /// Gets or sets PendingContractCount.
        /// </summary>
        public int PendingContractCount { set; get; }
    }
}
