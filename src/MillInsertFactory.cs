/*
 * Turns a Mill into the InsertMill stored procedure command and, after it runs, copies the
 * database-assigned ID back into the Mill. MillRepository.Add passes this factory to the base
 * class's Add. SetNewID reads the millID output parameter, so it only works on a command built by
 * ConstructInsertCommand that has already executed. The mapper turns procedure parameter names
 * back into Mill property names for validation errors. It has no entry for millID, the output
 * parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class MillInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Mill>
    {
        #region IInsertFactory<Mill> Members

        /// <summary>
        /// Parameters are added in a fixed order with names the procedure must recognise.
        /// MillUpdateFactory builds the same list, with millID as an input.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Mill mill)
        {
            DbCommand command = db.GetStoredProcCommand("InsertMill");

            // Each optional field chooses between two AddInParameter overloads: the overload
            // without a value when the property is empty, the overload with the value otherwise.
            // The same choice repeats for every nullable or reference-typed field below.
            if (mill.Active.HasValue == false)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, mill.Active);
            }
            if (mill.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, mill.CreatedBy);
            }
            if (mill.CreatedOn.HasValue == false)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, mill.CreatedOn);
            }
            if (mill.Flags.HasValue == false)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, mill.Flags);
            }
            if (mill.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, mill.LastUpdatedBy);
            }
            if (mill.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, mill.LastUpdatedOn);
            }

            // LocationID is passed straight through, with no branch for a missing value, unlike
            // the optional fields around it.
            db.AddInParameter(command, "locationID", DbType.Int32, mill.LocationID);
            // millID is declared as an output parameter. The procedure fills it in, and SetNewID
            // reads it back after execution.
            db.AddOutParameter(command, "millID", DbType.Int32, mill.MillID);
            if (mill.MillName == null)
            {
                db.AddInParameter(command, "millName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "millName", DbType.String, mill.MillName);
            }
            if (mill.MillsID.HasValue == false)
            {
                db.AddInParameter(command, "millsID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "millsID", DbType.Int32, mill.MillsID);
            }

            return command;
        }

        public void SetNewID(Database db, DbCommand command, Mill mill)
        {
            // Must run after the command has executed. If the output came back as DBNull, the
            // unboxing cast to int throws InvalidCastException.
            int millID = (int)db.GetParameterValue(command, "millID");
            mill.MillID = millID;
        }

        /// <summary>
        /// Used when the procedure reports a validation error. The parameter name before the colon
        /// in the message, such as millName, becomes the property name MillName. Names are compared
        /// case-sensitively, and any unlisted name, including millID, throws ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "flags": return "Flags";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "millName": return "MillName";
                case "millsID": return "MillsID";
                default: throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
