/*
 * Turns the current row of a data reader into a ProductionList entity by copying each named
 * column, one at a time, into the property of the same name. It implements IDomainObjectFactory,
 * so whatever reads the result set calls Construct once per row; the method reads only the current
 * row and never advances the reader. Each column is looked up by name, checked for NULL and read
 * with a typed getter. A NULL leaves the property untouched, a missing column makes GetOrdinal
 * throw, and each getter expects the column's stored type to match it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// There are no fields: each call works only on the reader passed in, so one instance can be
    /// reused for every row.
    /// </summary>
    internal class GetProductionListFactory : IDomainObjectFactory<ProductionList>
    {
        /// <summary>
        /// Creates a new ProductionList with the data provided from the IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader containing the data.</param>
        /// <returns>
        /// The new ProductionList
        /// </returns>
        public ProductionList Construct(IDataReader reader)
        {
            // A fresh entity is created on every call, so values never carry over from a previous
            // row.
            ProductionList entity = new ProductionList();
            
		    int StatusID_Index = reader.GetOrdinal("StatusID");
		    if (!reader.IsDBNull(StatusID_Index))
		    {
			    entity.StatusID = reader.GetInt32(StatusID_Index);
		    }

		    int JobID_Index = reader.GetOrdinal("JobID");
		    if (!reader.IsDBNull(JobID_Index))
		    {
			    // JobID is the one 64-bit column in this mapping; every other integer column uses
			    // GetInt32.
			    entity.JobID = reader.GetInt64(JobID_Index);
		    }

		    int JobName_Index = reader.GetOrdinal("JobName");
		    if (!reader.IsDBNull(JobName_Index))
		    {
			    entity.JobName = reader.GetString(JobName_Index);
		    }

		    int ClientID_Index = reader.GetOrdinal("ClientID");
		    if (!reader.IsDBNull(ClientID_Index))
		    {
			    entity.ClientID = reader.GetInt32(ClientID_Index);
		    }

		    int ClientName_Index = reader.GetOrdinal("ClientName");
		    if (!reader.IsDBNull(ClientName_Index))
		    {
			    entity.ClientName = reader.GetString(ClientName_Index);
		    }

		    int DateFinished_Index = reader.GetOrdinal("DateFinished");
		    if (!reader.IsDBNull(DateFinished_Index))
		    {
			    // Seven columns in this mapping are dates (DateFinished, DateReceived,
			    // ActivatedOn, ReceivedDateFromOMS, TargetDate, TargetDateApprovedOn, CreatedOn);
			    // each is read with GetDateTime and assigned only when the column is not NULL.
			    entity.DateFinished = reader.GetDateTime(DateFinished_Index);
		    }

		    int DateReceived_Index = reader.GetOrdinal("DateReceived");
		    if (!reader.IsDBNull(DateReceived_Index))
		    {
			    entity.DateReceived = reader.GetDateTime(DateReceived_Index);
		    }

		    int EstimatedDaysToFinish_Index = reader.GetOrdinal("EstimatedDaysToFinish");
		    if (!reader.IsDBNull(EstimatedDaysToFinish_Index))
		    {
			    entity.EstimatedDaysToFinish = reader.GetInt32(EstimatedDaysToFinish_Index);
		    }

		    int TargetDaysToFinish_Index = reader.GetOrdinal("TargetDaysToFinish");
		    if (!reader.IsDBNull(TargetDaysToFinish_Index))
		    {
			    entity.TargetDaysToFinish = reader.GetInt32(TargetDaysToFinish_Index);
		    }

		    int PriorityStatusID_Index = reader.GetOrdinal("PriorityStatusID");
		    if (!reader.IsDBNull(PriorityStatusID_Index))
		    {
			    entity.PriorityStatusID = reader.GetInt32(PriorityStatusID_Index);
		    }

		    int Age_Index = reader.GetOrdinal("Age");
		    if (!reader.IsDBNull(Age_Index))
		    {
			    entity.Age = reader.GetInt32(Age_Index);
		    }

		    int Flags_Index = reader.GetOrdinal("Flags");
		    if (!reader.IsDBNull(Flags_Index))
		    {
			    // Flags is copied as a raw integer; no bits are interpreted here.
			    entity.Flags = reader.GetInt32(Flags_Index);
		    }

		    int ProductionListPriority_Index = reader.GetOrdinal("ProductionListPriority");
		    if (!reader.IsDBNull(ProductionListPriority_Index))
		    {
			    entity.ProductionListPriority = reader.GetInt32(ProductionListPriority_Index);
		    }

		    int SampleTypeID_Index = reader.GetOrdinal("SampleTypeID");
		    if (!reader.IsDBNull(SampleTypeID_Index))
		    {
			    entity.SampleTypeID = reader.GetInt32(SampleTypeID_Index);
		    }

		    int ProductID_Index = reader.GetOrdinal("ProductID");
		    if (!reader.IsDBNull(ProductID_Index))
		    {
			    entity.ProductID = reader.GetInt32(ProductID_Index);
		    }

		    int GradeID_Index = reader.GetOrdinal("GradeID");
		    if (!reader.IsDBNull(GradeID_Index))
		    {
			    entity.GradeID = reader.GetInt32(GradeID_Index);
		    }

		    int ProductName_Index = reader.GetOrdinal("ProductName");
		    if (!reader.IsDBNull(ProductName_Index))
		    {
			    entity.ProductName = reader.GetString(ProductName_Index);
		    }

		    int GradeName_Index = reader.GetOrdinal("GradeName");
		    if (!reader.IsDBNull(GradeName_Index))
		    {
			    entity.GradeName = reader.GetString(GradeName_Index);
		    }

		    int JobTypeID_Index = reader.GetOrdinal("JobTypeID");
		    if (!reader.IsDBNull(JobTypeID_Index))
		    {
			    entity.JobTypeID = reader.GetInt32(JobTypeID_Index);
		    }

			// The remaining columns are read the same way. Adding a column means adding both a
			// block here and the column to the query's result; otherwise GetOrdinal will throw.
			int ActivatedOn_Index = reader.GetOrdinal("ActivatedOn");
			if (!reader.IsDBNull(ActivatedOn_Index))
			{
				entity.ActivatedOn = reader.GetDateTime(ActivatedOn_Index);
			}

			int ReceivedDateFromOMS_Index = reader.GetOrdinal("ReceivedDateFromOMS");
			if (!reader.IsDBNull(ReceivedDateFromOMS_Index))
			{
				entity.ReceivedDateFromOMS = reader.GetDateTime(ReceivedDateFromOMS_Index);
			}

			int TargetDate_Index = reader.GetOrdinal("TargetDate");
			if (!reader.IsDBNull(TargetDate_Index))
			{
				entity.TargetDate = reader.GetDateTime(TargetDate_Index);
			}

			int TargetDateApprovedOn_Index = reader.GetOrdinal("TargetDateApprovedOn");
			if (!reader.IsDBNull(TargetDateApprovedOn_Index))
			{
				entity.TargetDateApprovedOn = reader.GetDateTime(TargetDateApprovedOn_Index);
			}

			int JobMessageCount_Index = reader.GetOrdinal("JobMessageCount");
			if (!reader.IsDBNull(JobMessageCount_Index))
			{
				// JobMessageCount is taken as the query delivers it; this method does no counting
				// of its own.
				entity.JobMessageCount = reader.GetInt32(JobMessageCount_Index);
			}

			int CreatedOn_Index = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOn_Index))
			{
				entity.CreatedOn = reader.GetDateTime(CreatedOn_Index);
			}

            // The returned entity is new and not shared, so the caller owns it.
            return entity;
        }
    }
}
