namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// <para>Constructs the MasterConfigMapping database commands for Delete actions. </para>
    /// </summary>
    internal sealed class MasterConfigMappingDeleteFactory : IDeleteFactory<MasterConfigMapping>, IDbToBusinessEntityNameMapper
    {
        #region Construct Command

        /// <summary>
        /// <para>Constructs a command for deleting the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="Source"><para>The Source to Delete.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructDeleteCommand(Database db, MasterConfigMapping Source)
        {
            // The four key columns together pick the row, so all four must be set on the mapping
            // passed in.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteMasterConfigMapping");
            
            // The argument named Source is the whole mapping; its members supply the key values.
            db.AddInParameter(dbCommand, "source", DbType.String, Source.Source);
            db.AddInParameter(dbCommand, "sourceID", DbType.String, Source.SourceID);
            db.AddInParameter(dbCommand, "target", DbType.String, Source.Target);
            db.AddInParameter(dbCommand, "targetID", DbType.String, Source.TargetID);
            
            return dbCommand;
        }

        #endregion

        #region Mapping

        /// <summary>
        /// <para>Implementation of the mapping function - converts a database parameter name into
        /// a business entity property name.</para>
        /// </summary>
        /// <param name="dbParameter"><para>The name of the database parameter.</para></param>
        /// <returns><para>The name of the BusinessEntity property.</para></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the four key parameters are known here; any other name throws.
            switch (dbParameter)
            {
                case "source":
                    return "Source";

                case "sourceID":
                    return "SourceID";

                case "target":
                    return "Target";

                case "targetID":
                    return "TargetID";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion        
    }
}
