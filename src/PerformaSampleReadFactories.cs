/*
 * Supplies the read pieces for PerformaSample queries. One row factory copies a reader row into a
 * PerformaSample. Two selection factories build the stored-procedure commands for lookup by sample
 * key and by performa key. Each selection factory also maps its single parameter name back,
 * unchanged, for validation errors raised by its procedure.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Reads eleven named columns; each must be present in the result set, and a null value is
    /// skipped, leaving the property as the new object holds it.
    /// </summary>
    internal class GetPerformaSampleByPerformaIDFactory : IDomainObjectFactory<PerformaSample>
    {
        /// <summary>
        /// Constructs a PerformaSample object.
        /// </summary>
        /// <param name="reader">IDataReader that will be used to retrieve all the values.</param>
        /// <returns>Returns a PerformaSample object.</returns>
        public PerformaSample Construct(System.Data.IDataReader reader)
        {
            PerformaSample performaSample = new PerformaSample();

            int ordinalOfPerformaSampleIDField = reader.GetOrdinal("PerformaSampleID");
            if (!reader.IsDBNull(ordinalOfPerformaSampleIDField))
            {
                performaSample.PerformaSampleID = reader.GetInt32(ordinalOfPerformaSampleIDField);
            }
            int ordinalOfPerformaIDField = reader.GetOrdinal("PerformaID");
            if (!reader.IsDBNull(ordinalOfPerformaIDField))
            {
                performaSample.PerformaID = reader.GetInt32(ordinalOfPerformaIDField);
            }
            int ordinalOfSampleNameField = reader.GetOrdinal("SampleName");
            if (!reader.IsDBNull(ordinalOfSampleNameField))
            {
                performaSample.SampleName = reader.GetString(ordinalOfSampleNameField);
            }
            int ordinalOfSampleCategoryIDField = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(ordinalOfSampleCategoryIDField))
            {
                performaSample.SampleCategoryID = reader.GetInt32(ordinalOfSampleCategoryIDField);
            }
            int ordinalOfSampleSequenceField = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(ordinalOfSampleSequenceField))
            {
                // SampleSequence is read with GetInt32, so the column must come back as int; rows
                // keep whatever order the reader delivers them in.
                performaSample.SampleSequence = reader.GetInt32(ordinalOfSampleSequenceField);
            }
            int ordinalOfFlagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalOfFlagsField))
            {
                performaSample.Flags = reader.GetInt32(ordinalOfFlagsField);
            }
            int ordinalOfCreatedByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalOfCreatedByField))
            {
                performaSample.CreatedBy = reader.GetString(ordinalOfCreatedByField);
            }
            int ordinalOfCreatedOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalOfCreatedOnField))
            {
                performaSample.CreatedOn = reader.GetDateTime(ordinalOfCreatedOnField);
            }
            int ordinalOfLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalOfLastUpdatedByField))
            {
                performaSample.LastUpdatedBy = reader.GetString(ordinalOfLastUpdatedByField);
            }
            int ordinalOfLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalOfLastUpdatedOnField))
            {
                performaSample.LastUpdatedOn = reader.GetDateTime(ordinalOfLastUpdatedOnField);
            }
			// SampleNameValue is read last, as a string. Every procedure whose rows pass through
			// this factory, including the by-sample-key lookup in PerformaSampleRepository, must
			// return this column too.
			int ordinalOfsampleNameValueField = reader.GetOrdinal("SampleNameValue");
            if (!reader.IsDBNull(ordinalOfsampleNameValueField))
            {
                performaSample.SampleNameValue = reader.GetString(ordinalOfsampleNameValueField);
            }
            // A new object is returned for each call; the reader is not advanced here.
            return performaSample;
        }
    }

    /// <summary>
    /// Builds the GetPerformaSampleByPerformaSampleID command with one Int32 parameter,
    /// performaSampleID.
    /// </summary>
    internal sealed class GetPerformaSampleByPerformaSampleIDSelectionFactory : ISelectionFactory<int> , IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , int performaSampleID)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetPerformaSampleByPerformaSampleID");
            db.AddInParameter(dbCommand , "performaSampleID" , System.Data.DbType.Int32 , performaSampleID);
            return dbCommand;
        }

        /// <summary>
        /// Returns performaSampleID unchanged rather than as a property name; any other input
        /// throws ArgumentException with that input as paramName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "performaSampleID":
                    return "performaSampleID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture , GenericResources.InvalidParameterName) , dbParameter);
            }
        }
    }

    /// <summary>
    /// Builds the GetPerformaSampleByPerformaID command with one Int32 parameter, performaID.
    /// </summary>
    internal sealed class GetPerformaSampleByPerformaIDSelectionFactory : ISelectionFactory<int> , IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , int performaID)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetPerformaSampleByPerformaID");
            // The name performaID must match both the procedure's parameter and the case label in
            // the mapper below.
            db.AddInParameter(dbCommand , "performaID" , System.Data.DbType.Int32 , performaID);
            return dbCommand;
        }

        /// <summary>
        /// Only performaID is recognised; the resource message is used as is because string.Format
        /// gets no arguments.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "performaID":
                    return "performaID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture , GenericResources.InvalidParameterName) , dbParameter);
            }
        }
    }
}
