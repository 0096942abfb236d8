using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobLabSection
    /// <summary>
    /// This ISelectFactory<string> interface is used to construct the 
    /// <see cref="System.Data.Common.DbCommand"/> class used to 
    /// retrieve instances of <see cref="JobLabSectionAnalysis"/> from the IMD equivalent.
    /// In this case it selects the lab section analyses of many jobs by their job ids.
    /// </summary>
    /// <see cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>

    internal sealed class GetJobLabSectionAnalysisByManyJobIDSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        /// <summary> 
        /// This method creates the <see cref="System.Data.Common.DbCommand"/> 
        /// that will be used to SELECT instances of <see cref="JobLabSectionAnalysis"/> from the IMD.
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
        /// <param name="jobIDs">
        ///     This represents the comma separated Job Ids required to select 
        ///     the instances of <see cref="JobLabSectionAnalysis"/>  
        /// </param>
        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        {
            // The procedure name must match the database exactly, including its spelling, or the
            // call fails with a SqlException.
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobLabSectionAanlysisByManyJobID");


            // All job ids go in one comma-separated string, so an empty list sends an empty string
            // rather than no parameter.
            db.AddInParameter(dbCommand, "jobIDs", System.Data.DbType.String, jobIDs);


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
            // This mapper is handed to the repository error handler, so an unknown parameter name
            // in a validation message ends as an ArgumentException.
            switch (dbParameter)
            {

                // Kept identical to the parameter name added above; renaming one without the other
                // breaks validation message mapping.
                case "jobIDs": return "jobIDs";

                default: throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
}
