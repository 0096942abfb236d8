/*
 * Builds a SQCDataSource from one row of the search procedure's result. It reads RCount first and
 * then the same ten entity columns as the other readers, skipping any that are NULL. Construct
 * works on whatever row the reader already points at and never moves it, so the caller drives the
 * loop and gets one object per row.
 */
using System;
using System.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// GetSQCDataSourceSearchFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetSQCDataSourceSearchFactory : IDomainObjectFactory<SQCDataSource>
{
    public SQCDataSource Construct(IDataReader reader)
    {
        SQCDataSource sQCDataSource = new SQCDataSource();

        // RCount must be present in every row, since GetOrdinal throws on a missing name. Its
        // value is copied onto each object unchanged.
        int oRCount = reader.GetOrdinal("RCount");
        if (!reader.IsDBNull(oRCount))
            sQCDataSource.RCount = reader.GetInt32(oRCount);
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
        // DivisionID needs a 16-bit column, which matches the Int16 type the search parameter
        // uses.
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

        // The object is returned even if every column was NULL.
        return sQCDataSource;
    }
}
}
