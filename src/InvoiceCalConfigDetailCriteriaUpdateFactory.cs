/*
 * Builds the UpdateInvoiceCalConfigDetailCriteria stored procedure command from an
 * InvoiceCalConfigDetailCriteria entity. It maps the procedure's parameter names back to entity
 * properties for error reporting. It sends the same fields as the insert factory and adds the
 * criteria key as an input. There is no output parameter, so nothing is read back after the
 * update.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InvoiceCalConfigDetailCriteriaUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetailCriteria>
    {

        #region IUpdateFactory Members

        /// <summary>
        /// The criteria key is sent as an input here, whereas the insert factory receives it as
        /// output. Like the other int IDs, it is added without a null check.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetailCriteria invoiceCalConfigDetailCriteria)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInvoiceCalConfigDetailCriteria");
    
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailCriteriaID", DbType.Int32, invoiceCalConfigDetailCriteria.InvoiceCalConfigDetailCriteriaID);
    
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetailCriteria.InvoiceCalConfigDetailID);
    
            // A null string gets a parameter without a value, so the command still declares every
            // parameter; an empty string is sent as is.
            if (invoiceCalConfigDetailCriteria.TableName == null)
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String, invoiceCalConfigDetailCriteria.TableName);
            }
    
            if (invoiceCalConfigDetailCriteria.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, invoiceCalConfigDetailCriteria.FieldName);
            }
    
            if (invoiceCalConfigDetailCriteria.WhereClause == null)
            {
                db.AddInParameter(dbCommand, "whereClause", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "whereClause", DbType.String, invoiceCalConfigDetailCriteria.WhereClause);
            }
    
            // LocationID, like both IDs, is added directly with no null check.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, invoiceCalConfigDetailCriteria.LocationID);
    
            if (invoiceCalConfigDetailCriteria.UpdateField == null)
            {
                db.AddInParameter(dbCommand, "updateField", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "updateField", DbType.String, invoiceCalConfigDetailCriteria.UpdateField);
            }
    
            if (invoiceCalConfigDetailCriteria.UpdateValue == null)
            {
                db.AddInParameter(dbCommand, "updateValue", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "updateValue", DbType.String, invoiceCalConfigDetailCriteria.UpdateValue);
            }
    
            if (invoiceCalConfigDetailCriteria.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, invoiceCalConfigDetailCriteria.CreatedBy);
            }
    
            // CreatedOn is sent on update too, so whatever value the entity holds reaches the
            // procedure.
            if (invoiceCalConfigDetailCriteria.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, invoiceCalConfigDetailCriteria.CreatedOn);
            }
    
            return dbCommand;
        }

        #endregion 
        #region IDbToBusinessEntityNameMapper Members
    
        /// <summary>
        /// Gives the same mapping as the insert factory, for example "locationID" to "LocationID".
        /// Keep the two in step when a parameter is added, because a name missing here makes a
        /// validation error throw ArgumentException instead of naming a property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "invoiceCalConfigDetailCriteriaID":
                    return "InvoiceCalConfigDetailCriteriaID";
                case "invoiceCalConfigDetailID":
                    return "InvoiceCalConfigDetailID";
                case "tableName":
                    return "TableName";
                case "fieldName":
                    return "FieldName";
                case "whereClause":
                    return "WhereClause";
                case "locationID":
                    return "LocationID";
                case "updateField":
                    return "UpdateField";
                case "updateValue":
                    return "UpdateValue";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    
        #endregion 
    }
}
