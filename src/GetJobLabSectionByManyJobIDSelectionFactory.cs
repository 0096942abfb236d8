using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobLabSection
    /// <summary>
    /// This ISelectFactory<string> interface is used to construct the 
    /// <see cref="System.Data.Common.DbCommand"/> class used to 
    /// retrieve instances of <see cref="JobLabSection"/> from the IMD equivalent.
    /// In this case it selects the lab sections of many jobs by their job ids.
    /// </summary>
    /// <see cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>

    internal sealed class GetJobLabSectionByManyJobIDSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        /// <summary> 
        /// This method creates the <see cref="System.Data.Common.DbCommand"/> 
        /// that will be used to SELECT instances of <see cref="JobLabSection"/> from the IMD.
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
        ///     the instances of <see cref="JobLabSection"/>  
        /// </param>
        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        {
            // The stored procedure takes all job ids in one string parameter, so the caller builds
            // the list; a list of 1, 2 and 3 arrives as "1,2,3".
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobLabSectionByManyJobID");


            // The parameter name must match the case label in the mapper below, because validation
            // errors raised by the procedure name the parameter before the colon and are looked up
            // there.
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
            // Only the one parameter of this command is known, so any other name throws an
            // ArgumentException instead of yielding a property name.
            switch (dbParameter)
            {

                // The returned name is kept lower-case as it stands, unlike the insert and update
                // mappers, which return capitalised property names.
                case "jobIDs": return "jobIDs";

                default: throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
}
