/*
 * Turns each row returned by the search procedure into a new DataPointAssessment. It reads RCount
 * plus the same eleven columns that the get-all row factory reads. As in the other row factories,
 * every column must exist in the result set, and NULL values leave properties unset.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDataPointAssessmentSearchFactory : IDomainObjectFactory<DataPointAssessment>
    {
        #region Methods
		  /// <summary>
		  /// Construct reads only the current row; the reader is advanced by its caller.
		  /// </summary>
		  public DataPointAssessment Construct(IDataReader reader)
		  {
				DataPointAssessment dataPointAssessment = new DataPointAssessment();

								// RCount is read as a 32-bit integer and stored on each entity
								// built from a search row. Of the row factories, only this one
								// reads it, so the search procedure must return that column on
								// every row.
								int indexRCount = reader.GetOrdinal("RCount");
								if (!reader.IsDBNull(indexRCount))
									dataPointAssessment.RCount = reader.GetInt32(indexRCount);
	

								// The three ID columns that follow are read as 64-bit integers;
								// ZoneTypeID and Flags are read as 32-bit integers.
								int indexDataPointAssessmentID = reader.GetOrdinal("DataPointAssessmentID");
								if (!reader.IsDBNull(indexDataPointAssessmentID))
									dataPointAssessment.DataPointAssessmentID = reader.GetInt64(indexDataPointAssessmentID);

								int indexChartDataPointID = reader.GetOrdinal("ChartDataPointID");
								if (!reader.IsDBNull(indexChartDataPointID))
									dataPointAssessment.ChartDataPointID = reader.GetInt64(indexChartDataPointID);

								int indexControlLimitSetID = reader.GetOrdinal("ControlLimitSetID");
								if (!reader.IsDBNull(indexControlLimitSetID))
									dataPointAssessment.ControlLimitSetID = reader.GetInt64(indexControlLimitSetID);

								int indexCondition = reader.GetOrdinal("Condition");
								if (!reader.IsDBNull(indexCondition))
									dataPointAssessment.Condition = reader.GetString(indexCondition);

								int indexRuleViolation = reader.GetOrdinal("RuleViolation");
								if (!reader.IsDBNull(indexRuleViolation))
									dataPointAssessment.RuleViolation = reader.GetString(indexRuleViolation);

								int indexZoneTypeID = reader.GetOrdinal("ZoneTypeID");
								if (!reader.IsDBNull(indexZoneTypeID))
									dataPointAssessment.ZoneTypeID = reader.GetInt32(indexZoneTypeID);

								int indexFlags = reader.GetOrdinal("Flags");
								if (!reader.IsDBNull(indexFlags))
									dataPointAssessment.Flags = reader.GetInt32(indexFlags);

								// The timestamp columns must be date-time values and the user
								// columns strings, matching GetDateTime and GetString.
								int indexCreatedOn = reader.GetOrdinal("CreatedOn");
								if (!reader.IsDBNull(indexCreatedOn))
									dataPointAssessment.CreatedOn = reader.GetDateTime(indexCreatedOn);

								int indexCreatedBy = reader.GetOrdinal("CreatedBy");
								if (!reader.IsDBNull(indexCreatedBy))
									dataPointAssessment.CreatedBy = reader.GetString(indexCreatedBy);

								int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
								if (!reader.IsDBNull(indexLastUpdatedOn))
									dataPointAssessment.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);

								int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
								if (!reader.IsDBNull(indexLastUpdatedBy))
									dataPointAssessment.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);

					  return dataPointAssessment;
				}
		  #endregion
	 }
}
