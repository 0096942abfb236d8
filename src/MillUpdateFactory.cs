/*
 * Turns a Mill into the UpdateMill stored procedure command, which MillRepository.Save passes to
 * the base Save. It sends the same fields as MillInsertFactory, except that millID is an input
 * identifying the row to change rather than an output. Optional fields use the AddInParameter
 * overload without a value when they are empty. The mapper translates procedure parameter names
 * back to Mill property names for validation errors and, unlike the insert mapper, includes
 * millID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class MillUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Mill>
    {
        #region IUpdateFactory<Mill> Members

        /// <summary>
        /// Parameters are added with the same names and order as
        /// MillInsertFactory.ConstructInsertCommand. A change to how one field is sent there has a
        /// matching spot here.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Mill mill)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateMill");

            // For each optional field, a property with no value selects the overload without a
            // value, and a property with a value is sent as it is. This repeats for every field
            // except locationID and millID.
            if (mill.Active.HasValue == false)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, mill.Active);
            }
            if (mill.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, mill.CreatedBy);
            }
            if (mill.CreatedOn.HasValue == false)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, mill.CreatedOn);
            }
            if (mill.Flags.HasValue == false)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, mill.Flags);
            }
            if (mill.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, mill.LastUpdatedBy);
            }
            if (mill.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, mill.LastUpdatedOn);
            }

            // LocationID is passed straight through, with no branch for a missing value, as in the
            // insert factory.
            db.AddInParameter(command, "locationID", DbType.Int32, mill.LocationID);
            // millID must already hold the stored mill's ID. It is an input here, while the insert
            // command declares the same name as an output.
            db.AddInParameter(command, "millID", DbType.Int32, mill.MillID);
            if (mill.MillName == null)
            {
                db.AddInParameter(command, "millName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "millName", DbType.String, mill.MillName);
            }
            if (mill.MillsID.HasValue == false)
            {
                db.AddInParameter(command, "millsID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "millsID", DbType.Int32, mill.MillsID);
            }

            return command;
        }

        /// <summary>
        /// Maps names such as "createdOn" to "CreatedOn" for RepositoryValidationException.
        /// Matching is ordinal and case-sensitive, and an unlisted name throws ArgumentException
        /// carrying that name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "active": return "Active";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "flags": return "Flags";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "millID": return "MillID";
                case "millName": return "MillName";
                case "millsID": return "MillsID";
                default: throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
