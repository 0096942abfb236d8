/*
 * Builds the insert stored-procedure command from an entity. It declares one input per non-key
 * property, plus an Int64 output that receives the ID the database assigns. After the command
 * runs, SetNewID copies that output back onto the same entity. The mapper turns the lower-camel
 * parameter names used here into property names when the procedure reports a validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    internal sealed class SubContractSampleDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SubContractSampleDetail>
    {
        #region Constructors
        #endregion

        #region Public Methods

        public DbCommand ConstructInsertCommand(Database db,SubContractSampleDetail subContractSampleDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSubContractSampleDetail");
            
              // For each property the null case uses the overload with no value, so the parameter
              // is still declared for the procedure; otherwise the overload with the value is
              // used.
              if (subContractSampleDetail.SubContractID == null)
                db.AddInParameter(dbCommand, "subContractID", DbType.Int64);
            else
                db.AddInParameter(dbCommand, "subContractID", DbType.Int64, subContractSampleDetail.SubContractID);

              if (subContractSampleDetail.SourceSampleID == null)
                db.AddInParameter(dbCommand, "sourceSampleID", DbType.Int64);
            else
                db.AddInParameter(dbCommand, "sourceSampleID", DbType.Int64, subContractSampleDetail.SourceSampleID);

              if (subContractSampleDetail.SubContractSampleID == null)
                db.AddInParameter(dbCommand, "subContractSampleID", DbType.Int64);
            else
                db.AddInParameter(dbCommand, "subContractSampleID", DbType.Int64, subContractSampleDetail.SubContractSampleID);

              if (subContractSampleDetail.SampleContainerID == null)
                db.AddInParameter(dbCommand, "sampleContainerID", DbType.Int64);
            else
                db.AddInParameter(dbCommand, "sampleContainerID", DbType.Int64, subContractSampleDetail.SampleContainerID);

              // Flags is bound as Int32 while the ID inputs above are Int64, so these DbTypes
              // mirror the property types.
              if (subContractSampleDetail.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, subContractSampleDetail.Flags);

            // String properties are checked against null the same way as the nullable numbers and
            // dates.
            if (subContractSampleDetail.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, subContractSampleDetail.CreatedBy);

              if (subContractSampleDetail.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, subContractSampleDetail.CreatedOn);

            if (subContractSampleDetail.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, subContractSampleDetail.LastUpdatedBy);

              if (subContractSampleDetail.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, subContractSampleDetail.LastUpdatedOn);
              
            // The size of 8 bytes fits the 64-bit key; the key itself is never sent as an input,
            // because the database supplies it.
            db.AddOutParameter(dbCommand, "subContractSampleDetailID", DbType.Int64, 8);

            return dbCommand;
        }

        /// <summary>
        /// Only meaningful after the command has executed, because the output parameter holds the
        /// new key only then. Unboxing into Int64 throws if the value is DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SubContractSampleDetail subContractSampleDetail)
        {
            Int64 ID = (Int64)db.GetParameterValue(command, "SubContractSampleDetailID");

            // This writes the new key onto the same instance that was inserted, so the caller sees
            // the ID on its own object.
            subContractSampleDetail.SubContractSampleDetailID = ID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case turns a lower-camel parameter name into the property name; for example
            // "sampleContainerID" becomes "SampleContainerID". A name outside this list throws.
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
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
