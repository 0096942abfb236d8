/*
 * Turns one row of the result set from the ProcessManyJobMMTXML procedure into a JobMMT.
 * JobMMTRepository.ProcessManyJobMMTXML sends the XML string through
 * ProcessManyJobMMTXMLSelectionFactory and hands this factory to Find to build the returned list.
 * Each column is found by name and copied only when it is not DBNull, so a null column leaves its
 * property at the value a new JobMMT starts with.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class ProcessManyJobMMTXMLFactory implements the 
    /// interface IDomainObjectFactory for JobMMT.
    /// Builds JobMMT objects from the rows returned by ProcessManyJobMMTXML.
    /// </summary>
    internal class ProcessManyJobMMTXMLFactory : IDomainObjectFactory<JobMMT>
    {        
        /// <summary>
        /// Method Construct refers to JobMMT.
        /// Returns the JobMMT object read from the current row of the reader.
        /// </summary>
        public JobMMT Construct(IDataReader reader)
        {
            // A new object per call, so no values carry over from an earlier row.
            JobMMT jobMMT = new JobMMT();

            // GetOrdinal finds columns by name, so column order in the result set does not matter,
            // but a missing column makes GetOrdinal throw and the whole row fails.
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
            {
                jobMMT.JobID = reader.GetInt64(jobIDIndex);
            }

            int boxNoIndex = reader.GetOrdinal("BoxNo");
            if (!reader.IsDBNull(boxNoIndex))
            {
                jobMMT.BoxNo = reader.GetString(boxNoIndex);
            }

            int teamIndex = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(teamIndex))
            {
                jobMMT.Team = reader.GetString(teamIndex);
            }

            int jobCoordinatorIndex = reader.GetOrdinal("JobCoordinator");
            if (!reader.IsDBNull(jobCoordinatorIndex))
            {
                jobMMT.JobCoordinator = reader.GetString(jobCoordinatorIndex);
            }

            int lotNoIndex = reader.GetOrdinal("LotNo");
            if (!reader.IsDBNull(lotNoIndex))
            {
                jobMMT.LotNo = reader.GetString(lotNoIndex);
            }

            int gradeOrderedIndex = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(gradeOrderedIndex))
            {
                jobMMT.GradeOrdered = reader.GetString(gradeOrderedIndex);
            }

            // The boolean columns fill bool? properties, so a DBNull leaves them null rather than
            // false, which keeps "not recorded" distinct from false.
            int isMadeUpCompositeIndex = reader.GetOrdinal("IsMadeUpComposite");
            if (!reader.IsDBNull(isMadeUpCompositeIndex))
            {
                jobMMT.IsMadeUpComposite = reader.GetBoolean(isMadeUpCompositeIndex);
            }

            int isNoMsdsIndex = reader.GetOrdinal("IsNoMsds");
            if (!reader.IsDBNull(isNoMsdsIndex))
            {
                jobMMT.IsNoMsds = reader.GetBoolean(isNoMsdsIndex);
            }

            int presentationIndex = reader.GetOrdinal("Presentation");
            if (!reader.IsDBNull(presentationIndex))
            {
                jobMMT.Presentation = reader.GetString(presentationIndex);
            }

            int isActivatedIndex = reader.GetOrdinal("IsActivated");
            if (!reader.IsDBNull(isActivatedIndex))
            {
                jobMMT.IsActivated = reader.GetBoolean(isActivatedIndex);
            }

            int isActivatedOnIndex = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(isActivatedOnIndex))
            {
                jobMMT.IsActivatedOn = reader.GetDateTime(isActivatedOnIndex);
            }

            int isAvtivatedByIndex = reader.GetOrdinal("IsAvtivatedBy");
            if (!reader.IsDBNull(isAvtivatedByIndex))
            {
                jobMMT.IsAvtivatedBy = reader.GetString(isAvtivatedByIndex);
            }

            // Flags is read as Int32, matching the Int32 type the insert and update factories
            // send.
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                jobMMT.Flags = reader.GetInt32(flagsIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                jobMMT.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                jobMMT.CreatedBy = reader.GetString(createdByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                jobMMT.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                jobMMT.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            // Only this factory reads ActionRequired; neither the insert nor the update factory
            // sends a parameter of that name.
            int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredIndex))
            {
                jobMMT.ActionRequired = reader.GetString(actionRequiredIndex);
            }

            return jobMMT;
        }

    }
}
