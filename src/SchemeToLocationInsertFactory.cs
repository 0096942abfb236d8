/*
 * Builds the insert command for a SchemeToLocation and, after it runs, copies the generated key
 * back onto the entity. ConstructInsertCommand adds SchemeID and LocationID directly. It adds
 * Flag, CreatedBy and CreatedOn with or without a value, depending on whether each is null. It
 * also registers schemeToLocationID as an Int32 output parameter. SetNewID must be called after
 * the command has executed, because the output value only exists then.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SchemeToLocationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SchemeToLocation>
    {
        public DbCommand ConstructInsertCommand(Database db, SchemeToLocation schemeToLocation)
        {
            var dbCommand = db.GetStoredProcCommand("InsertSchemeToLocation");
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeToLocation.SchemeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, schemeToLocation.LocationID);
    
            // For a null property, the overload without a value is used, so no value is supplied
            // for that parameter.
            if (schemeToLocation.Flag == null)
                db.AddInParameter(dbCommand, "flag", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flag", DbType.Int32, schemeToLocation.Flag);
        
            if (schemeToLocation.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, schemeToLocation.CreatedBy);
        
            if (schemeToLocation.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, schemeToLocation.CreatedOn);
        
            // Size 4 is the byte width of an Int32. SetNewID later reads the new row's key from
            // this parameter.
            db.AddOutParameter(dbCommand, "schemeToLocationID", DbType.Int32, 4);
            
            
            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, SchemeToLocation schemeToLocation)
        {
            // The direct cast needs the output to hold an integer; a DBNull value would make it
            // throw InvalidCastException.
            int id = (int)db.GetParameterValue(command, "SchemeToLocationID");
            schemeToLocation.SchemeToLocationID = id;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers all six parameters that the insert command adds, including the output key.
            switch (dbParameter)
            {
                case "schemeToLocationID":
                    return "SchemeToLocationID";

                case "schemeID":
                    return "SchemeID";

                case "locationID":
                    return "LocationID";

                case "flag":
                    return "Flag";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
