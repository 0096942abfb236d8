/*
 * Builds the "UpdateContractSample" stored-procedure command from a ContractSample and maps
 * procedure parameter names back to entity properties for error reporting. Unlike the insert
 * counterpart, it binds ContractSampleID as an input that selects the row and adds no output
 * parameter. The remaining properties use the same null-or-value binding.
 * ContractSampleRepository.Save hands this object both to the base Save and, on SqlException, to
 * HandleSqlException as the name mapper.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The class holds no fields; a new instance is created for each Save call.
    /// </summary>
    internal class ContractSampleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ContractSample>
    {
        public ContractSampleUpdateFactory()
        {
        }

        /// <summary>
        /// Sends the entity's full current state, not just changed fields, so any property left
        /// null on the entity goes to the procedure as a valueless parameter.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ContractSample contractSample)
        {
            DbCommand branchCommand = db.GetStoredProcCommand("UpdateContractSample");
            // The key and ContractID are bound without null tests; their values go straight into
            // the command.
            db.AddInParameter(branchCommand, "contractSampleID", DbType.Int32, contractSample.ContractSampleID);
            db.AddInParameter(branchCommand, "contractID", DbType.Int32, contractSample.ContractID);
            // Null property: the parameter is added with no value. Non-null property: the value is
            // bound, for example SampleTypeID 3 binds 3. Either way the parameter exists, keeping
            // the list fixed.
            if (contractSample.ProductID == null)
            {
            	db.AddInParameter(branchCommand, "productID", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(branchCommand, "productID", DbType.Int32, contractSample.ProductID);
            }
            if (contractSample.ProductGradeID == null)
            {
            	db.AddInParameter(branchCommand, "productGradeID", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(branchCommand, "productGradeID", DbType.Int32, contractSample.ProductGradeID);
            }
            if (contractSample.ClientSampleNo == null)
            {
            	db.AddInParameter(branchCommand, "clientSampleNo", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "clientSampleNo", DbType.String, contractSample.ClientSampleNo);
            }
            if (contractSample.Description == null)
            {
            	db.AddInParameter(branchCommand, "description", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "description", DbType.String, contractSample.Description);
            }
            if (contractSample.SamplingPointID == null)
            {
            	db.AddInParameter(branchCommand, "samplingPointID", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(branchCommand, "samplingPointID", DbType.Int32, contractSample.SamplingPointID);
            }
            if (contractSample.SampleTypeID == null)
            {
            	db.AddInParameter(branchCommand, "sampleTypeID", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(branchCommand, "sampleTypeID", DbType.Int32, contractSample.SampleTypeID);
            }
            if (contractSample.Source == null)
            {
            	db.AddInParameter(branchCommand, "source", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "source", DbType.String, contractSample.Source);
            }
            if (contractSample.SampleMethod == null)
            {
            	db.AddInParameter(branchCommand, "sampleMethod", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "sampleMethod", DbType.String, contractSample.SampleMethod);
            }
            if (contractSample.Accreditation == null)
            {
            	db.AddInParameter(branchCommand, "accreditation", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "accreditation", DbType.String, contractSample.Accreditation);
            }
            if (contractSample.Flags == null)
            {
            	db.AddInParameter(branchCommand, "flags", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(branchCommand, "flags", DbType.Int32, contractSample.Flags);
            }
            // CreatedOn and CreatedBy are sent on update too, carrying whatever the entity holds,
            // including null.
            if (contractSample.CreatedOn == null)
            {
            	db.AddInParameter(branchCommand, "createdOn", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(branchCommand, "createdOn", DbType.DateTime, contractSample.CreatedOn);
            }
            if (contractSample.CreatedBy == null)
            {
            	db.AddInParameter(branchCommand, "createdBy", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "createdBy", DbType.String, contractSample.CreatedBy);
            }
            // The last-updated fields are taken from the entity; this method does not set them.
            if (contractSample.LastUpdatedOn == null)
            {
            	db.AddInParameter(branchCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(branchCommand, "lastUpdatedOn", DbType.DateTime, contractSample.LastUpdatedOn);
            }
            if (contractSample.LastUpdatedBy == null)
            {
            	db.AddInParameter(branchCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
            	db.AddInParameter(branchCommand, "lastUpdatedBy", DbType.String, contractSample.LastUpdatedBy);
            }
            return branchCommand;
        }

        /// <summary>
        /// Same exact, case-sensitive mapping as the insert factory. Here "contractSampleID" is an
        /// input, so a validation error on the key maps to ContractSampleID.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                // An unmatched name throws ArgumentException carrying that name as paramName,
                // which replaces the procedure's validation error.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
