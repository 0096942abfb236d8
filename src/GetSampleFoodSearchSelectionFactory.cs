/*
 * Builds the command for the GetSampleFoodSearch stored procedure from a
 * GetSampleFoodSearchIdentity. It also maps the command's parameter names back to the identity's
 * property names. Each of the identity's 27 properties becomes one input parameter. The rows this
 * command returns are read by GetSampleFoodSearchFactory. The command's parameter names and the
 * mapper's case labels must stay identical, or the mapper will reject a name the command actually
 * uses.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleFoodSearchSelectionFactory : ISelectionFactory<GetSampleFoodSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates the stored-procedure command through the Enterprise Library Database object and
        /// adds the parameters in the identity's property order. Each parameter is given an
        /// explicit DbType, so the procedure receives, for example, Int64 for the IDs and flags and
        /// Int32 for the paging values. The command is returned without being executed.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSampleFoodSearchIdentity domainObject)
        {
            var cmd = db.GetStoredProcCommand("GetSampleFoodSearch");
            // Parameter names are camelCase, for example sampleID and bSGrade, and must match the
            // procedure's parameter names.
            db.AddInParameter(cmd, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(cmd, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(cmd, "bSGrade", DbType.String, domainObject.BSGrade);
            db.AddInParameter(cmd, "manufactureDate", DbType.DateTime, domainObject.ManufactureDate);
            db.AddInParameter(cmd, "otherInformation", DbType.String, domainObject.OtherInformation);
            db.AddInParameter(cmd, "modeOfPacking", DbType.String, domainObject.ModeOfPacking);
            db.AddInParameter(cmd, "scientificName", DbType.String, domainObject.ScientificName);
            db.AddInParameter(cmd, "samplingByLab", DbType.Boolean, domainObject.SamplingByLab);
            db.AddInParameter(cmd, "ingredients", DbType.String, domainObject.Ingredients);
            db.AddInParameter(cmd, "nutritions", DbType.String, domainObject.Nutritions);
            db.AddInParameter(cmd, "isVegetarian", DbType.Boolean, domainObject.IsVegetarian);
            db.AddInParameter(cmd, "additives", DbType.String, domainObject.Additives);
            db.AddInParameter(cmd, "bestBefore", DbType.DateTime, domainObject.BestBefore);
            db.AddInParameter(cmd, "countryOfOrigin", DbType.String, domainObject.CountryOfOrigin);
            db.AddInParameter(cmd, "regulationCategory", DbType.String, domainObject.RegulationCategory);
            db.AddInParameter(cmd, "regulationNo", DbType.String, domainObject.RegulationNo);
            db.AddInParameter(cmd, "remarks", DbType.String, domainObject.Remarks);
            db.AddInParameter(cmd, "isRegConformed", DbType.Boolean, domainObject.IsRegConformed);
            db.AddInParameter(cmd, "brand", DbType.String, domainObject.Brand);
            db.AddInParameter(cmd, "testRequested", DbType.String, domainObject.TestRequested);
            db.AddInParameter(cmd, "sealCondition", DbType.String, domainObject.SealCondition);
            db.AddInParameter(cmd, "isSigned", DbType.Boolean, domainObject.IsSigned);
            db.AddInParameter(cmd, "standard", DbType.String, domainObject.Standard);
            db.AddInParameter(cmd, "flags", DbType.Int64, domainObject.Flags);
            // Paging and sorting go in as the last three parameters beside the filters.
            // currentPage and pageSize are 32-bit integers and sortBy is a plain string.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Turns a parameter name used in the command back into the identity property it came from.
        /// For example, bSGrade gives BSGrade and pageSize gives PageSize. The match is an exact,
        /// case-sensitive string switch, so SampleID with a capital S matches no case here, even
        /// though it is the delete command's spelling.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleID":
                    {
                        return "SampleID";
                    }
                case "jobID":
                    {
                        return "JobID";
                    }
                case "bSGrade":
                    {
                        return "BSGrade";
                    }
                case "manufactureDate":
                    {
                        return "ManufactureDate";
                    }
                case "otherInformation":
                    {
                        return "OtherInformation";
                    }
                case "modeOfPacking":
                    {
                        return "ModeOfPacking";
                    }
                case "scientificName":
                    {
                        return "ScientificName";
                    }
                case "samplingByLab":
                    {
                        return "SamplingByLab";
                    }
                case "ingredients":
                    {
                        return "Ingredients";
                    }
                case "nutritions":
                    {
                        return "Nutritions";
                    }
                case "isVegetarian":
                    {
                        return "IsVegetarian";
                    }
                case "additives":
                    {
                        return "Additives";
                    }
                case "bestBefore":
                    {
                        return "BestBefore";
                    }
                case "countryOfOrigin":
                    {
                        return "CountryOfOrigin";
                    }
                case "regulationCategory":
                    {
                        return "RegulationCategory";
                    }
                case "regulationNo":
                    {
                        return "RegulationNo";
                    }
                case "remarks":
                    {
                        return "Remarks";
                    }
                case "isRegConformed":
                    {
                        return "IsRegConformed";
                    }
                case "brand":
                    {
                        return "Brand";
                    }
                case "testRequested":
                    {
                        return "TestRequested";
                    }
                case "sealCondition":
                    {
                        return "SealCondition";
                    }
                case "isSigned":
                    {
                        return "IsSigned";
                    }
                case "standard":
                    {
                        return "Standard";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                case "currentPage":
                    {
                        return "CurrentPage";
                    }
                case "pageSize":
                    {
                        return "PageSize";
                    }
                case "sortBy":
                    {
                        return "SortBy";
                    }
            }

            // Any name not in the switch ends here as an ArgumentException. Its message comes from
            // the InvalidParameterName resource and its parameter name is the rejected name
            // itself.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
