namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    internal sealed class ListTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ListType>
    {
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The database that has the stored procedure.</param>
        /// <param name="listType">The ListType to insert.</param>
        /// <returns>The DbCommand to execute the stored procedure with.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, ListType listType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertListType");
            //
			// Add Parameters
			//

            // createdBy
			if (listType.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "createdBy", DbType.String, listType.CreatedBy);
			}
            // createdOn
			if (!listType.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
    			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, listType.CreatedOn);
			}
            // flags
			if (!listType.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
    			db.AddInParameter(dbCommand, "flags", DbType.Int32, listType.Flags);
			}
            // lastUpdatedBy
			if (listType.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, listType.LastUpdatedBy);
			}
            // lastUpdatedOn
			if (!listType.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
    			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, listType.LastUpdatedOn);
			}
            // listTypeID
            db.AddOutParameter(dbCommand, "listTypeID", DbType.Int32, listType.ListTypeID);
            // listTypeName
			if (listType.ListTypeName == null)
			{
				db.AddInParameter(dbCommand, "listTypeName", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "listTypeName", DbType.String, listType.ListTypeName);
			}
            // divisionID
			if (!listType.DivisionID.HasValue)
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
			}
			else
			{
    			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, listType.DivisionID);
			}
            // dataType
			if (!listType.DataType.HasValue)
			{
				db.AddInParameter(dbCommand, "dataType", DbType.Int32);
			}
			else
			{
    			db.AddInParameter(dbCommand, "dataType", DbType.Int32, listType.DataType);
			}
            // locationID
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, listType.LocationID);
            //
			// Done constructing the insert command
			//
		    return dbCommand;
        }

        /// <summary>
        /// Sets the new ID value.
        /// </summary>
        /// <param name="db">The database to read the command parameters from.</param>
        /// <param name="command">The command.</param>
        /// <param name="listType">The entity.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, ListType listType)
        {
            int listTypeIDTypeSafe = (int)db.GetParameterValue(command, "listTypeID");
            listType.ListTypeID = listTypeIDTypeSafe;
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
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "listTypeName":
                    return "ListTypeName";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "dataType":
                    return "DataType";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
