using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the insert call; the database assigns the new key, and SetNewID copies it back onto
	/// the entity.
	/// </summary>
	internal sealed class SchemeToStandardRevisionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SchemeToStandardRevision>
	{
		/// <summary>
		/// Constructs the insert command for the supplied SchemeToStandardRevision.
		/// </summary>
		/// <param name="database">database parameter is Microsoft Enterprise Library database.</param>
		/// <param name="schemeToStandardRevision">schemeToStandardRevision as a valid SchemeToStandardRevision type.</param>
		/// <returns>A command type DbCommand for the insert operation.</returns>
		public DbCommand ConstructInsertCommand(Database database, SchemeToStandardRevision schemeToStandardRevision)
		{
			DbCommand dbCommand = database.GetStoredProcCommand("InsertSchemeToStandardRevision");
			// The key is not sent on insert; it is returned through the output parameter added at
			// the end.
			database.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeToStandardRevision.SchemeID);
			// Each optional null value is added as a parameter with no value, so the procedure
			// gets its full parameter list.
			if (schemeToStandardRevision.DigestCode == null)
				database.AddInParameter(dbCommand, "digestCode", DbType.String);
			else
				database.AddInParameter(dbCommand, "digestCode", DbType.String, schemeToStandardRevision.DigestCode);
			if (schemeToStandardRevision.StandardRevisionNo == null)
				database.AddInParameter(dbCommand, "standardRevisionNo", DbType.String);
			else
				database.AddInParameter(dbCommand, "standardRevisionNo", DbType.String, schemeToStandardRevision.StandardRevisionNo);
			if (schemeToStandardRevision.Status == null)
				database.AddInParameter(dbCommand, "status", DbType.String);
			else
				database.AddInParameter(dbCommand, "status", DbType.String, schemeToStandardRevision.Status);
			if (schemeToStandardRevision.CreatedBy == null)
				database.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				database.AddInParameter(dbCommand, "createdBy", DbType.String, schemeToStandardRevision.CreatedBy);
			if (schemeToStandardRevision.CreatedOn == null)
				database.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				database.AddInParameter(dbCommand, "createdOn", DbType.DateTime, schemeToStandardRevision.CreatedOn);
			if (schemeToStandardRevision.LastUpdatedBy == null)
				database.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				database.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, schemeToStandardRevision.LastUpdatedBy);
			if (schemeToStandardRevision.LastUpdatedOn == null)
				database.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				database.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, schemeToStandardRevision.LastUpdatedOn);
			// Size 4 is the byte width of an Int32 output value.
			database.AddOutParameter(dbCommand, "schemeToStandardRevisionID", DbType.Int32, 4);
			return dbCommand;
		}

		/// <summary>
		/// Sets the new id.
		/// </summary>
		/// <param name="database">base database</param>
		/// <param name="command">command containing response values</param>
		/// <param name="schemeToStandardRevision">schemeToStandardRevision being inserted</param>
		public void SetNewID(Database database, System.Data.Common.DbCommand command, SchemeToStandardRevision schemeToStandardRevision)
        {
			// The name here starts with a capital while the output parameter was added in camel
			// case; the lookup only works if the provider treats parameter names without regard to
			// case.
			Int32 SchemeToStandardRevisionID = (Int32)database.GetParameterValue(command, "SchemeToStandardRevisionID");
			// Once the insert returns, the caller's entity holds the generated key, so it can be
			// saved or deleted later without reloading it.
			schemeToStandardRevision.SchemeToStandardRevisionID = SchemeToStandardRevisionID;
		}

		/// <summary>
		/// Maps the parameter name being used in the stored procedure to the suitable Business Entity property.
		/// </summary>
		/// <param name="dbParameter">It is valid parameter name.</param>
		/// <returns>A string representing the property name to which the database stored procedure parameter is mapped.</returns>
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
// Keys follow the camel-case names from ConstructInsertCommand, so a validation message on any
// inserted field maps back to its property.
switch (dbParameter)
			{
				case "schemeToStandardRevisionID":
					return "SchemeToStandardRevisionID";
				case "schemeID":
					return "SchemeID";
				case "digestCode":
					return "DigestCode";
				case "standardRevisionNo":
					return "StandardRevisionNo";
				case "status":
					return "Status";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
