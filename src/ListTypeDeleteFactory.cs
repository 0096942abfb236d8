namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    internal sealed class ListTypeDeleteFactory : IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The database that has the stored procedures.</param>
        /// <param name="listTypeID">The listTypeID.</param>
        /// <returns>The DbCommand to execute.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Int32 listTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteListType");

            //
			// Add Parameters
			//

            // listTypeID
			db.AddInParameter(dbCommand, "listTypeID", DbType.Int32, listTypeID);
            //
			// Done constructing the delete command
			//
		    return dbCommand;
        }

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "listTypeID")
            {
                return "listTypeID";
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
