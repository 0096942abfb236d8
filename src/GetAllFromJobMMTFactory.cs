/*
 * Turns the data reader's current row into a JobMMT, looking up each expected column by name and
 * copying it into the matching property only when the row's value is not DBNull. The reader must
 * already be on a row; Construct neither advances nor closes it, so the caller drives iteration
 * and calls it once per row. A null column leaves that property at whatever JobMMT's constructor
 * sets.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no fields, so a single instance can be reused for every row of a result set.
	/// </summary>
	internal class GetAllFromJobMMTFactory : IDomainObjectFactory<JobMMT>
	{
		#region Public Methods
		/// <summary>
		/// Constructs a domain object from a data reader.
		/// </summary>
		/// <param name="reader">Data reader containing a record.</param>
		/// <returns>A domain object.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Database class has validated already")]
		public JobMMT Construct(IDataReader reader)
		{
			var jobMMT = new JobMMT();
			// GetOrdinal throws IndexOutOfRangeException when the result set has no column of this
			// name, so each name read here must be returned by the query even if its value is
			// always null.
			int jobIDOrdinal = reader.GetOrdinal("JobID");
			// GetInt64 reads JobID as a 64-bit integer; IsDBNull must be checked first because the
			// typed getters cannot return a null.
			if (!reader.IsDBNull(jobIDOrdinal)) jobMMT.JobID = reader.GetInt64(jobIDOrdinal);
			int boxNoOrdinal = reader.GetOrdinal("BoxNo");
			if (!reader.IsDBNull(boxNoOrdinal)) jobMMT.BoxNo = reader.GetString(boxNoOrdinal);
			int teamOrdinal = reader.GetOrdinal("Team");
			if (!reader.IsDBNull(teamOrdinal)) jobMMT.Team = reader.GetString(teamOrdinal);
			int coordinatorOrdinal = reader.GetOrdinal("JobCoordinator");
			if (!reader.IsDBNull(coordinatorOrdinal)) jobMMT.JobCoordinator = reader.GetString(coordinatorOrdinal);
			int lotNoOrdinal = reader.GetOrdinal("LotNo");
			if (!reader.IsDBNull(lotNoOrdinal)) jobMMT.LotNo = reader.GetString(lotNoOrdinal);
			int gradeOrderedOrdinal = reader.GetOrdinal("GradeOrdered");
			if (!reader.IsDBNull(gradeOrderedOrdinal)) jobMMT.GradeOrdered = reader.GetString(gradeOrderedOrdinal);
			int isCompositeOrdinal = reader.GetOrdinal("IsMadeUpComposite");
			if (!reader.IsDBNull(isCompositeOrdinal)) jobMMT.IsMadeUpComposite = reader.GetBoolean(isCompositeOrdinal);
			int isMSDSOrdinal = reader.GetOrdinal("IsNoMsds");
			if (!reader.IsDBNull(isMSDSOrdinal)) jobMMT.IsNoMsds = reader.GetBoolean(isMSDSOrdinal);
			int presentationOrdinal = reader.GetOrdinal("Presentation");
			if (!reader.IsDBNull(presentationOrdinal)) jobMMT.Presentation = reader.GetString(presentationOrdinal);
			int isActivatedOrdinal = reader.GetOrdinal("IsActivated");
			if (!reader.IsDBNull(isActivatedOrdinal)) jobMMT.IsActivated = reader.GetBoolean(isActivatedOrdinal);
			int isActivatedOnOrdinal = reader.GetOrdinal("IsActivatedOn");
			if (!reader.IsDBNull(isActivatedOnOrdinal)) jobMMT.IsActivatedOn = reader.GetDateTime(isActivatedOnOrdinal);
			// Column and property are both named IsAvtivatedBy here; the lookup must match the
			// column name exactly as the query returns it.
			int isActivatedByOrdinal = reader.GetOrdinal("IsAvtivatedBy");
			if (!reader.IsDBNull(isActivatedByOrdinal)) jobMMT.IsAvtivatedBy = reader.GetString(isActivatedByOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal)) jobMMT.Flags = reader.GetInt32(flagsOrdinal);
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal)) jobMMT.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal)) jobMMT.CreatedBy = reader.GetString(createdByOrdinal);
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal)) jobMMT.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal)) jobMMT.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			return jobMMT;
		}
		#endregion
	}
}
