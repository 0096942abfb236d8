/*
 * Turns the current row of an already-positioned data reader into a new StandardSetDetail by
 * copying eight columns by name. For each column it looks up the ordinal, checks for database
 * null, and only then reads the value with a typed getter. A null column therefore leaves that
 * property at whatever value the StandardSetDetail constructor gave it. The reader is neither
 * advanced nor closed here, so the caller must move it onto a row before calling Construct and
 * still owns its lifetime.
 */
using  BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Factory that provides a method to construct a populated <see cref="StandardSetDetail"/> entity
	///     from an open <see cref="IDataReader"/> over the data represetation of such a standardSetDetail in the data source.
	/// </summary>
	internal class GetAllFromStandardSetDetailFactory: IDomainObjectFactory<StandardSetDetail>
	{
        public StandardSetDetail Construct(IDataReader reader)
        {
            StandardSetDetail standardSetDetail = new StandardSetDetail();
            // GetOrdinal fails when the result set has no column of this name, so the stored
            // procedure behind this reader must return all eight columns, even ones that hold only
            // nulls.
            int ordinalStandardID = reader.GetOrdinal("StandardID");
            if ((!(reader.IsDBNull(ordinalStandardID))))
            {
                // The column must really hold a 32-bit integer, because GetInt32 does not convert,
                // so a bigint or decimal column would fail here with an invalid-cast error.
                standardSetDetail.StandardID = reader.GetInt32(ordinalStandardID);
            }
            int ordinalStandardSetDetailID = reader.GetOrdinal("StandardSetDetailID");
            if ((!(reader.IsDBNull(ordinalStandardSetDetailID))))
            {
                standardSetDetail.StandardSetDetailID = reader.GetInt32(ordinalStandardSetDetailID);
            }
            int ordinalStandardSetID = reader.GetOrdinal("StandardSetID");
            if ((!(reader.IsDBNull(ordinalStandardSetID))))
            {
                standardSetDetail.StandardSetID = reader.GetInt32(ordinalStandardSetID);
            }
            int ordinalStandardSequence = reader.GetOrdinal("StandardSequence");
            if ((!(reader.IsDBNull(ordinalStandardSequence))))
            {
                standardSetDetail.StandardSequence = reader.GetInt32(ordinalStandardSequence);
            }
            int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
            if ((!(reader.IsDBNull(ordinalBelongsTo))))
            {
                // String columns follow the same rule, so a database null leaves BelongsTo unset
                // instead of turning it into an empty string.
                standardSetDetail.BelongsTo = reader.GetString(ordinalBelongsTo);
            }
            int ordinalRecordID = reader.GetOrdinal("RecordID");
            if ((!(reader.IsDBNull(ordinalRecordID))))
            {
                standardSetDetail.RecordID = reader.GetString(ordinalRecordID);
            }
            int ordinalStandardSetDetailName = reader.GetOrdinal("StandardSetDetailName");
            if ((!(reader.IsDBNull(ordinalStandardSetDetailName))))
            {
                standardSetDetail.StandardSetDetailName = reader.GetString(ordinalStandardSetDetailName);
            }
            int ordinalSetType = reader.GetOrdinal("SetType");
            if ((!(reader.IsDBNull(ordinalSetType))))
            {
                standardSetDetail.SetType = reader.GetString(ordinalSetType);
            }
            // Each call builds a fresh entity, so objects built from different rows never share
            // state.
            return standardSetDetail;
        }
	}
}
