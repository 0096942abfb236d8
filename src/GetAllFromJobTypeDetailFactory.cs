/*
 * Turns the current row of a data reader into a JobTypeDetail by copying eleven named columns into
 * matching properties. Construct only reads: the caller must already have moved the reader onto a
 * row, and the caller keeps ownership of the reader. Each column is found by name, so the column
 * order in the result set does not matter, but all eleven names must be present.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates a new <see cref="JobTypeDetail"/> object from a <see cref="IDataReader"/>.
	/// </summary>
	internal class GetAllFromJobTypeDetailFactory : IDomainObjectFactory<JobTypeDetail>
	{

		/// <summary>
		/// Constructs a new <see cref="JobTypeDetail"/> using the specified <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> containing the <see cref="JobTypeDetail"/> data.</param>
		/// <returns>A new <see cref="JobTypeDetail"/> object containing the data from the specified <paramref name="reader"/>.</returns>
		public JobTypeDetail Construct(IDataReader reader)
		{
			// Each call creates a new object, so no state carries over between rows. A property
			// whose column is NULL keeps whatever value the new object starts with.
			JobTypeDetail jobTypeDetail = new JobTypeDetail();
			// GetOrdinal fails when the name is missing from the result. A procedure that drops
			// any of these columns therefore breaks every row, not only rows that have data in
			// that column.
			int jobTypeDetailIDColumnIndex = reader.GetOrdinal("JobTypeDetailID");
			// The NULL check has to come before the typed read, because typed getters throw on a
			// NULL value rather than returning a default.
			if (!reader.IsDBNull(jobTypeDetailIDColumnIndex))
			{
				jobTypeDetail.JobTypeDetailID = reader.GetInt32(jobTypeDetailIDColumnIndex);
			}
			int jobTypeIDColumnIndex = reader.GetOrdinal("JobTypeID");
			if (!reader.IsDBNull(jobTypeIDColumnIndex))
			{
				jobTypeDetail.JobTypeID = reader.GetInt32(jobTypeIDColumnIndex);
			}
			int locationIDColumnIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDColumnIndex))
			{
				jobTypeDetail.LocationID = reader.GetInt32(locationIDColumnIndex);
			}
			int prefixColumnIndex = reader.GetOrdinal("Prefix");
			if (!reader.IsDBNull(prefixColumnIndex))
			{
				jobTypeDetail.Prefix = reader.GetString(prefixColumnIndex);
			}
			int suffixColumnIndex = reader.GetOrdinal("Suffix");
			if (!reader.IsDBNull(suffixColumnIndex))
			{
				jobTypeDetail.Suffix = reader.GetString(suffixColumnIndex);
			}
			int flagsColumnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumnIndex))
			{
				// Flags is copied as one 32-bit integer. Any meaning of its individual bits is
				// left to the code that uses the object.
				jobTypeDetail.Flags = reader.GetInt32(flagsColumnIndex);
			}
			int belongsToColumnIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToColumnIndex))
			{
				jobTypeDetail.BelongsTo = reader.GetString(belongsToColumnIndex);
			}
			int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
			{
				// Both date columns (this one and CreatedOn) are read as DateTime and assigned as
				// returned, with no conversion.
				jobTypeDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
			}
			int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByColumnIndex))
			{
				jobTypeDetail.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
			}
			int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnColumnIndex))
			{
				jobTypeDetail.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
			}
			int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByColumnIndex))
			{
				jobTypeDetail.CreatedBy = reader.GetString(createdByColumnIndex);
			}
			// The result is never null. A row where every column is NULL still yields an object,
			// which holds only its starting values.
			return jobTypeDetail;
		}
	}
}
