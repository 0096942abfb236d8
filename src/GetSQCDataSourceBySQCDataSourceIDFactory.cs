/*
 * Builds a SQCDataSource from one row returned by the single-record lookup, using the same ten
 * columns and NULL handling as the get-all reader. The caller must position the reader on a row
 * first, since Construct only reads the current row.
 */
using System;
using System.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// GetSQCDataSourceBySQCDataSourceIDFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.BusinessEntities;

	internal sealed class GetSQCDataSourceBySQCDataSourceIDFactory : IDomainObjectFactory<SQCDataSource>
	{
		public SQCDataSource Construct(IDataReader reader)
		{
            SQCDataSource sQCDataSource = new SQCDataSource();

            // Each name must exist in the result set, or GetOrdinal throws before any value is
            // read.
            int oSQCDataSourceID = reader.GetOrdinal("SQCDataSourceID");
            if (!reader.IsDBNull(oSQCDataSourceID))
				sQCDataSource.SQCDataSourceID = reader.GetInt32(oSQCDataSourceID);
			int oName = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(oName))
				sQCDataSource.Name = reader.GetString(oName);
			int oWhereClause = reader.GetOrdinal("WhereClause");
			if (!reader.IsDBNull(oWhereClause))
				sQCDataSource.WhereClause = reader.GetString(oWhereClause);
			int oDivisionID = reader.GetOrdinal("DivisionID");
			// The Int16 read means DivisionID must arrive as a 16-bit column. An int column here
			// fails the cast.
			if (!reader.IsDBNull(oDivisionID))
				sQCDataSource.DivisionID = reader.GetInt16(oDivisionID);
			int oLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(oLocationID))
				sQCDataSource.LocationID = reader.GetInt32(oLocationID);
			int oFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(oFlags))
				sQCDataSource.Flags = reader.GetInt32(oFlags);
			int oCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(oCreatedOn))
				sQCDataSource.CreatedOn = reader.GetDateTime(oCreatedOn);
			int oCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(oCreatedBy))
				sQCDataSource.CreatedBy = reader.GetString(oCreatedBy);
			int oLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(oLastUpdatedOn))
				sQCDataSource.LastUpdatedOn = reader.GetDateTime(oLastUpdatedOn);
			int oLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(oLastUpdatedBy))
				sQCDataSource.LastUpdatedBy = reader.GetString(oLastUpdatedBy);

			// A new object is returned on every call, even when all columns were NULL, so the
			// result is never null.
			return sQCDataSource;
		}
	}
}
