/*
 * Represents one EaModels ReportProblemCode row as an Entity Framework object that pairs a report
 * id with a problem code id, the two together forming the key. The code and its description are
 * carried as required text. Each write runs a partial Changing hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged and a partial Changed hook, in that order, so the change
 * tracker sees it. CS1591 warnings are suppressed for the file.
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
	[EdmEntityType(NamespaceName="EaModels", Name="ReportProblemCode")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public partial class ReportProblemCode : EntityObject
	{
		#region Factory Method

		/// <summary>
		/// Create a new ReportProblemCode object.
		/// </summary>
		/// <param name="reportID">Initial value of ReportID.</param>
		/// <param name="problemCodeID">Initial value of ProblemCodeID.</param>
		/// <param name="problemCode">Initial value of ProblemCode.</param>
		/// <param name="problemCodeDescription">Initial value of ProblemCodeDescription.</param>
		public static ReportProblemCode CreateReportProblemCode(global::System.Int32 reportID, global::System.Int32 problemCodeID, global::System.String problemCode, global::System.String problemCodeDescription)
		{
			// Sets all four properties through their setters. A null problemCode or
			// problemCodeDescription throws from SetValidValue, and no instance is returned.
			return new ReportProblemCode
			{
				ReportID = reportID,
				ProblemCodeID = problemCodeID,
				ProblemCode = problemCode,
				ProblemCodeDescription = problemCodeDescription
			};
		}

		#endregion
		#region Primitive Properties

		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ReportID
		{
			get
			{
				return _ReportID;
			}
			set
			{
				// ReportID is half of the composite key. The guard turns same-value writes, such
				// as 9 to 9, into no-ops, so they never reach the change tracker.
				if (_ReportID != value)
				{
					OnReportIDChanging(value);
					ReportPropertyChanging("ReportID");
					_ReportID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ReportID");
					OnReportIDChanged();
				}
			}
		}
		private global::System.Int32 _ReportID;
		partial void OnReportIDChanging(global::System.Int32 value);
		partial void OnReportIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 ProblemCodeID
		{
			get
			{
				return _ProblemCodeID;
			}
			set
			{
				// ProblemCodeID is the other key half and carries the same guard. Only a differing
				// value, such as 2 to 3, runs the hooks and notifications.
				if (_ProblemCodeID != value)
				{
					OnProblemCodeIDChanging(value);
					ReportPropertyChanging("ProblemCodeID");
					_ProblemCodeID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ProblemCodeID");
					OnProblemCodeIDChanged();
				}
			}
		}
		private global::System.Int32 _ProblemCodeID;
		partial void OnProblemCodeIDChanging(global::System.Int32 value);
		partial void OnProblemCodeIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String ProblemCode
		{
			get
			{
				return _ProblemCode;
			}
			set
			{
				OnProblemCodeChanging(value);
				ReportPropertyChanging("ProblemCode");
				// The false argument makes ProblemCode required. On null, SetValidValue throws a
				// ConstraintException and the field keeps its old value. An empty string passes.
				_ProblemCode = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("ProblemCode");
				OnProblemCodeChanged();
			}
		}
		private global::System.String _ProblemCode;
		partial void OnProblemCodeChanging(global::System.String value);
		partial void OnProblemCodeChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String ProblemCodeDescription
		{
			get
			{
				return _ProblemCodeDescription;
			}
			set
			{
				OnProblemCodeDescriptionChanging(value);
				ReportPropertyChanging("ProblemCodeDescription");
				// ProblemCodeDescription follows the same required-string rule. This class does
				// not check it against ProblemCode.
				_ProblemCodeDescription = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("ProblemCodeDescription");
				OnProblemCodeDescriptionChanged();
			}
		}
		private global::System.String _ProblemCodeDescription;
		partial void OnProblemCodeDescriptionChanging(global::System.String value);
		partial void OnProblemCodeDescriptionChanged();

		#endregion

	}
}
#pragma warning restore 1591
