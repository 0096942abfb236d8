using System;
using System.Data.Common;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the InsertAuditDetail command. Its key is an Int64 output, which SetNewID reads back.
    /// </summary>
    internal sealed class AuditDetailInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<AuditDetail>
    {
        #region Auto generated code
        #region Construct insert command
        /// <summary>
        /// Constructs database command for inserting new AuditDetail.
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="auditDetail">AuditDetail object to be inserted</param>
        /// <returns>Insert command</returns>
        public DbCommand ConstructInsertCommand(Database db, AuditDetail auditDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertAuditDetail");


            // Size 8 is the byte width of Int64. The output is declared before the inputs;
            // parameters bind by name for stored procedures.
            db.AddOutParameter(dbCommand, "auditDetailID", DbType.Int64, 8);


            // AuditID and AuditTypeID are always sent with their value, so they are treated as
            // required.
            db.AddInParameter(dbCommand, "auditID", DbType.Int64, auditDetail.AuditID);


            db.AddInParameter(dbCommand, "auditTypeID", DbType.Int32, auditDetail.AuditTypeID);


            if (auditDetail.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, auditDetail.CreatedBy);


            if (auditDetail.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, auditDetail.CreatedOn);


            if (auditDetail.Description == null)
                db.AddInParameter(dbCommand, "description", DbType.String);
            else
                db.AddInParameter(dbCommand, "description", DbType.String, auditDetail.Description);


            if (auditDetail.EventType == null)
                db.AddInParameter(dbCommand, "eventType", DbType.String);
            else
                db.AddInParameter(dbCommand, "eventType", DbType.String, auditDetail.EventType);


            // A null EventID becomes a NULL parameter, so the link to an event is optional.
            if (auditDetail.EventID == null)
                db.AddInParameter(dbCommand, "eventID", DbType.Int64);
            else
                db.AddInParameter(dbCommand, "eventID", DbType.Int64, auditDetail.EventID);

            return dbCommand;
        }
        #endregion

        /// <summary>
        /// Sets new ID to an object that has join relationship with
        /// an object that is inserted and has auto incrementing id 
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="command">Database command to be executed</param>
        /// <param name="auditDetail">Business entity object to which new ID is to be set</param>
        public void SetNewID(Database db, DbCommand command, AuditDetail auditDetail)
        {                        
            // Valid only after execution; the cast to Int64 fails if the procedure leaves the
            // output as DBNull.
            Int64 id = (Int64)db.GetParameterValue(command, "auditDetailID");
                
            auditDetail.AuditDetailID = id;            
        }

        #region Map DB parameter to business entity property
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "auditDetailID" is absent here, so a procedure error naming the output key ends in
            // ArgumentException.
            switch (dbParameter)
            {
                case "auditID":
                    return "AuditID";
                case "auditTypeID":
                    return "AuditTypeID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "description":
                    return "Description";
                case "eventType":
                    return "EventType";
                case "eventID":
                    return "EventID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
        #endregion
    }
}
