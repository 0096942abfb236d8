/*
 * Builds the UpdateStandardSetDetail stored procedure command from a StandardSetDetail. It also
 * maps the procedure's parameter names back to property names for validation errors. It holds no
 * state; the repository's Save passes it both to the base class and to its SqlException handler.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    internal class StandardSetDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StandardSetDetail>
    {
        public StandardSetDetailUpdateFactory()
        {
        }

        /// <summary>
        /// Binds all eight fields as input parameters, including the StandardSetDetailID key that
        /// identifies the row to update. Nothing is read back after execution.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, StandardSetDetail standardSetDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateStandardSetDetail");

            // Parameter names are lower camel case. Each one must also appear in the mapper below
            // for a validation error naming it to be reported against a property.
            db.AddInParameter(dbCommand, "standardID", DbType.Int32, standardSetDetail.StandardID);
            db.AddInParameter(dbCommand, "standardSetDetailID", DbType.Int32, standardSetDetail.StandardSetDetailID);
            db.AddInParameter(dbCommand, "standardSetID", DbType.Int32, standardSetDetail.StandardSetID);
            db.AddInParameter(dbCommand, "standardSequence", DbType.Int32, standardSetDetail.StandardSequence);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, standardSetDetail.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, standardSetDetail.RecordID);
            db.AddInParameter(dbCommand, "standardSetDetailName", DbType.String, standardSetDetail.StandardSetDetailName);
            db.AddInParameter(dbCommand, "setType", DbType.String, standardSetDetail.SetType);

            return dbCommand;
        }

        /// <summary>
        /// Turns a procedure parameter named in a state-1 error into the entity property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the same eight names the command binds and returns the upper camel case
            // property; for example, belongsTo gives BelongsTo. Any other name throws
            // ArgumentException with that name as the parameter name.
            switch (dbParameter)
            {
                case "standardID":
                    return "StandardID";
                case "standardSetDetailID":
                    return "StandardSetDetailID";
                case "standardSetID":
                    return "StandardSetID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "standardSetDetailName":
                    return "StandardSetDetailName";
                case "setType":
                    return "SetType";
                case "standardSequence":
                    return "StandardSequence";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
