/*
 * Builds the InsertInvoiceCalConfigDetailCriteria stored procedure command from an
 * InvoiceCalConfigDetailCriteria entity, then reads the generated key back into that entity. It
 * also maps parameter names to entity property names for error reporting. ConstructInsertCommand
 * must run first and the command must be executed before SetNewID is called, because the key is
 * only available from the executed command. Null reference fields get a parameter with no value,
 * while the two int IDs are always sent.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InvoiceCalConfigDetailCriteriaInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetailCriteria>
    {

        #region IInsertFactory<InvoiceCalConfigDetailCriteria> Members
    
        /// <summary>
        /// Each input parameter gets a fixed name and DbType. For a null field the overload without
        /// a value is used, so the parameter is still declared on the command.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetailCriteria invoiceCalConfigDetailCriteria)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertInvoiceCalConfigDetailCriteria");
    
            // InvoiceCalConfigDetailID and LocationID are added without a null check and are sent
            // as whatever the entity holds.
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigDetailCriteria.InvoiceCalConfigDetailID);
    
            // Only null takes the overload without a value; an empty string is not null and is
            // sent as an empty string.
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
    
            // CreatedOn goes through the same null check as the string fields, using
            // DbType.DateTime.
            if (invoiceCalConfigDetailCriteria.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, invoiceCalConfigDetailCriteria.CreatedOn);
            }
    
            // The new key comes back through this output parameter, which SetNewID reads after the
            // command has run.
            db.AddOutParameter(dbCommand, "invoiceCalConfigDetailCriteriaID", DbType.Int32, invoiceCalConfigDetailCriteria.InvoiceCalConfigDetailCriteriaID);
    
            return dbCommand;
        }
    
        /// <summary>
        /// Reads the output value from the executed command and writes it onto the entity passed
        /// in, so the caller's object carries the new key. The value is cast directly to Int32, so
        /// a DBNull output value makes the cast throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetailCriteria invoiceCalConfigDetailCriteria)
        {
             System.Int32 invoiceCalConfigDetailCriteriaID = (System.Int32)db.GetParameterValue(command, "InvoiceCalConfigDetailCriteriaID"); 
             invoiceCalConfigDetailCriteria.InvoiceCalConfigDetailCriteriaID = invoiceCalConfigDetailCriteriaID;     
        }
    
        #endregion
        #region IDbToBusinessEntityNameMapper Members
    
        /// <summary>
        /// Maps each camel-case parameter used above, including the output key, to its Pascal-case
        /// property, for example "whereClause" to "WhereClause". Any other name throws
        /// ArgumentException.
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
