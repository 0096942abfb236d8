/*
 * Builds the UpdateInvoiceCalConfig stored procedure command from an InvoiceCalConfig and maps its
 * parameter names back to property names for validation errors. The three identifiers are always
 * added with their values. Flags, createdBy and createdOn are each declared without a value when
 * they are null.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data.Common;
	using System.Data;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;

    internal class InvoiceCalConfigUpdateFactory : IUpdateFactory<InvoiceCalConfig> {
        
        /// <summary>
        /// Each parameter name must match the procedure's declaration. The command is returned
        /// without being executed.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, InvoiceCalConfig invoiceCalConfig) {
            DbCommand updateCommand;

            updateCommand = db.GetStoredProcCommand("UpdateInvoiceCalConfig");
            db.AddInParameter(updateCommand, "invoiceCalConfigID", DbType.Int32, invoiceCalConfig.InvoiceCalConfigID);
            db.AddInParameter(updateCommand, "costItemCategoryID", DbType.Int32, invoiceCalConfig.CostItemCategoryID);
            db.AddInParameter(updateCommand, "workTypeID", DbType.Int32, invoiceCalConfig.WorkTypeID);

            // A null value takes the three-argument AddInParameter overload, which declares the
            // parameter without passing a value; otherwise the value is attached.
            if(invoiceCalConfig.Flags == null)
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(updateCommand, "flags", DbType.Int32, invoiceCalConfig.Flags);

            if(invoiceCalConfig.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "createdBy", DbType.String, invoiceCalConfig.CreatedBy);

            if(invoiceCalConfig.CreatedOn == null)
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, invoiceCalConfig.CreatedOn);

            return updateCommand;
        }


        /// <summary>
        /// Returns the Pascal-case property for each of the six parameter names; for example,
        /// "costItemCategoryID" becomes "CostItemCategoryID". Matching is exact and case-sensitive,
        /// and any other name throws an ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                case "invoiceCalConfigID":
                    return "InvoiceCalConfigID";
                case "costItemCategoryID":
                    return "CostItemCategoryID";
                case "workTypeID":
                    return "WorkTypeID";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
