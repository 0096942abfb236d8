/*
 * Builds the GetHistoricalDataTrialSearch command from a GetHistoricalDataTrialSearchIdentity and
 * maps each camelCase procedure parameter name back to its PascalCase property name. Each identity
 * property becomes one input parameter, in the same order the properties are declared. The
 * mapper's cases cover exactly the parameters the command adds, so the two must be changed
 * together.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetHistoricalDataTrialSearchSelectionFactory : ISelectionFactory<GetHistoricalDataTrialSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// domainObject must not be null: its properties are read without a check, so a null
        /// argument fails with NullReferenceException.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetHistoricalDataTrialSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHistoricalDataTrialSearch");
            // Unlike the insert factory, this passes each nullable property straight through
            // without a HasValue test. An empty criterion boxes to null and becomes the
            // parameter's value.
            db.AddInParameter(dbCommand, "historicalDataTrialID", DbType.Int64, domainObject.HistoricalDataTrialID);
            db.AddInParameter(dbCommand, "historicalDataID", DbType.Int64, domainObject.HistoricalDataID);
            db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, domainObject.JobTypeID);
            // noOfTrial is typed Int16 to match the short? property; the other integer parameters
            // use Int32 or Int64, as their properties do.
            db.AddInParameter(dbCommand, "noOfTrial", DbType.Int16, domainObject.NoOfTrial);
            db.AddInParameter(dbCommand, "firstResultDate", DbType.DateTime, domainObject.FirstResultDate);
            db.AddInParameter(dbCommand, "lastResultDate", DbType.DateTime, domainObject.LastResultDate);
            db.AddInParameter(dbCommand, "totalResult", DbType.Int32, domainObject.TotalResult);
            db.AddInParameter(dbCommand, "minResult", DbType.Decimal, domainObject.MinResult);
            db.AddInParameter(dbCommand, "maxResult", DbType.Decimal, domainObject.MaxResult);
            db.AddInParameter(dbCommand, "minOutlier", DbType.Decimal, domainObject.MinOutlier);
            db.AddInParameter(dbCommand, "maxOutlier", DbType.Decimal, domainObject.MaxOutlier);
            db.AddInParameter(dbCommand, "totalOutlier", DbType.Int32, domainObject.TotalOutlier);
            // The casing sTDDev is the procedure's parameter name and must match exactly, as must
            // its mapping case below.
            db.AddInParameter(dbCommand, "sTDDev", DbType.Decimal, domainObject.STDDev);
            db.AddInParameter(dbCommand, "mean", DbType.Decimal, domainObject.Mean);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is passed as a plain string with no check; which values are accepted is left
            // to the procedure.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Cases are compared case-sensitively, so only the exact camelCase names added
                // above map. For example, "HistoricalDataTrialID" would fall to the default and
                // throw.
                case "historicalDataTrialID":
                    return "HistoricalDataTrialID";
                case "historicalDataID":
                    return "HistoricalDataID";
                case "jobTypeID":
                    return "JobTypeID";
                case "noOfTrial":
                    return "NoOfTrial";
                case "firstResultDate":
                    return "FirstResultDate";
                case "lastResultDate":
                    return "LastResultDate";
                case "totalResult":
                    return "TotalResult";
                case "minResult":
                    return "MinResult";
                case "maxResult":
                    return "MaxResult";
                case "minOutlier":
                    return "MinOutlier";
                case "maxOutlier":
                    return "MaxOutlier";
                case "totalOutlier":
                    return "TotalOutlier";
                case "sTDDev":
                    return "STDDev";
                case "mean":
                    return "Mean";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any other name throws ArgumentException naming the parameter. That includes
                // flags, createdBy and createdOn, which this command never adds.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
