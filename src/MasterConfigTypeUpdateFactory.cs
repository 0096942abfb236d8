/*
 * Builds the command for the stored procedure that updates a MasterConfigType. It always sends the
 * ID, and sends each of the other eight properties through one of two AddInParameter overloads:
 * without a value when the property is null, and with the value otherwise. The mapper translates
 * the nine camelCase parameter names back to entity property names, so the repository can report
 * validation errors by property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// MasterConfigTypeUpdateFactory.
	/// </summary>
	internal class MasterConfigTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<MasterConfigType>
	{
		#region Constructors
		/// <summary>
		/// Creates a MasterConfigTypeUpdateFactory instance.
		/// </summary>
		public MasterConfigTypeUpdateFactory()
			: base()
		{
		}
		#endregion
		/// <summary>
		/// masterConfigType is dereferenced at once, so it must not be null. Every parameter is
		/// added on each call, so the procedure always receives all nine.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, MasterConfigType masterConfigType)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateMasterConfigType");
			

			// The ID is sent unconditionally, with none of the null checks applied to the other
			// eight properties.
			db.AddInParameter(dbCommand, "masterConfigTypeID", DbType.Int32, masterConfigType.MasterConfigTypeID);
			if (masterConfigType.Name == null)
			{
				// This overload adds the parameter with its type only and supplies no value.
				db.AddInParameter(dbCommand, "name", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name", DbType.String, masterConfigType.Name);
			}
			if (masterConfigType.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, masterConfigType.Description);
			}
			if (masterConfigType.Active == null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
			db.AddInParameter(dbCommand, "active", DbType.Boolean,masterConfigType.Active);
			}
			if (masterConfigType.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
			db.AddInParameter(dbCommand, "flags", DbType.Int32,masterConfigType.Flags);
			}
			if (masterConfigType.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, masterConfigType.CreatedBy);
			}
			// CreatedBy and CreatedOn are sent on update as well, so whatever the entity holds for
			// them reaches the procedure.
			if (masterConfigType.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime,masterConfigType.CreatedOn);
			}
			if (masterConfigType.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, masterConfigType.LastUpdatedBy);
			}
			if (masterConfigType.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime,masterConfigType.LastUpdatedOn);
			}

			return dbCommand;
		}

		/// <summary>
		/// The match is case-sensitive: "lastUpdatedOn" gives "LastUpdatedOn", and unknown names
		/// throw ArgumentException with the name as the parameter.
		/// </summary>
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			switch (dbParameter)
			{
				case "masterConfigTypeID":
					return "MasterConfigTypeID";

				case "name":
					return "Name";

				case "description":
					return "Description";

				case "active":
					return "Active";

				case "flags":
					return "Flags";

				case "createdBy":
					return "CreatedBy";

				case "createdOn":
					return "CreatedOn";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "lastUpdatedOn":
					return "LastUpdatedOn";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
