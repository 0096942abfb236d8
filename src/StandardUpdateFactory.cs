/*
 * Builds the command for the UpdateStandard stored procedure from a Standard entity, adding one
 * input parameter per persisted property. It also maps those parameter names back to entity
 * property names, which StandardRepository.Save relies on when it passes this factory to
 * HandleSqlException. A validation error from the procedure that names a parameter is then
 * reported against the matching Standard property. The parameter names used in
 * ConstructUpdateCommand and the cases in the mapper must stay in step, because an unmatched name
 * makes the mapper throw.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic; //Actually refer to GenericResources class
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Serves as an IUpdateFactory for Standard.
    /// </summary>
    internal class StandardUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Standard>
    {
        #region Public methods
        /// <summary>
        /// Constructs the DbCommand for updating an entity
        /// </summary>
        /// <param name="db">Serves as a Microsoft.Practices.EnterpriseLibrary.Data.Database object</param>
        /// <param name="standard">Serves as a supplied entity to the method</param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, Standard standard)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateStandard");

            // Null properties are added through the overload that takes no value, so the parameter
            // is still declared and the procedure's parameter list stays the same whether or not
            // the entity has a value.
            if (standard.Active == null) db.AddInParameter(updateCommand, "active", DbType.Boolean);
            else db.AddInParameter(updateCommand, "active", DbType.Boolean, standard.Active);

            if (standard.CreatedBy == null) db.AddInParameter(updateCommand, "createdBy", DbType.String);
            else db.AddInParameter(updateCommand, "createdBy", DbType.String, standard.CreatedBy);

            if (standard.CreatedOn == null) db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            else db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, standard.CreatedOn);

            // standardID, standardTypeID, StandardNumber and locationID are always added with the
            // entity's value, without a null check.
            db.AddInParameter(updateCommand, "standardID", DbType.Int32, standard.StandardID);

            db.AddInParameter(updateCommand, "standardTypeID", DbType.Int32, standard.StandardTypeID);
            // This parameter name starts with a capital S, unlike the others; the mapper's case
            // label uses the same spelling, because a switch on strings is case-sensitive.
            db.AddInParameter(updateCommand, "StandardNumber", DbType.Int32, standard.StandardNumber);

            if (standard.StandardName == null) db.AddInParameter(updateCommand, "standardName", DbType.String);
            else db.AddInParameter(updateCommand, "standardName", DbType.String, standard.StandardName);

            if (standard.LastUpdatedOn == null) db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            else db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, standard.LastUpdatedOn);

            if (standard.LastUpdatedBy == null) db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            else db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, standard.LastUpdatedBy);

            db.AddInParameter(updateCommand, "locationID", DbType.Int32, standard.LocationID);

            if (standard.Flags == null) db.AddInParameter(updateCommand, "flags", DbType.Int32);
            else db.AddInParameter(updateCommand, "flags", DbType.Int32, standard.Flags);

            if (standard.ShortName == null) db.AddInParameter(updateCommand, "shortName", DbType.String);
            else db.AddInParameter(updateCommand, "shortName", DbType.String, standard.ShortName);

            if (standard.CertificateFilePath == null) db.AddInParameter(updateCommand, "certificateFilePath", DbType.String);
            else db.AddInParameter(updateCommand, "certificateFilePath", DbType.String, standard.CertificateFilePath);

            if (standard.MoistHoursLimit == null) db.AddInParameter(updateCommand, "moistHoursLimit", DbType.Decimal);
            else db.AddInParameter(updateCommand, "moistHoursLimit", DbType.Decimal, standard.MoistHoursLimit);

            return updateCommand;
        }
        #endregion Public methods

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Used by the repository to turn the parameter name at the start of a validation error
        /// message into the property name to report; for example, "moistHoursLimit" becomes
        /// "MoistHoursLimit".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "standardID": return "StandardID";
                case "standardName": return "StandardName";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "flags": return "Flags";
                // The returned names are given exactly as written in each case.
                case "standardTypeID": return "standardTypeID";
                case "shortName": return "shortName";
                case "certificateFilePath": return "CertificateFilePath";
                case "moistHoursLimit": return "MoistHoursLimit";
                case "StandardNumber": return "StandardNumber";
                // An unknown name throws an ArgumentException whose message is the resource text
                // and whose parameter name is the unmatched database parameter; string.Format has
                // no arguments here, so the text is used as it stands.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper Members
    }
}
