/*
 * Builds the command that deletes one contract invoice calculation by ID, and maps its parameter
 * name back to an entity property. The repository's Remove passes this factory and the ID to the
 * base Remove. On a SqlException, Remove hands the same factory to HandleSqlException, which calls
 * MapDbParameterToBusinessEntityProperty to turn the parameter named in a validation error into a
 * property name.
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
    internal sealed class ContractInvoiceCalculationDeleteFactory
        : IDeleteFactory<int>
        , IDbToBusinessEntityNameMapper
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "We don't want to force developers to have to derive from DeleteFactory")]
        public ContractInvoiceCalculationDeleteFactory()
            : base()
        {
        }

        /// <summary>
        /// Wraps the stored procedure DeleteContractInvoiceCalculation with a single Int32 input
        /// that carries the ID, and returns the command without executing it.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ContractInvoiceCalculationID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteContractInvoiceCalculation");
            // The parameter is Pascal-cased here, unlike the camel-cased names in the insert and
            // update factories, and the mapper below matches this exact spelling.
            db.AddInParameter(command, "ContractInvoiceCalculationID", DbType.Int32, ContractInvoiceCalculationID);
            return command;
        }
        /// <summary>
        /// MUST be kept in sync with MapDbParameterToBusinessEntityProperty.
        /// </summary>
        /// <param name="dbParameter">name of the database parameter</param>
        /// <returns>corresponding entity property name</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "dbParameter passes directly into switch and is never null.")]
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive, so only "ContractInvoiceCalculationID" maps;
            // "contractInvoiceCalculationID" throws. A null name also reaches the default branch
            // and throws ArgumentException.
            switch (dbParameter) 
                {
                case "ContractInvoiceCalculationID":
                    return "ContractInvoiceCalculationID";
                default:
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
                }
        }
    }
}
