/*
 * Builds the UpdateObjectXML stored-procedure command from an ObjectXML and maps the procedure's
 * parameter names back to property names. A nullable or reference property that is null gets its
 * parameter added with no value, while a set one carries the value. LocationID, ObjectXMLID and
 * ObjectXMLTypeID are always sent with a value.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// ObjectXML data access Update factory implementation.
	/// </summary>
	internal class ObjectXMLUpdateFactory : IUpdateFactory<ObjectXML>
	{
		#region Methods

		public DbCommand ConstructUpdateCommand(Database db, ObjectXML ObjectXML)
		{	
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateObjectXML");

			// Each parameter is added on both branches, so the command always has the same ten
			// parameters whatever is null.
			if(ObjectXML.BelongsTo == null)
				db.AddInParameter(dbCommand, "belongsTo", DbType.String);
			else
				db.AddInParameter(dbCommand, "belongsTo", DbType.String, ObjectXML.BelongsTo);

			if(ObjectXML.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, ObjectXML.CreatedBy);

			if(!ObjectXML.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, ObjectXML.CreatedOn);

			if(!ObjectXML.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, ObjectXML.Flags);

			if(ObjectXML.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, ObjectXML.LastUpdatedBy);

			if(!ObjectXML.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, ObjectXML.LastUpdatedOn);

			db.AddInParameter(dbCommand, "locationID", DbType.Int32, ObjectXML.LocationID);

			// The row key is sent as Int64, matching the long ID the repository uses for lookups
			// and deletes.
			db.AddInParameter(dbCommand, "ObjectXMLID", DbType.Int64, ObjectXML.ObjectXMLID);

			if(ObjectXML.ObjectXMLData == null)
				db.AddInParameter(dbCommand, "ObjectXMLData", DbType.String);
			else
				db.AddInParameter(dbCommand, "ObjectXMLData", DbType.String, ObjectXML.ObjectXMLData);

			db.AddInParameter(dbCommand, "ObjectXMLTypeID", DbType.Int32, ObjectXML.ObjectXMLTypeID);

			return dbCommand;
		}
		
		/// <summary>
		/// Used when the procedure reports a validation error: the parameter name before the colon
		/// is turned into the property it came from, for example lastUpdatedOn to LastUpdatedOn.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{	
			switch(dbParameter)
			{
				case "belongsTo":
					return "BelongsTo";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "ObjectXMLID":
					return "ObjectXMLID";
				case "ObjectXMLData":
					return "ObjectXMLData";
				case "ObjectXMLTypeID":
					return "ObjectXMLTypeID";
				default:
					// Unknown names throw with the name itself as the message, unlike the
					// OrderItem selection factories, which use a resource-based message.
					throw new System.ArgumentException(dbParameter);
			}
		}
		
		#endregion // Methods
	}
}
