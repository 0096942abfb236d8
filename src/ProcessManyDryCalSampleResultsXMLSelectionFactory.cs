using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The selection identity is the raw XML string itself, so this factory needs no identity
    /// class.
    /// </summary>
    internal sealed class ProcessManyDryCalSampleResultsXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string resultsXML)
        {
            // The procedure name has no "Many", unlike the class and folder names; the call
            // depends only on this literal.
            DbCommand cmd = db.GetStoredProcCommand("ProcessDryCalSampleResultsXML");
            // The whole batch goes in one String parameter, so the XML layout is a contract with
            // the procedure alone.
            db.AddInParameter(cmd, "XML", System.Data.DbType.String, resultsXML);
            return cmd;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a given DbParameter back to a relevant name for a businessEntityProperty.
        /// 
        /// This is used by the exception-handling code (to detect validation exceptions) - so that we can
        /// provide information back as to several pieces of information - the actual invalid property, and
        /// any valid values for the property (once they've been retrieved from the database).
        /// </summary>
        /// <param name="dbParameter">The DbParameter from the Db layer that we need to map back to a business entity</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, the unknown name is passed as the exception
                    // message rather than as the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
