/*
 * Turns a ContractInvoiceCalculation entity into an insert command and writes the
 * database-generated ID back onto it. ConstructInsertCommand fills the inputs from the entity and
 * declares an output parameter. SetNewID reads that output from the same command, so it only gives
 * a value after the command has run. The name mapper lets the repository's HandleSqlException
 * report a failing procedure parameter as the matching entity property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ContractInvoiceCalculationInsertFactory
        : IDbToBusinessEntityNameMapper
        , IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "We don't want to force developers to have to derive from InsertFactory")]
        public ContractInvoiceCalculationInsertFactory()
            : base()
        {
        }

        /// <summary>
        /// The four foreign-key IDs are passed as they stand, while the two audit fields go through
        /// explicit null checks so the procedure receives SQL NULL for them.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation contractInvoiceCalculation)
        {
            DbCommand command = db.GetStoredProcCommand("InsertContractInvoiceCalculation");
            db.AddInParameter(command, @"contractID", DbType.Int32, contractInvoiceCalculation.ContractID );
            db.AddInParameter(command, @"workTypeID", DbType.Int32, contractInvoiceCalculation.WorkTypeID );
            db.AddInParameter(command, @"costItemCategoryID", DbType.Int32, contractInvoiceCalculation.CostItemCategoryID );
            db.AddInParameter(command, @"invoiceCalcConfigDetailID", DbType.Int32, contractInvoiceCalculation.InvoiceCalcConfigDetailID );
            // A null CreatedBy is sent as DBNull.Value rather than as a null reference.
            if (contractInvoiceCalculation.CreatedBy == null)
            {
                db.AddInParameter(command, @"createdBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(command, @"createdBy", DbType.String, contractInvoiceCalculation.CreatedBy);
            }
            // CreatedOn is nullable; when it has no value, DBNull.Value is sent, otherwise the
            // date is passed.
            if (!contractInvoiceCalculation.CreatedOn.HasValue)
            {
                db.AddInParameter(command, @"createdOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(command, @"createdOn", DbType.DateTime, contractInvoiceCalculation.CreatedOn);
            }
            // Output parameter through which the procedure hands back the new row's ID; nothing is
            // read from it until SetNewID.
            db.AddOutParameter(command, @"contractInvoiceCalculationID", DbType.Int32, contractInvoiceCalculation.ContractInvoiceCalculationID);
            return command;
        }

        /// <summary>
        /// Call this only after the command built by ConstructInsertCommand has executed, passing
        /// the same command and entity.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation contractInvoiceCalculation)
        {
            // Reads the output value by name and unboxes it to int; if the value is DBNull or not
            // a boxed Int32, the cast throws InvalidCastException and the entity's ID is left
            // unchanged.
            int newID = (int)db.GetParameterValue(command, "ContractInvoiceCalculationID");
            contractInvoiceCalculation.ContractInvoiceCalculationID = newID;
        }
        /// <summary>
        /// MUST be kept in sync with MapDbParameterToBusinessEntityProperty.
        /// </summary>
        /// <param name="dbParameter">name of the database parameter</param>
        /// <returns>corresponding entity property name</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "dbParameter passes directly into switch and is never null.")]
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are the camel-cased names added in ConstructInsertCommand, each mapped to its
            // Pascal-cased property; for example "workTypeID" gives "WorkTypeID". A name added to
            // the command but not listed here turns a validation error on that parameter into this
            // ArgumentException.
            switch (dbParameter) 
                {
                case "contractInvoiceCalculationID":
                    return "ContractInvoiceCalculationID";
                case "contractID":
                    return "ContractID";
                case "workTypeID":
                    return "WorkTypeID";
                case "costItemCategoryID":
                    return "CostItemCategoryID";
                case "invoiceCalcConfigDetailID":
                    return "InvoiceCalcConfigDetailID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
                }
        }
    }
}
