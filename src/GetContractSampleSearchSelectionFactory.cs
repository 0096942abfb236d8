using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object for executing the GetContractSampleSearch stored procedure.
    /// </summary>
    internal sealed class GetContractSampleSearchSelectionFactory : ISelectionFactory<GetContractSampleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Creates a DbCommand object with stored procedure GetContractSampleSearch as its CommandText. The 
        /// command parameters are then populated using the properties of the given identity.
        /// </summary>
        /// <param name="db">
        /// A Database class that encapsulates the functionality for working with a SQL Server database.
        /// </param>
        /// <param name="domainObject">
        /// A GetContractSampleSearchIdentity object that contains the search criteria and information relating to paging and sorting.
        /// </param>
        /// <returns>Returns a DbCommand object that represents the search.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetContractSampleSearchIdentity domainObject)
        {
            // Every search criterion is always added, so a null criterion reaches the procedure as
            // a null parameter rather than being left out. Parameter names must match
            // GetContractSampleSearch exactly, and each must also have a case in
            // MapDbParameterToBusinessEntityProperty below.
            DbCommand searchCommand = db.GetStoredProcCommand("GetContractSampleSearch");
            db.AddInParameter(searchCommand, "contractSampleID", DbType.Int32, domainObject.ContractSampleID);
            db.AddInParameter(searchCommand, "contractID", DbType.Int32, domainObject.ContractID);
            db.AddInParameter(searchCommand, "productID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(searchCommand, "productGradeID", DbType.Int32, domainObject.ProductGradeID);
            db.AddInParameter(searchCommand, "clientSampleNo", DbType.String, domainObject.ClientSampleNo);
            db.AddInParameter(searchCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(searchCommand, "samplingPointID", DbType.Int32, domainObject.SamplingPointID);
            db.AddInParameter(searchCommand, "sampleTypeID", DbType.Int32, domainObject.SampleTypeID);
            db.AddInParameter(searchCommand, "source", DbType.String, domainObject.Source);
            db.AddInParameter(searchCommand, "sampleMethod", DbType.String, domainObject.SampleMethod);
            db.AddInParameter(searchCommand, "accreditation", DbType.String, domainObject.Accreditation);
            db.AddInParameter(searchCommand, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting travel with the criteria, so the procedure returns only the
            // requested page in the order given by sortBy.
            db.AddInParameter(searchCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(searchCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(searchCommand, "sortBy", DbType.String, domainObject.SortBy);
            return searchCommand;
        }

        /// <summary>
        /// Returns the name of a business entity property that corresponds to the given stored procedure
        /// parameter name.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a stored procedure parameter.
        /// </param>
        /// <returns>
        /// The name of a business entity property that corresponds to the given stored procedure parameter name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used when the database reports a validation error against a parameter name; the
            // returned name is the property that the domain exception points to. Matching is case
            // sensitive, so "ContractID" would fall to the default case.
            switch (dbParameter)
            {
                case "contractSampleID":
                    return "ContractSampleID";
                case "contractID":
                    return "ContractID";
                case "productID":
                    return "ProductID";
                case "productGradeID":
                    return "ProductGradeID";
                case "clientSampleNo":
                    return "ClientSampleNo";
                case "description":
                    return "Description";
                case "samplingPointID":
                    return "SamplingPointID";
                case "sampleTypeID":
                    return "SampleTypeID";
                case "source":
                    return "Source";
                case "sampleMethod":
                    return "SampleMethod";
                case "accreditation":
                    return "Accreditation";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // An unknown name throws ArgumentException, which would take the place of the
                // validation exception being built by the caller.
                default:
                    throw new ArgumentException(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
