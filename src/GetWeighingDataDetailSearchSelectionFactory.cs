/*
 * Carries the filters, page request and sort key for a weighing-data-detail search, and turns them
 * into a call to the GetWeighingDataDetailSearch stored procedure. Every filter is nullable and is
 * passed through as is. A null filter is sent as null, and its meaning is left to the procedure.
 * The selection factory also maps procedure parameter names back to property names for validation
 * messages.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// The constructor copies its arguments into the settable properties without checking them, so
    /// a zero or negative page size reaches the procedure unchanged.
    /// </summary>
    internal class GetWeighingDataDetailSearchIdentity
    {
        public GetWeighingDataDetailSearchIdentity(
            System.Int64? weighingDataID,
			System.Int64? sampleID,
			System.Int64? resultID,
			System.String elementSymbol,
			System.String clientSampleNo,
			System.Int32? currentPage,
			System.Int32? pageSize,
			System.String sortBy)
        {            
            WeighingDataID = weighingDataID;
            SampleID = sampleID;
            ResultID = resultID;
            ElementSymbol = elementSymbol;
            ClientSampleNo = clientSampleNo;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;			
        }
        public System.Int64? WeighingDataID { get; set; }

        public System.Int64? SampleID { get; set; }

        public System.Int64? ResultID { get; set; }

        public System.String ElementSymbol { get; set; }

        public System.String ClientSampleNo { get; set; }

        public System.Int32? CurrentPage { get; set; }

        public System.Int32? PageSize { get; set; }

        public System.String SortBy { get; set; }
    }

    internal sealed class GetWeighingDataDetailSearchSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetWeighingDataDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetWeighingDataDetailSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetWeighingDataDetailSearch");

            // Parameter names mix PascalCase for the filters and camelCase for paging and sorting;
            // each must match the procedure's own parameter name.
            db.AddInParameter(cmd, "WeighingDataID", System.Data.DbType.Int64, domainObject.WeighingDataID);
            db.AddInParameter(cmd, "SampleID", System.Data.DbType.Int64, domainObject.SampleID);
            db.AddInParameter(cmd, "ResultID", System.Data.DbType.Int64, domainObject.ResultID);
            db.AddInParameter(cmd, "ElementSymbol", System.Data.DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(cmd, "ClientSampleNo", System.Data.DbType.String, domainObject.ClientSampleNo);
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return cmd;
        }

        /// <summary>
        /// Returns the listed names with their case unchanged, e.g. currentPage maps to currentPage
        /// rather than CurrentPage.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID": 
                {
                    return "jobID";
                }

                case "SampleID": 
                {
                    return "SampleID";
                }

                case "ResultID": 
                {
                    return "ResultID";
                }

                case "ElementSymbol": 
                {
                    return "ElementSymbol";
                }

                case "ClientSampleNo": 
                {
                    return "ClientSampleNo";
                }

                case "currentPage": 
                {
                    return "currentPage";
                }

                case "pageSize": 
                {
                    return "pageSize";
                }

                case "sortBy": 
                {
                    return "sortBy";
                }
            }

            // The message comes from the InvalidParameterName resource, and the unknown name goes
            // into ParamName. The job-ID factories use the single-argument form instead.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
