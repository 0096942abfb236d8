/*
 * Builds the stored-procedure command that inserts one AuditType, and afterwards copies the
 * database-generated key back onto the entity. ConstructInsertCommand adds one parameter per
 * stored column, with auditTypeID as an output. Once the command has been run, SetNewID reads that
 * output into AuditTypeID. MapDbParameterToBusinessEntityProperty converts each parameter name
 * used here to its AuditType property name, so errors from the procedure can be reported against
 * entity properties. The factory keeps no state, so one instance can serve any number of inserts.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditTypeInsertFactory class is used to Insert the AuditType Entity.
    /// </summary>
    internal sealed class AuditTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<AuditType>
    {
        #region Constructor
        /// <summary>
        /// This is a AuditTypeInsertFactory constructor
        /// </summary>
        public AuditTypeInsertFactory()
        {
        }
        #endregion Constructor

        #region Method to Insert AuditType
        /// <summary>
        ///Method to construct the InsertCommand of AuditType.
        ///</summary>
        ///<param name="db">Database object representing a metadata database.</param>
        ///<param name="auditType">object to store in the database.</param>
        ///<returns>Insert query.</returns>
        public DbCommand ConstructInsertCommand(Database db, AuditType auditType)
        {
            // The same parameters as UpdateAuditType, with auditTypeID as the output that
            // SetNewID reads back.
            DbCommand insertAuditTypeDbCommand = db.GetStoredProcCommand("InsertAuditType");
            // The key is declared as an Int32 output of size 4 (the byte width of Int32). The
            // caller sets no input value for it. It only holds the new key after the command has
            // been executed.
            db.AddOutParameter(insertAuditTypeDbCommand, "auditTypeID", System.Data.DbType.Int32, 4);
            // A null reference property still gets its parameter declared, just with no value. The
            // procedure therefore always receives the same set of named parameters, whichever
            // fields are filled in.
            if ((auditType.AuditTypeName == null))
            {
                db.AddInParameter(insertAuditTypeDbCommand, "auditTypeName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditTypeDbCommand, "auditTypeName", System.Data.DbType.String, auditType.AuditTypeName);
            }
            if ((auditType.CreatedBy == null))
            {
                db.AddInParameter(insertAuditTypeDbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditTypeDbCommand, "createdBy", System.Data.DbType.String, auditType.CreatedBy);
            }
            // Nullable dates follow the same rule as strings: when HasValue is false the parameter
            // is declared without a value, instead of sending DateTime.MinValue or a default.
            if ((auditType.CreatedOn.HasValue == false))
            {
                db.AddInParameter(insertAuditTypeDbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                // HasValue is true on this branch, so the value passed is the actual DateTime held
                // by CreatedOn.
                db.AddInParameter(insertAuditTypeDbCommand, "createdOn", System.Data.DbType.DateTime, auditType.CreatedOn);
            }
            if ((auditType.LastUpdatedBy == null))
            {
                db.AddInParameter(insertAuditTypeDbCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertAuditTypeDbCommand, "lastUpdatedBy", System.Data.DbType.String, auditType.LastUpdatedBy);
            }
            if ((auditType.LastUpdatedOn.HasValue == false))
            {
                db.AddInParameter(insertAuditTypeDbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertAuditTypeDbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, auditType.LastUpdatedOn);
            }
            // LocationID is a non-nullable int, so it is always sent with a value. An entity that
            // never had it set sends 0.
            db.AddInParameter(insertAuditTypeDbCommand, "locationID", System.Data.DbType.Int32, auditType.LocationID);
            // The command is returned unexecuted. Running it, and calling SetNewID afterwards with
            // the same command object, happens outside this method.
            return insertAuditTypeDbCommand;
        }
        #endregion Method to Insert AuditType

        #region Method to Set New IDs from  DbParameterCollection
        /// <summary>
        /// Method to SetNewID based on  DbParameterCollection
        /// </summary>
        public void SetNewID(Database db, DbCommand command, AuditType auditType)
        {
            // The cast unboxes the output value directly. If the procedure leaves auditTypeID as
            // DBNull, the cast throws InvalidCastException and AuditTypeID keeps its old value.
            auditType.AuditTypeID = ((int)(db.GetParameterValue(command, "auditTypeID")));
        }
        #endregion Method to Set New IDs from  DbParameterCollection

        #region Method to validate and map the externl fields of AuditType
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive. For example, "createdOn" maps to "CreatedOn",
            // while "CreatedOn" or any name not listed throws ArgumentException with the given
            // name as its message.
            switch (dbParameter)
            {
                // The output key is mapped as well, the same way AuditTypeDeleteFactory maps it,
                // so every parameter this factory adds has an entry here.
                case "auditTypeID":
                    return "AuditTypeID";
                case "auditTypeName":
                    return "AuditTypeName";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion Method to validate and map the externl fields of AuditType
    }
}
