/*
 * Turns an EmailTemplateAndDistributionListDetail into an insert command for
 * InsertEmailTemplateAndDistributionListDetail, reads back the new identity, and translates
 * parameter names to property names. ConstructInsertCommand adds nine input parameters and one
 * Int32 output parameter. SetNewID reads that output and writes it onto the same entity, so it
 * only gives a result after the command has executed. The mapper is used when the procedure
 * reports a validation error against a parameter such as belongsTo, so the error can be tied to
 * the BelongsTo property.
 */
#region Using Directives
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class EmailTemplateAndDistributionListDetailInsertFactory : IInsertFactory<EmailTemplateAndDistributionListDetail>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every property is added as a parameter whether or not it is set. A null property takes
        /// the overload without a value, so the command always carries the same ten parameters in
        /// the same order.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail)
        {
            var dbCommand = db.GetStoredProcCommand("InsertEmailTemplateAndDistributionListDetail");
            
            if (emailTemplateAndDistributionListDetail.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, emailTemplateAndDistributionListDetail.BelongsTo);
            }
            
            if (emailTemplateAndDistributionListDetail.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, emailTemplateAndDistributionListDetail.RecordID);
            }
            
            if (emailTemplateAndDistributionListDetail.DetailType == null)
            {
                db.AddInParameter(dbCommand, "detailType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "detailType", DbType.String, emailTemplateAndDistributionListDetail.DetailType);
            }
            
            if (emailTemplateAndDistributionListDetail.Value == null)
            {
                db.AddInParameter(dbCommand, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value", DbType.String, emailTemplateAndDistributionListDetail.Value);
            }
            
            // Flags is sent as Int32 and the timestamps below as DateTime. The same null-or-value
            // pattern applies to each of them.
            if (emailTemplateAndDistributionListDetail.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, emailTemplateAndDistributionListDetail.Flags);
            }
            
            if (emailTemplateAndDistributionListDetail.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, emailTemplateAndDistributionListDetail.CreatedOn);
            }
            
            if (emailTemplateAndDistributionListDetail.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, emailTemplateAndDistributionListDetail.CreatedBy);
            }
            
            if (emailTemplateAndDistributionListDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, emailTemplateAndDistributionListDetail.LastUpdatedOn);
            }
            
            if (emailTemplateAndDistributionListDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, emailTemplateAndDistributionListDetail.LastUpdatedBy);
            }

            // The procedure writes the new row's ID into this output parameter; its size is 4
            // bytes, the width of an Int32.
            db.AddOutParameter(dbCommand, "emailTemplateAndDistributionListDetailID", DbType.Int32, sizeof(Int32));

            return dbCommand;
        }

        /// <summary>
        /// Call this only after the insert command has executed, because the database sets the
        /// output value. If the procedure leaves it as DBNull, the Int32 cast throws
        /// InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail)
        {
            var emailTemplateAndDistributionListDetailIDValue = (Int32)db.GetParameterValue(command, "EmailTemplateAndDistributionListDetailID");          
            
            emailTemplateAndDistributionListDetail.EmailTemplateAndDistributionListDetailID = emailTemplateAndDistributionListDetailIDValue;
        }

        /// <summary>
        /// Maps the camelCase procedure parameter names to the entity's PascalCase properties, for
        /// example recordID to RecordID. Any other name throws ArgumentException with the resource
        /// message and the name as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The output ID parameter is listed too, so an error that names it can also be
                // mapped.
                case "emailTemplateAndDistributionListDetailID":
                    return "EmailTemplateAndDistributionListDetailID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "detailType":
                    return "DetailType";
                case "value":
                    return "Value";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
