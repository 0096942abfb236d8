/*
 * Turns a BusinessUnit into an UpdateBusinessUnit stored-procedure command and maps the
 * procedure's parameter names back to entity property names. BusinessUnitRepository.Save uses one
 * instance both as the update factory and as the mapper in HandleSqlException. It binds the same
 * eight parameters, with the same null handling, as BusinessUnitInsertFactory, so the two have to
 * be changed together whenever a field is added or renamed.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class BusinessUnitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory <BusinessUnit>
    {
		public BusinessUnitUpdateFactory() { }

	    /// <summary>
	    /// All seven nullable fields are bound, and unset fields go as DBNull. The procedure
	    /// therefore receives NULL rather than keeping the stored value for any field the entity
	    /// leaves null.
	    /// </summary>
	    public DbCommand ConstructUpdateCommand(Database db, BusinessUnit businessUnit)
	    {
			DbCommand cmd = db.GetStoredProcCommand("UpdateBusinessUnit");

            // A null Value would count as a parameter not supplied, so an explicit SQL NULL is
            // sent instead.
            if (businessUnit.Active == null)
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, businessUnit.Active);
            }
            if (businessUnit.BusinessUnitDescription == null)
            {
                db.AddInParameter(cmd, "businessUnitDescription", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "businessUnitDescription", System.Data.DbType.String, businessUnit.BusinessUnitDescription);
            }
            if (businessUnit.BusinessUnitName == null)
            {
                db.AddInParameter(cmd, "businessUnitName", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "businessUnitName", System.Data.DbType.String, businessUnit.BusinessUnitName);
            }
            if (businessUnit.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, businessUnit.CreatedBy);
            }
            if (businessUnit.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, businessUnit.CreatedOn);
            }
            if (businessUnit.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, businessUnit.LastUpdatedBy);
            }
            if (businessUnit.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, businessUnit.LastUpdatedOn);
            }

            // LocationID is bound without a null check, exactly as the entity holds it.
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, businessUnit.LocationID);

            return cmd;
	    }

	    #region IDbToBusinessEntityNameMapper Members

	    /// <summary>
	    /// Converts the parameter name found before the colon of a validation error into a property
	    /// name. For example, "lastUpdatedBy" becomes "LastUpdatedBy". Unknown names throw
	    /// ArgumentException, which then replaces the repository's validation exception.
	    /// </summary>
	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
			switch (dbParameter)
		    {
			    case "active":
				    return "Active";
                case "businessUnitDescription":
				    return "BusinessUnitDescription";
                case "businessUnitName":
				    return "BusinessUnitName";
                case "createdBy":
				    return "CreatedBy";
                case "createdOn":
				    return "CreatedOn";
                case "lastUpdatedBy":
				    return "LastUpdatedBy";
                case "lastUpdatedOn":
				    return "LastUpdatedOn";
                case "locationID":
				    return "LocationID";
			    default:
				    throw new ArgumentException(dbParameter);
		    }
	    }

	    #endregion
	}
}
