/*
 * Builds the "InsertContractSample" stored-procedure command from a ContractSample, copies the key
 * the procedure hands back into the entity, and translates procedure parameter names into entity
 * property names. ConstructInsertCommand binds every property as an input and adds one Int32
 * output parameter for the new key. SetNewID reads that output parameter, so it only yields a
 * value once the command has been executed. ContractSampleRepository passes this same instance to
 * HandleSqlException, which calls MapDbParameterToBusinessEntityProperty when the procedure
 * reports a validation failure against a named parameter.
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
    /// Implements both the insert-factory and the name-mapper contracts, so one object serves the
    /// base Add call and the error translation in ContractSampleRepository.Add.
    /// </summary>
    internal sealed class ContractSampleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ContractSample>
    {
        /// <summary>
        /// The class has no fields, so a fresh instance per Add call carries no state between
        /// calls.
        /// </summary>
        public ContractSampleInsertFactory()
        {
        }

        /// <summary>
        /// Every parameter name is added on every call, whether or not its property is null. The
        /// parameter list is therefore fixed in both content and order, and only the bound values
        /// vary.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ContractSample contractSample)
        {
            DbCommand branchCommand = db.GetStoredProcCommand("InsertContractSample");
            // ContractID is the only input bound without a null test; its property value goes
            // straight into the parameter.
            db.AddInParameter(branchCommand, "contractID", DbType.Int32, contractSample.ContractID);
            // Each nullable property follows the same two-way pattern. When it is null, the
            // overload without a value argument adds the parameter with no value. Otherwise the
            // value is passed: a ProductID of 7 binds 7, and a null ProductID still adds
            // "productID", only valueless.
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
            // The audit fields (created and last-updated) come from the entity as the caller set
            // them; nothing here stamps the time or user.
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
            // Size 4 matches the four bytes of an Int32. The procedure writes the new row's key
            // here, and SetNewID reads it back after execution.
            db.AddOutParameter(branchCommand, "contractSampleID", DbType.Int32, 4);
            return branchCommand;
        }

        /// <summary>
        /// Unboxes the output parameter straight to int, so a procedure that leaves it unset makes
        /// the cast throw instead of producing a default key. Call it only after the command built
        /// above has run.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ContractSample contractSample)
        {
            int contractSampleIDField = (int)db.GetParameterValue(command, "ContractSampleID");
            contractSample.ContractSampleID = contractSampleIDField;
        }

        /// <summary>
        /// Turns a camel-case procedure parameter name into the matching Pascal-case property, for
        /// example "productGradeID" becomes "ProductGradeID", so validation errors can name the
        /// entity property. Matching is exact and case-sensitive: "ProductGradeID" as input falls
        /// to the default branch.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // "contractSampleID" is the output parameter here, but it is mapped too, so an
                // error naming it still resolves.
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
                default:
                    // An unknown name throws ArgumentException. The message comes from
                    // GenericResources.InvalidParameterName and the paramName is the unmatched
                    // input, so the original validation error is replaced by this exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
