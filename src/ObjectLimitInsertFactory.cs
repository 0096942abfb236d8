/*
 * Prepares the stored-procedure command that inserts an ObjectLimit, then copies the generated key
 * back onto the entity. The repository's Add hands this factory and the entity to the base class.
 * ConstructInsertCommand binds every field except the key, which comes back through an output
 * parameter that SetNewID reads once the command has run. The same instance also serves as the
 * name mapper when an insert fails with a validation error.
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
    internal sealed class ObjectLimitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectLimit>
    {

        public ObjectLimitInsertFactory()
        {
        }

        /// <summary>
        /// The key is not sent as an input. All other fields are bound in a fixed order, followed
        /// by an output parameter for the new key.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ObjectLimit objectLimit)
        {
            DbCommand insertObjectLimitCommand = db.GetStoredProcCommand("InsertObjectLimit");

            // Each nullable field uses the value-less AddInParameter overload when it is null and
            // the value overload otherwise. For example, a null BelongsTo adds belongsTo with no
            // value, while "Sample" is passed as that string.
            if (objectLimit.BelongsTo == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "belongsTo", DbType.String, objectLimit.BelongsTo);
            }
			
            if (objectLimit.RecordID == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "recordID", DbType.String, objectLimit.RecordID);
            }
			
            // LimitTypeID is bound with its current value in every case, without the null branch
            // used for the other fields.
            db.AddInParameter(insertObjectLimitCommand, "limitTypeID", DbType.Int32, objectLimit.LimitTypeID);
			
            if (objectLimit.Operator1 == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "operator1", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "operator1", DbType.String, objectLimit.Operator1);
            }
			
            if (objectLimit.Operand1 == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "operand1", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "operand1", DbType.String, objectLimit.Operand1);
            }
			
            if (objectLimit.Operator2 == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "operator2", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "operator2", DbType.String, objectLimit.Operator2);
            }
			
            if (objectLimit.Operand2 == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "operand2", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "operand2", DbType.String, objectLimit.Operand2);
            }
			
            // For the nullable value types the test is HasValue. When a value is present, the
            // nullable itself is passed as the parameter value.
            if (!objectLimit.UnitID.HasValue)
            {
                db.AddInParameter(insertObjectLimitCommand, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "unitID", DbType.Int32, objectLimit.UnitID);
            }
			
            if (objectLimit.Outcome == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "outcome", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "outcome", DbType.String, objectLimit.Outcome);
            }
			
            if (objectLimit.OutcomeColour == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "outcomeColour", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "outcomeColour", DbType.String, objectLimit.OutcomeColour);
            }
			
            if (objectLimit.CreatedBy == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "createdBy", DbType.String, objectLimit.CreatedBy);
            }
			
            // CreatedOn and LastUpdatedOn are taken from the entity as given; this factory does
            // not stamp the current time.
            if (!objectLimit.CreatedOn.HasValue)
            {
                db.AddInParameter(insertObjectLimitCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "createdOn", DbType.DateTime, objectLimit.CreatedOn);
            }
			
            if (objectLimit.LastUpdatedBy == null)
            {
                db.AddInParameter(insertObjectLimitCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "lastUpdatedBy", DbType.String, objectLimit.LastUpdatedBy);
            }
			
            if (!objectLimit.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(insertObjectLimitCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertObjectLimitCommand, "lastUpdatedOn", DbType.DateTime, objectLimit.LastUpdatedOn);
            }
			
            // Registers objectLimitID as an 8-byte Int64 output parameter, the size of a long, so
            // the procedure can return the generated key.
            db.AddOutParameter(insertObjectLimitCommand, "objectLimitID", DbType.Int64, 8);
			
            return insertObjectLimitCommand;
        }

        /// <summary>
        /// Must be called only after the insert command has executed, since it reads a parameter
        /// value set by the procedure. The new key then replaces ObjectLimitID on the same entity
        /// instance the caller passed in.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ObjectLimit objectLimit)
        {
            // The unboxing cast to long throws if the parameter value is DBNull or null, so a
            // procedure that does not set the key makes this call fail.
            long newObjectLimitID = (long)db.GetParameterValue(command, "ObjectLimitID");
            objectLimit.ObjectLimitID = newObjectLimitID;
        }
		
		/// <summary>
		/// Maps every parameter name bound by ConstructInsertCommand, including the output
		/// objectLimitID, to the entity property with the same name and an upper-case first letter.
		/// Names are matched case-sensitively.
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
                    // Any other name raises an ArgumentException naming the unmatched parameter.
                    // That exception replaces the validation error being translated.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
