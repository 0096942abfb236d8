using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobLabSection
    /// <summary>
    /// This IDeleteFactory<long> interface is used to construct the 
    /// <see cref="System.Data.Common.DbCommand"/> class used to 
    /// delete instances of <see cref="JobLabSection"/> from the IMD equivalent.
    /// In this case it deletes all job lab sections of one job by its job id.
    /// </summary>
    /// <see cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
    internal sealed class JobLabSectionDeleteByJobIdFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {

        /// <summary> 
        /// This method creates the <see cref="System.Data.Common.DbCommand"/> 
        /// that will be used to DELETE instances of <see cref="JobLabSection"/> from the IMD.
        /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
        /// </summary>
        /// <returns>a DbCommand (in this case a SqlCommand)</returns>
        /// <param name='db'>
        ///     This encapsulates various Get, Set and Load methods for the IMD.
        ///     Possibly better understood by following the link for Database in Enterprise Lib v3.
        ///     <seealso
        ///     cref="http://msdn2.microsoft.com/en-us/library/microsoft.practices.enterpriselibrary.data.database.aspx"
        ///     />
        /// </param>
        /// <param name="jobId">
        ///     This represents the  Job Id. 
        ///     The jobID field will be used to delete the instances of <see cref="JobLabSection"/>  
        /// </param>
        public DbCommand ConstructDeleteCommand(Database db, long jobId)
        {
            // Removes every lab section of the given job in one call rather than row by row.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobLabSectionByJobID");
            // The parameter is named "jobID" while the method argument is jobId; the mapper below
            // depends on the database spelling.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobId);

            return dbCommand;
        }
        /// <summary>
        /// This method returns the corresponding name (see above) for the supplied dbParameter 
        /// Used when Data Access Layer needs to wrap any exception produced as an argument exception
        /// </summary>
        /// <param name='dbParameter'>
        /// A string representing a DB (IMD i.e. input) parameter.
        /// </param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "jobID" is recognised; any other name from a validation message throws
            // ArgumentException.
            switch (dbParameter)
            {

                case "jobID": return "jobID";

                default: throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
}
