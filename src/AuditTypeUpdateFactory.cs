/*
 * Builds the UpdateAuditType stored-procedure command from an AuditType and maps that procedure's
 * parameter names back to AuditType property names. AuditTypeRepository.Save creates an instance
 * and gives it to the base Save. On a SqlException it passes the same instance to
 * HandleSqlException as the mapper. The class keeps no state between calls.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditTypeUpdateFactory class is used to represent the Update Factory for AuditType
    /// </summary>
    internal class AuditTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AuditType>
    {
        #region Constructor
        /// <summary>
        /// This is a AuditTypeUpdateFactory constructor
        /// </summary>
        public AuditTypeUpdateFactory()
        {
        }
        #endregion Constructor

        #region Method to Update AuditType
        /// <summary>
        ///Method to construct the UpdateCommand of AuditType.
        ///</summary>
        ///<remarks>
        /// This method will update a AuditType based on its unique identifier ID.
        ///</remarks>
        ///<param name="db">Database object representing a metadata database.</param>
        ///<param name="auditType">Updated auditType object to store in the database.</param>
        ///<returns>Update command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, AuditType auditType)
        {
            // auditTypeID goes in as an input carrying the ID of the entity being updated, not as
            // an output key. It is added without a null check.
            DbCommand updateAuditTypeDbCommand = db.GetStoredProcCommand("UpdateAuditType");
            db.AddInParameter(updateAuditTypeDbCommand, "auditTypeID", System.Data.DbType.Int32, auditType.AuditTypeID);        
            // Reference-typed and nullable members follow one pattern: with no value, the
            // parameter is still declared by name and type only. The procedure therefore gets the
            // same seven parameter names on every call.
            if ((auditType.AuditTypeName == null))
            {
                db.AddInParameter(updateAuditTypeDbCommand, "auditTypeName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditTypeDbCommand, "auditTypeName", System.Data.DbType.String, auditType.AuditTypeName);
            }
          
            // Creation fields are sent on update too, carrying whatever the entity currently
            // holds, including no value.
            if ((auditType.CreatedBy == null))
            {
                db.AddInParameter(updateAuditTypeDbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditTypeDbCommand, "createdBy", System.Data.DbType.String, auditType.CreatedBy);
            }
            if ((auditType.CreatedOn.HasValue == false))
            {
                db.AddInParameter(updateAuditTypeDbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateAuditTypeDbCommand, "createdOn", System.Data.DbType.DateTime, auditType.CreatedOn);
            }
            if ((auditType.LastUpdatedBy == null))
            {
                db.AddInParameter(updateAuditTypeDbCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateAuditTypeDbCommand, "lastUpdatedBy", System.Data.DbType.String, auditType.LastUpdatedBy);
            }
            if ((auditType.LastUpdatedOn.HasValue == false))
            {
                db.AddInParameter(updateAuditTypeDbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateAuditTypeDbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, auditType.LastUpdatedOn);
            }
            // LocationID is added without a null check and sent as Int32.
            db.AddInParameter(updateAuditTypeDbCommand, "locationID", System.Data.DbType.Int32, auditType.LocationID);
            // Returned without being executed; the caller decides when to run it.
            return updateAuditTypeDbCommand;
        }
        #endregion Method to Update AuditType

        #region Method to validate and map the externl fields of AuditType
        /// <summary>
        /// This Method to MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers all seven parameters added above; for example, "lastUpdatedOn" maps to
            // LastUpdatedOn. Any other name throws ArgumentException carrying that name.
            switch (dbParameter)
            {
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
