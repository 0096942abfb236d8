/*
 * Builds the stored-procedure command that updates one SubContractSampleDetail row and maps the
 * command's parameter names back to entity property names. ConstructUpdateCommand and
 * MapDbParameterToBusinessEntityProperty use the same set of camelCase parameter names. A
 * parameter added or renamed in one method must be matched in the other, or the mapping will throw
 * for it. The class holds no state, so each call depends only on the arguments passed in.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    /// <summary>
    /// Factory class to Update a SubContractSampleDetail into the database. 
    /// </summary>
    internal class SubContractSampleDetailUpdateFactory : IUpdateFactory<SubContractSampleDetail>
    {
        #region Methods
            
        /// <summary>
        /// Constructs database command for updating "SubContractSampleDetail"
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="subContractSampleDetail">The subContractSampleDetail Business Entity is used to update data in the database.</param>
        public DbCommand ConstructUpdateCommand(Database db, SubContractSampleDetail subContractSampleDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSubContractSampleDetail");
    
            // The row's own ID is the only parameter added without a HasValue or null branch, so
            // its value is always bound directly from the entity.
            db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64, subContractSampleDetail.SubContractSampleDetailID);                       

            // Each optional property follows the same pattern. When the property is empty, the
            // parameter is still added but without a value, so the procedure always receives all
            // ten parameters whatever the entity holds. For example, an entity with SubContractID
            // empty and SourceSampleID 42 yields a valueless subContractID and a sourceSampleID of
            // 42.
            if (!subContractSampleDetail.SubContractID.HasValue)
            {
                db.AddInParameter(dbCommand, "subContractID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subContractID", DbType.Int64, subContractSampleDetail.SubContractID);
            }

            if (!subContractSampleDetail.SourceSampleID.HasValue)
            {
                db.AddInParameter(dbCommand, "sourceSampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "sourceSampleID", DbType.Int64, subContractSampleDetail.SourceSampleID);
            }

            if (!subContractSampleDetail.SubContractSampleID.HasValue)
            {
                db.AddInParameter(dbCommand, "subContractSampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subContractSampleID", DbType.Int64, subContractSampleDetail.SubContractSampleID);
            }

            if (!subContractSampleDetail.SampleContainerID.HasValue)
            {
                db.AddInParameter(dbCommand, "sampleContainerID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleContainerID", DbType.Int64, subContractSampleDetail.SampleContainerID);
            }

            if (!subContractSampleDetail.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, subContractSampleDetail.Flags);
            }

            // Here the test is against null rather than HasValue, and the branch with a value
            // comes first. Either way createdBy is added, so only its value differs.
            if (subContractSampleDetail.CreatedBy != null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, subContractSampleDetail.CreatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
                            
            if (!subContractSampleDetail.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, subContractSampleDetail.CreatedOn);
            }

            if (subContractSampleDetail.LastUpdatedBy != null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, subContractSampleDetail.LastUpdatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
                            
            if (!subContractSampleDetail.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, subContractSampleDetail.LastUpdatedOn);
            }
            
            // The command is returned without being executed. Running and disposing it are left to
            // the caller.
            return dbCommand;
        }
            
        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates a parameter name used in the command above into the matching entity
            // property name. The match is exact and case-sensitive, so "SubContractID" with a
            // capital S falls through to the default branch.
            switch (dbParameter)
            {
                case "subContractSampleDetailID": 
                    return "SubContractSampleDetailID";
                case "subContractID": 
                    return "SubContractID";
                case "sourceSampleID": 
                    return "SourceSampleID";
                case "subContractSampleID": 
                    return "SubContractSampleID";
                case "sampleContainerID": 
                    return "SampleContainerID";
                case "flags": 
                    return "Flags";
                case "createdBy": 
                    return "CreatedBy";
                case "createdOn": 
                    return "CreatedOn";
                case "lastUpdatedBy": 
                    return "LastUpdatedBy";
                case "lastUpdatedOn": 
                    return "LastUpdatedOn";
                // Any unlisted name throws ArgumentException, with the unknown name as the
                // parameter name and a message formatted in the current culture from a shared
                // resource.
                default: 
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);                    
            }
        }
        
        #endregion
     }
}
