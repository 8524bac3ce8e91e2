/*
 * Represents one EaModels ReportMaterialBin row as an Entity Framework object holding a quantity
 * against report, detail, warehouse and bin ids. Every property write runs the partial Changing
 * hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and the Changed hook in that
 * order, so the change tracker sees it. The key is ReportMaterialBinID alone. There are no
 * navigation properties, so the other records are linked only by the integer ids stored here.
 * CS1591 warnings are suppressed across the file.
 */
#pragma warning disable 1591

namespace IXREMEX.Core
{
	using System;
	using System.Data.Objects.DataClasses;
	using System.Data.EntityClient;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityType(NamespaceName="EaModels", Name="ReportMaterialBin")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public partial class ReportMaterialBin : EntityObject
	{
		#region Factory Method

		/// <summary>
		/// Create a new ReportMaterialBin object.
		/// </summary>
		/// <param name="reportID">Initial value of ReportID.</param>
		/// <param name="detailID">Initial value of DetailID.</param>
		/// <param name="warehouseID">Initial value of WarehouseID.</param>
		/// <param name="binID">Initial value of BinID.</param>
		/// <param name="quantity">Initial value of Quantity.</param>
		/// <param name="reportMaterialBinID">Initial value of ReportMaterialBinID.</param>
		public static ReportMaterialBin CreateReportMaterialBin(global::System.Int32 reportID, global::System.Int32 detailID, global::System.Int32 warehouseID, global::System.Int32 binID, global::System.Decimal quantity, global::System.Int32 reportMaterialBinID)
		{
			// All six properties are non-nullable value types, so the factory fills every one and
			// cannot fail on null input. A reportMaterialBinID of 0 is stored like any other
			// value.
			return new ReportMaterialBin
			{
				ReportID = reportID,
				DetailID = detailID,
				WarehouseID = warehouseID,
				BinID = binID,
				Quantity = quantity,
				ReportMaterialBinID = reportMaterialBinID
			};
		}

		#endregion
		#region Primitive Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 ReportID
		{
			get
			{
				return _ReportID;
			}
			set
			{
				// ReportID is not part of this entity's key, unlike in ReportMaterial. Its setter
				// has no equality guard, so a same-value write still raises both notifications.
				OnReportIDChanging(value);
				ReportPropertyChanging("ReportID");
				_ReportID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ReportID");
				OnReportIDChanged();
			}
		}
		private global::System.Int32 _ReportID;
		partial void OnReportIDChanging(global::System.Int32 value);
		partial void OnReportIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 DetailID
		{
			get
			{
				return _DetailID;
			}
			set
			{
				// DetailID is likewise a plain scalar here. Together with ReportID it is not
				// required to be unique by anything in this class.
				OnDetailIDChanging(value);
				ReportPropertyChanging("DetailID");
				_DetailID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DetailID");
				OnDetailIDChanged();
			}
		}
		private global::System.Int32 _DetailID;
		partial void OnDetailIDChanging(global::System.Int32 value);
		partial void OnDetailIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 WarehouseID
		{
			get
			{
				return _WarehouseID;
			}
			set
			{
				OnWarehouseIDChanging(value);
				ReportPropertyChanging("WarehouseID");
				_WarehouseID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("WarehouseID");
				OnWarehouseIDChanged();
			}
		}
		private global::System.Int32 _WarehouseID;
		partial void OnWarehouseIDChanging(global::System.Int32 value);
		partial void OnWarehouseIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 BinID
		{
			get
			{
				return _BinID;
			}
			set
			{
				OnBinIDChanging(value);
				ReportPropertyChanging("BinID");
				// BinID is stored as given. This class does not check that the bin belongs to
				// WarehouseID.
				_BinID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("BinID");
				OnBinIDChanged();
			}
		}
		private global::System.Int32 _BinID;
		partial void OnBinIDChanging(global::System.Int32 value);
		partial void OnBinIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Decimal Quantity
		{
			get
			{
				return _Quantity;
			}
			set
			{
				OnQuantityChanging(value);
				ReportPropertyChanging("Quantity");
				// Quantity is stored unchanged, with no sign or range check. This class does not
				// compare it with any other quantity.
				_Quantity = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Quantity");
				OnQuantityChanged();
			}
		}
		private global::System.Decimal _Quantity;
		partial void OnQuantityChanging(global::System.Decimal value);
		partial void OnQuantityChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ReportMaterialBinID
		{
			get
			{
				return _ReportMaterialBinID;
			}
			set
			{
				// Only the key setter skips same-value writes. For example, ReportMaterialBinID 12
				// set to 12 raises nothing, which keeps redundant key writes away from the change
				// tracker.
				if (_ReportMaterialBinID != value)
				{
					OnReportMaterialBinIDChanging(value);
					ReportPropertyChanging("ReportMaterialBinID");
					_ReportMaterialBinID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ReportMaterialBinID");
					OnReportMaterialBinIDChanged();
				}
			}
		}
		private global::System.Int32 _ReportMaterialBinID;
		partial void OnReportMaterialBinIDChanging(global::System.Int32 value);
		partial void OnReportMaterialBinIDChanged();

		#endregion

	}
}
#pragma warning restore 1591
