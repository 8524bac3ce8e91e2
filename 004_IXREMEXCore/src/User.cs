/*
 * Maps a user of the EaModels model onto an Entity Framework entity whose key is a string, UserID.
 * Writes to its scalar properties go through change notifications. Branches resolves the related
 * branches through the relationship manager on each access.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace IXREMEX.Core
{
	[EdmEntityTypeAttribute(NamespaceName="EaModels", Name="User")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class User : EntityObject
	{
		/// <summary>
		/// All four columns are non-nullable, so a null userID, userName or password makes the
		/// matching setter throw.
		/// </summary>
		public static User CreateUser(global::System.String userID, global::System.String userName, global::System.String password, global::System.Int32 encType)
		{
			return new User
			{
				UserID=userID,
				UserName=userName,
				Password=password,
				EncType=encType,
			};
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				// Compares the strings by value, so assigning an equal string to the key sends no
				// change notification.
				if (_UserID != value)
				{
					ReportPropertyChanging("UserID");
					_UserID = StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("UserID");
				}
			}
		}
		private global::System.String _UserID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String UserName
		{
			get
			{
				return _UserName;
			}
			set
			{
				ReportPropertyChanging("UserName");
				_UserName = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("UserName");
			}
		}
		private global::System.String _UserName;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Password
		{
			get
			{
				return _Password;
			}
			set
			{
				ReportPropertyChanging("Password");
				// Stored as given. This entity neither encodes nor checks the text, and EncType is
				// kept as a separate integer beside it.
				_Password = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Password");
			}
		}
		private global::System.String _Password;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 EncType
		{
			get
			{
				return _EncType;
			}
			set
			{
				ReportPropertyChanging("EncType");
				_EncType = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("EncType");
			}
		}
		private global::System.Int32 _EncType;

		/// <summary>
		/// Each access returns the collection for the Users_UserBranches association. It is empty
		/// rather than null until branches are loaded or added.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Users_UserBranches", "UserBranches")]
		public EntityCollection<Branch> Branches
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Branch>("EaModels.Users_UserBranches", "UserBranches");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Branch>("EaModels.Users_UserBranches", "UserBranches", value);
				}
			}
		}
	}
}
