using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines the Composite Identity class(s) of JobTank for
    /// the GetJobTankSearch operation.
    /// </summary>
    internal class GetJobTankSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the GetJobTankSearchIdentity class.
        /// </summary>
        public GetJobTankSearchIdentity(Nullable<Int64> jobTankID, Nullable<Int64> jobID, String fuelTankID, Nullable<Int32> grade, String tankID, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            // All values are kept as given, with no checks; null filters, a null page or size, and
            // any sortBy text reach the procedure unchanged.
            JobTankID = jobTankID;
            JobID = jobID;
            FuelTankID = fuelTankID;
            Grade = grade;
            TankID = tankID;
            Flags = flags;
            // The paging values are nullable, so how a missing page or size is handled is left to
            // the stored procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is sent as a plain string parameter, so the procedure decides which sort
            // values it accepts.
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets and sets the JobTankID.
        /// </summary>
        public Nullable<Int64> JobTankID
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the JobID.
        /// </summary>
        public Nullable<Int64> JobID
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the FuelTankID.
        /// </summary>
        public String FuelTankID
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the Grade.
        /// </summary>
        public Nullable<Int32> Grade
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the TankID.
        /// </summary>
        public String TankID
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the Flags.
        /// </summary>
        public Nullable<Int32> Flags
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the CurrentPage.
        /// </summary>
        public Nullable<Int32> CurrentPage
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the PageSize.
        /// </summary>
        public Nullable<Int32> PageSize
        {
            get; set;
        }

        /// <summary>
        /// Gets and sets the SortBy.
        /// </summary>
        public String SortBy
        {
            get; set;
        }
    }
}
