/*
 * Builds the stored-procedure call that inserts one SubContract and, after it runs, copies the key
 * the database generated back onto the object. ConstructInsertCommand adds one input parameter per
 * property, then a 64-bit output parameter for the new SubContractID. SetNewID reads that output
 * parameter, so it only makes sense after the command has executed.
 * MapDbParameterToBusinessEntityProperty turns a procedure parameter name back into a property
 * name, which the repository uses to report which property a validation error from the database
 * refers to.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Resources;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
	/// <summary>
	/// Factory for construction of an insertion command for a SubContract
    /// </summary>
	internal sealed class SubContractInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SubContract>
    {
		#region Construction
		#region Insert
		/// <summary>
		/// Create a new command for inserting into the SubContract table.
		/// </summary>
		/// <param name="db">The database object to use when creating the command object.</param>
		/// <param name="subContract">The SubContract object to use when populating the command.</param>
		/// <returns>A command ready for execution.</returns>
		public DbCommand ConstructInsertCommand(Database db, SubContract subContract)
        {
            // The command is a stored-procedure call, so each parameter added below is matched by
            // name to a parameter of InsertSubContract.
            DbCommand returnCommand = db.GetStoredProcCommand("InsertSubContract");

			// Each property follows the same two-branch pattern. A null value adds the parameter
			// with only its type, and a non-null value adds it with the value, so the procedure
			// receives the full parameter list whether or not a property is set.
			if (subContract.SubContractNumber == null)
			{
				db.AddInParameter(returnCommand, "subContractNumber", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "subContractNumber", System.Data.DbType.String, subContract.SubContractNumber);
			}
			if (subContract.Type == null)
			{
				db.AddInParameter(returnCommand, "type", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "type", System.Data.DbType.String, subContract.Type);
			}
			if (subContract.BelongsTo == null)
			{
				db.AddInParameter(returnCommand, "belongsTo", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "belongsTo", System.Data.DbType.String, subContract.BelongsTo);
			}
			// RecordID is compared with null, so it is a nullable number. When it is set it goes
			// out as Int64, matching the GetInt64 used when SubContracts are read back.
			if (subContract.RecordID == null)
			{
				db.AddInParameter(returnCommand, "recordID", System.Data.DbType.Int64);
			}
			else
			{
				db.AddInParameter(returnCommand, "recordID", System.Data.DbType.Int64, subContract.RecordID);
			}
			if (subContract.SubContractDate == null)
			{
				db.AddInParameter(returnCommand, "subContractDate", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(returnCommand, "subContractDate", System.Data.DbType.DateTime, subContract.SubContractDate);
			}
			if (subContract.Reason == null)
			{
				db.AddInParameter(returnCommand, "reason", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "reason", System.Data.DbType.String, subContract.Reason);
			}
			if (subContract.Info == null)
			{
				db.AddInParameter(returnCommand, "info", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "info", System.Data.DbType.String, subContract.Info);
			}
			if (subContract.Remark == null)
			{
				db.AddInParameter(returnCommand, "remark", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "remark", System.Data.DbType.String, subContract.Remark);
			}
			// EmailTemplateID, Flags and LocationID are sent as Int32 and DivisionID as Int16, the
			// same widths the reader uses for these columns.
			if (subContract.EmailTemplateID == null)
			{
				db.AddInParameter(returnCommand, "emailTemplateID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(returnCommand, "emailTemplateID", System.Data.DbType.Int32, subContract.EmailTemplateID);
			}
			if (subContract.SubContractEmail == null)
			{
				db.AddInParameter(returnCommand, "subContractEmail", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "subContractEmail", System.Data.DbType.String, subContract.SubContractEmail);
			}
			if (subContract.Overtime == null)
			{
				db.AddInParameter(returnCommand, "overtime", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(returnCommand, "overtime", System.Data.DbType.Boolean, subContract.Overtime);
			}
			if (subContract.Flags == null)
			{
				db.AddInParameter(returnCommand, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(returnCommand, "flags", System.Data.DbType.Int32, subContract.Flags);
			}
			if (subContract.DivisionID == null)
			{
				db.AddInParameter(returnCommand, "divisionID", System.Data.DbType.Int16);
			}
			else
			{
				db.AddInParameter(returnCommand, "divisionID", System.Data.DbType.Int16, subContract.DivisionID);
			}
			if (subContract.LocationID == null)
			{
				db.AddInParameter(returnCommand, "locationID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(returnCommand, "locationID", System.Data.DbType.Int32, subContract.LocationID);
			}
			// createdBy, createdOn, lastUpdatedBy and lastUpdatedOn are taken from the object as
			// given. Nothing here stamps the current user or time, so callers must fill them in if
			// they want them stored.
			if (subContract.CreatedBy == null)
			{
				db.AddInParameter(returnCommand, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "createdBy", System.Data.DbType.String, subContract.CreatedBy);
			}
			if (subContract.CreatedOn == null)
			{
				db.AddInParameter(returnCommand, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(returnCommand, "createdOn", System.Data.DbType.DateTime, subContract.CreatedOn);
			}
			if (subContract.LastUpdatedBy == null)
			{
				db.AddInParameter(returnCommand, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "lastUpdatedBy", System.Data.DbType.String, subContract.LastUpdatedBy);
			}
			if (subContract.LastUpdatedOn == null)
			{
				db.AddInParameter(returnCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(returnCommand, "lastUpdatedOn", System.Data.DbType.DateTime, subContract.LastUpdatedOn);
			}
			if (subContract.Attention == null)
			{
				db.AddInParameter(returnCommand, "attention", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "attention", System.Data.DbType.String, subContract.Attention);
			}
			if (subContract.InstructedBy == null)
			{
				db.AddInParameter(returnCommand, "instructedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(returnCommand, "instructedBy", System.Data.DbType.String, subContract.InstructedBy);
			}
			// The output parameter for the generated key is added after all inputs; size 8 is the
			// byte width of an Int64. Its value exists only once the command has run.
			db.AddOutParameter(returnCommand, "subContractID", System.Data.DbType.Int64, 8);

			return returnCommand;
		}

        /// <summary>
        /// Sets the identity for the domain object on successful add.
        /// </summary>
		/// <param name="db">The database object to use when creating the command object.</param>
        /// <param name="command">The command being used for insert procedure.</param>
        /// <param name="subContract">The SubContract on which to set the new identity.</param>
        public void SetNewID(Database db, DbCommand command, SubContract subContract)
        {
			// Reads the output parameter after execution and unboxes it to long. If the procedure
			// left it NULL, the value is DBNull and the cast throws InvalidCastException. On
			// success, the object handed to Add carries its new key.
			subContract.SubContractID = (long)db.GetParameterValue(command, "SubContractID");
		}
		#endregion
		#endregion

		#region Mapping
		/// <summary>
		/// Maps a parameter name of a Database Command to the associated property on the business entity.
		/// </summary>
		/// <param name="dbParameter">The parameter name to map to a business property name.</param>
		/// <returns>The business property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Reverses the parameter names above, turning a name reported in a database validation
			// message into the SubContract property it came from; for example "remark" gives
			// "Remark". The match is exact and case-sensitive, so "Remark" itself falls through to
			// the default.
			switch (dbParameter)
			{
				// subContractID is listed even though it is only an output parameter, so an error
				// naming it still maps to a property.
				case "subContractID": 
					return "SubContractID";

				case "subContractNumber": 
					return "SubContractNumber";

				case "type": 
					return "Type";

				case "belongsTo": 
					return "BelongsTo";

				case "recordID": 
					return "RecordID";

				case "subContractDate": 
					return "SubContractDate";

				case "reason": 
					return "Reason";

				case "info": 
					return "Info";

				case "remark": 
					return "Remark";

				case "emailTemplateID": 
					return "EmailTemplateID";

				case "subContractEmail": 
					return "SubContractEmail";

				case "overtime": 
					return "Overtime";

				case "flags": 
					return "Flags";

				case "divisionID": 
					return "DivisionID";

				case "locationID": 
					return "LocationID";

				case "createdBy": 
					return "CreatedBy";

				case "createdOn": 
					return "CreatedOn";

				case "lastUpdatedBy": 
					return "LastUpdatedBy";

				case "lastUpdatedOn": 
					return "LastUpdatedOn";

				case "attention": 
					return "Attention";

				case "instructedBy": 
					return "InstructedBy";

				default:
					// Any name not listed throws ArgumentException, with the formatted
					// InvalidParameterName resource as its message and the unknown name as its
					// parameter name. When called from the repository's error handler, this
					// exception replaces the validation error being built.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
