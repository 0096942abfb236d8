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
    /// In this case it deletes one jobLabSection by its jobLabSectionID primary key.
    /// </summary>
    /// <see cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>

    internal sealed class JobLabSectionDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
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
        /// <param name="jobLabSectionID">
        ///     This represents the JobLabSection.Id.  A primary key in the IMD.
        ///     The jobLabSectionID field will be used to delete an instance of <see cref="JobLabSection"/>  
        /// </param>
        public DbCommand ConstructDeleteCommand(Database db, long jobLabSectionID)
        {
            // Deletes a single row by primary key; nothing here checks whether the id exists.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobLabSection");
            // The name "jobLabSectionID" must stay in step with the case label in the mapper
            // below.
            db.AddInParameter(dbCommand, "jobLabSectionID", System.Data.DbType.Int64, jobLabSectionID);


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
            // Only the primary key parameter is mapped; any other name throws.
            switch (dbParameter)
            {

                case "jobLabSectionID": return "jobLabSectionID";

                default: throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
}
