/*
 * Builds a stored-procedure command whose procedure name comes from the identity rather than being
 * fixed, so one factory serves any procedure that takes xmlIDS, fieldName, locationID and flags.
 * MapDbParameterToBusinessEntityProperty translates those four parameter names back into identity
 * property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sets up the query based on the given <see cref="GetManyJobWorkflowNodeByCustomIDsSearchIdentity" />
    /// </summary>
    internal sealed class GetManyJobWorkflowNodeByCustomIDsSelectionFactory : ISelectionFactory<

        GetManyJobWorkflowNodeByCustomIDsSearchIdentity
    >, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity's StoredProcName must name a procedure that accepts these four parameters,
        /// and the name is not checked here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetManyJobWorkflowNodeByCustomIDsSearchIdentity domainObject)
        {
            // Get the stored procedure
            DbCommand dbCommand = db.GetStoredProcCommand(domainObject.StoredProcName);

            // Add each input parameter.
            db.AddInParameter(dbCommand, "xmlIDS", DbType.String, domainObject.XMLIDS);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            // locationID and flags are added even when they are null, which they are whenever the
            // identity's optional constructor arguments were omitted.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);

            return dbCommand;
        }

        /// <summary>
        /// Converts name of database parameters to their equivalent business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // StoredProcName has no case here, so asking for its mapping throws, as it does for
            // any other unknown name.
            switch (dbParameter)
            {
                case "xmlIDS":
                    return "XMLIDS";
                case "fieldName":
                    return "FieldName";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
