/*
 * Turns a LabelType into an UpdateLabelType stored-procedure command and maps that procedure's
 * parameter names back to LabelType property names. LabelTypeRepository.Save passes this factory
 * to the base Save. On a SqlException it passes the factory again to HandleSqlException, which
 * uses the mapping to name the property in a RepositoryValidationException. The parameter names
 * built here and the case labels below must stay in step: if a name is renamed in only one place,
 * the mapper can throw ArgumentException instead.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of the Update factory for label type entity.
    /// </summary>
    internal class LabelTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LabelType>
    {
         /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="labelType">Business entity used in constructing the update command.</param>
        /// <returns>A Command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, LabelType labelType)
        {
            DbCommand labelTypeCommand = db.GetStoredProcCommand("UpdateLabelType");

            // The ID is added with no null check, unlike the fields below, so whatever value the
            // entity holds is sent.
            db.AddInParameter(labelTypeCommand, "labelTypeID", DbType.Int32, labelType.LabelTypeID);
            // Each optional field is added in both branches, so the command always carries all
            // nine parameters. A null reference or empty nullable is sent as a null value rather
            // than being left out.
            if (labelType.LabelTypeName == null)
            {
                db.AddInParameter(labelTypeCommand, "labelTypeName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(labelTypeCommand, "labelTypeName", DbType.String, labelType.LabelTypeName);
            }
            if (labelType.LabelTypeDescription == null)
            {
                db.AddInParameter(labelTypeCommand, "labelTypeDescription", DbType.String, null);
            }
            else
            {
                db.AddInParameter(labelTypeCommand, "labelTypeDescription", DbType.String, labelType.LabelTypeDescription);
            }
            if (!labelType.Active.HasValue)
            {
                db.AddInParameter(labelTypeCommand, "active", DbType.Boolean, null);
            }
            else
            {
                // A nullable that has a value boxes to its underlying value, so Active of true
                // reaches the parameter as a plain bool true.
                db.AddInParameter(labelTypeCommand, "active", DbType.Boolean, labelType.Active);
            }
            if (!labelType.Flags.HasValue)
            {
                db.AddInParameter(labelTypeCommand, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(labelTypeCommand, "flags", DbType.Int32, labelType.Flags);
            }
            if (!labelType.CreatedOn.HasValue)
            {
                db.AddInParameter(labelTypeCommand, "createdOn", DbType.DateTime, null);
            }
            else
            {
                // CreatedOn and CreatedBy are also sent on update. If the entity no longer holds
                // them, they go across as null.
                db.AddInParameter(labelTypeCommand, "createdOn", DbType.DateTime, labelType.CreatedOn);
            }
            if (labelType.CreatedBy == null)
            {
                db.AddInParameter(labelTypeCommand, "createdBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(labelTypeCommand, "createdBy", DbType.String, labelType.CreatedBy);
            }
            if (!labelType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(labelTypeCommand, "lastUpdatedOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(labelTypeCommand, "lastUpdatedOn", DbType.DateTime, labelType.LastUpdatedOn);
            }
            if (labelType.LastUpdatedBy == null)
            {
                db.AddInParameter(labelTypeCommand, "lastUpdatedBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(labelTypeCommand, "lastUpdatedBy", DbType.String, labelType.LastUpdatedBy);
            }
            // The command is returned without being executed.
            return labelTypeCommand;
        }

        /// <summary>
        /// Map Db parameter to business entity.
        /// </summary>
        /// <param name="dbParameter">Db parameter name</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                // Example: HandleSqlException splits the message "labelTypeName:Name is required"
                // on ':'. "labelTypeName" arrives here and comes back as "LabelTypeName", and
                // "Name is required" becomes the validation message.
                case "labelTypeID": 
                   return "LabelTypeID";
                case "labelTypeName": 
                   return "LabelTypeName";
                case "labelTypeDescription": 
                   return "LabelTypeDescription";
                case "active": 
                   return "Active";
                case "flags": 
                   return "Flags";
                case "createdOn": 
                   return "CreatedOn";
                case "createdBy": 
                   return "CreatedBy";
                case "lastUpdatedOn": 
                   return "LastUpdatedOn";
                case "lastUpdatedBy": 
                   return "LastUpdatedBy";
                // The switch compares strings exactly, so any other name, including
                // "LabelTypeName" in property casing, throws ArgumentException with that name as
                // ParamName.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
