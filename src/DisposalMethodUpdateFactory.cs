/*
 * Builds the "UpdateDisposalMethod" stored-procedure command from a DisposalMethod and maps
 * database parameter names back to entity property names. It mirrors the insert factory: the key
 * is sent as an ordinary input parameter instead of being returned as output, and there is no step
 * after execution. The repository's Save uses one instance both to build the command and, on a
 * SqlException, to translate the parameter name in a validation error.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Not sealed, unlike the insert factory; it shares the same name-mapper contract the
    /// repository relies on when a save fails.
    /// </summary>
    internal class DisposalMethodUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>
    {
        public DisposalMethodUpdateFactory()
        { }

        /// <summary>
        /// Every column is sent, including the creation audit fields, so the entity passed in must
        /// already hold the values that should be stored.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod)
        {
            DbCommand updateItemsCmd = db.GetStoredProcCommand("UpdateDisposalMethod");

            // DisposalMethodID is always sent with its current value and is not checked for being
            // set. It is the only parameter without a null branch apart from Active.
            db.AddInParameter(updateItemsCmd, "disposalMethodID", DbType.Int32, disposalMethod.DisposalMethodID);
            
            if (disposalMethod.DisposalMethodCode == null)
                db.AddInParameter(updateItemsCmd, "disposalMethodCode", DbType.String);
            else
                db.AddInParameter(updateItemsCmd, "disposalMethodCode", DbType.String, disposalMethod.DisposalMethodCode);
            
            if (disposalMethod.DisposalMethodDescription == null)
                db.AddInParameter(updateItemsCmd, "disposalMethodDescription", DbType.String);
            else
                db.AddInParameter(updateItemsCmd, "disposalMethodDescription", DbType.String, disposalMethod.DisposalMethodDescription);
            
            // Active is a plain value and is always sent.
            db.AddInParameter(updateItemsCmd, "active", DbType.Boolean, disposalMethod.Active);
            


            // Nullable properties use HasValue to choose between the overload that declares the
            // parameter without a value and the one that supplies it.
            if (!disposalMethod.DivisionID.HasValue)
                db.AddInParameter(updateItemsCmd, "divisionID", DbType.Int16);
            else
                db.AddInParameter(updateItemsCmd, "divisionID", DbType.Int16, disposalMethod.DivisionID);


            if (!disposalMethod.LocationID.HasValue)
                db.AddInParameter(updateItemsCmd, "locationID", DbType.Int32);
            else
                db.AddInParameter(updateItemsCmd, "locationID", DbType.Int32, disposalMethod.LocationID);


            if (!disposalMethod.Flags.HasValue)
                db.AddInParameter(updateItemsCmd, "flags", DbType.Int32);
            else
                db.AddInParameter(updateItemsCmd, "flags", DbType.Int32, disposalMethod.Flags);


            if (!disposalMethod.CreatedOn.HasValue)
                db.AddInParameter(updateItemsCmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateItemsCmd, "createdOn", DbType.DateTime, disposalMethod.CreatedOn);

            if (disposalMethod.CreatedBy == null)
                db.AddInParameter(updateItemsCmd, "createdBy", DbType.String);
            else
                db.AddInParameter(updateItemsCmd, "createdBy", DbType.String, disposalMethod.CreatedBy);


            if (!disposalMethod.LastUpdatedOn.HasValue)
                db.AddInParameter(updateItemsCmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateItemsCmd, "lastUpdatedOn", DbType.DateTime, disposalMethod.LastUpdatedOn);

            if (disposalMethod.LastUpdatedBy == null)
                db.AddInParameter(updateItemsCmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateItemsCmd, "lastUpdatedBy", DbType.String, disposalMethod.LastUpdatedBy);



            // The command is returned unexecuted; the caller runs it.
            return updateItemsCmd;
        }

        /// <summary>
        /// Same exact, case-sensitive mapping as the insert factory. "disposalMethodID" here maps
        /// the key input parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "disposalMethodID":
                    return "DisposalMethodID";
                case "disposalMethodCode":
                    return "DisposalMethodCode";
                case "disposalMethodDescription":
                    return "DisposalMethodDescription";
                case "active":
                    return "Active";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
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

                // Unknown names throw ArgumentException, which replaces the validation exception
                // HandleSqlException would otherwise raise.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
