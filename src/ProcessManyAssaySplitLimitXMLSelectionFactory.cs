using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct a select command for <see cref="string"/>.
    /// </summary>
    internal sealed class ProcessManyAssaySplitLimitXMLSelectionFactory
        : ISelectionFactory<string>
        , IDbToBusinessEntityNameMapper
    {
        #region Implementation of ISelectionFactory

        /// <summary>
        /// Construct a command to retrieve a list of items from a collection.
        /// </summary>
        /// <param name="db">Microsoft Data Access Application Block Database
        /// object</param>
        /// <param name="itemXML">XML describing the items to process.</param>
        /// <returns> DbCommand: The construct database command to be executed.
        /// </returns>
        /// <remarks>
        /// A DbCommand is returned so that derived repositories can construct
        /// SQL- ( or ADO- ) specific commands, such as a 
        /// System.Data.SqlClient.SqlCommand,
        /// that can be handled by the a factory derived from 
        /// <see cref="IDomainObjectFactory{T}"/>.
        /// </remarks>
        /// <example>
        /// <code>
        /// private class PersonListSelectionFactory
        ///     : ISelectionFactory<NullableIdentity>
        /// {
        ///     public DbCommand ConstructSelectCommand(
        ///         Database db, NullableIdentity dummy)
        ///     {
        ///         DbCommand cmd = 
        ///             db.GetSqlStringCommand(
        ///                 "SELECT * FROM dbo.Person ORDER BY PersonID");
        ///         return cmd;
        ///     }
        /// }
        /// </code>
        /// </example>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch is sent as a single XML string parameter. The procedure parses it
            // and returns one row per processed item, and those rows are read by
            // ProcessManyAssaySplitLimitXMLFactory.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyAssaySplitLimitXML");
            
            // DbType.String sends the XML as nvarchar, so the procedure receives the text as
            // given. A null itemXML is passed as a null parameter.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            
            return dbCommand;
        }

        #endregion Implementation of ISelectionFactory

        #region Implementation of IDbToBusinessEntityNameMapper
        /// <summary>
        /// Map a database parameter to the equivalent business entity property
        /// name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "XML" is the only parameter this command has, so it is the only name a validation
            // error can refer to.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                    
                default:
                    // This throws with the raw name as the message, unlike the other mappers,
                    // which format InvalidParameterName.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion Implementation of IDbToBusinessEntityNameMapper
    }
}
