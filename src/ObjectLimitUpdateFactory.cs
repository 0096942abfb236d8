/*
 * Builds the stored-procedure command that updates an existing ObjectLimit from all of its fields,
 * and maps the procedure's parameter names back to entity properties. The repository's Save passes
 * this factory to the base class and also to HandleSqlException, so a validation error from the
 * update names the matching property. Unlike the insert factory, it sends the key as an input and
 * registers no output parameter.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ObjectLimitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectLimit>
    {
        public ObjectLimitUpdateFactory()
        {
        }

        /// <summary>
        /// Sends the complete entity rather than only changed fields, so any property left null is
        /// also bound without a value.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ObjectLimit objectLimit)
        {
            DbCommand updateObjectLimitCommand = db.GetStoredProcCommand("UpdateObjectLimit");
			
			// The key identifies the row to update. It is bound first with its current value and
			// no null check, and whatever the entity holds is sent as a 64-bit integer.
			db.AddInParameter(updateObjectLimitCommand, "objectLimitID", DbType.Int64, objectLimit.ObjectLimitID);
			
			// Reference-typed fields take the value-less AddInParameter overload when null and the
			// value overload otherwise. For example, an entity with Outcome null but OutcomeColour
			// set binds outcome without a value and outcomeColour with the string.
			if (objectLimit.BelongsTo == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "belongsTo", DbType.String, objectLimit.BelongsTo);
            }
			
			if (objectLimit.RecordID == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "recordID", DbType.String, objectLimit.RecordID);
            }
			
			// LimitTypeID is bound with its current value in every case, without the null branch
			// the neighbouring fields use.
			db.AddInParameter(updateObjectLimitCommand, "limitTypeID", DbType.Int32, objectLimit.LimitTypeID);
			
			if (objectLimit.Operator1 == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "operator1", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "operator1", DbType.String, objectLimit.Operator1);
            }
			
			if (objectLimit.Operand1 == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "operand1", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "operand1", DbType.String, objectLimit.Operand1);
            }
			
			if (objectLimit.Operator2 == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "operator2", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "operator2", DbType.String, objectLimit.Operator2);
            }
			
			if (objectLimit.Operand2 == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "operand2", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "operand2", DbType.String, objectLimit.Operand2);
            }
			
			// For UnitID and the two dates the test is HasValue. When a value exists, the nullable
			// itself is handed to the parameter.
			if (!objectLimit.UnitID.HasValue)
            {
                db.AddInParameter(updateObjectLimitCommand, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "unitID", DbType.Int32, objectLimit.UnitID);
            }
			
			if (objectLimit.Outcome == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "outcome", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "outcome", DbType.String, objectLimit.Outcome);
            }
			
			if (objectLimit.OutcomeColour == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "outcomeColour", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "outcomeColour", DbType.String, objectLimit.OutcomeColour);
            }
			
			// CreatedBy and CreatedOn are sent on update as well, taken from the entity as it
			// stands. The factory neither reads the stored values nor stamps new ones.
			if (objectLimit.CreatedBy == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "createdBy", DbType.String, objectLimit.CreatedBy);
            }
			
			if (!objectLimit.CreatedOn.HasValue)
            {
                db.AddInParameter(updateObjectLimitCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "createdOn", DbType.DateTime, objectLimit.CreatedOn);
            }
			
			if (objectLimit.LastUpdatedBy == null)
            {
                db.AddInParameter(updateObjectLimitCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "lastUpdatedBy", DbType.String, objectLimit.LastUpdatedBy);
            }
			
			// LastUpdatedOn is also taken from the entity; no current time is supplied here.
			if (!objectLimit.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(updateObjectLimitCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateObjectLimitCommand, "lastUpdatedOn", DbType.DateTime, objectLimit.LastUpdatedOn);
            }
			
            // The command is returned unexecuted; running it is left to the caller.
            return updateObjectLimitCommand;
        }
		
		/// <summary>
		/// Keys cover every parameter bound above and must match them exactly, lower-case first
		/// letter included, since HandleSqlException passes the procedure's message prefix straight
		/// in.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "objectLimitID":
                    return "ObjectLimitID";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                case "limitTypeID":
                    return "LimitTypeID";

                case "operator1":
                    return "Operator1";

                case "operand1":
                    return "Operand1";

                case "operator2":
                    return "Operator2";

                case "operand2":
                    return "Operand2";

                case "unitID":
                    return "UnitID";

                case "outcome":
                    return "Outcome";

                case "outcomeColour":
                    return "OutcomeColour";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                default:
                    // An unmatched name raises an ArgumentException naming that text. It then
                    // escapes HandleSqlException in place of the validation exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
