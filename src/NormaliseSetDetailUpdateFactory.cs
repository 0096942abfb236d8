/*
 * Builds the UpdateNormaliseSetDetail stored procedure command from a NormaliseSetDetail, sending
 * every column, including both keys, as an input. NormaliseSetDetailRepository's Save passes this
 * factory to the base Save. It reuses the factory as the mapper when HandleSqlException reports a
 * validation error. Concurrency violations raised by the procedure become
 * ConcurrencyViolationException in that handler without involving the mapper.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>		
    /// This is the class for NormaliseSetDetailUpdateFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal class NormaliseSetDetailUpdateFactory: IDbToBusinessEntityNameMapper, IUpdateFactory<NormaliseSetDetail>
	{
         /// <summary>
         /// ConstructUpdateCommand is an method for NormaliseSetDetailUpdateFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructUpdateCommand(Database db, NormaliseSetDetail normaliseSetDetail) 
		 {
			// Parameter names below must match the procedure's declared parameters.
			var updateCommand = db.GetStoredProcCommand("UpdateNormaliseSetDetail");
            // A null property selects the AddInParameter overload without a value. Otherwise the
            // value is attached. This branch pattern repeats for each optional column.
            if (normaliseSetDetail.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "createdBy",DbType.String, normaliseSetDetail.CreatedBy);
            if (normaliseSetDetail.CreatedOn == null)
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "createdOn",DbType.DateTime, normaliseSetDetail.CreatedOn);
            if (normaliseSetDetail.ElementSymbol == null)
                db.AddInParameter(updateCommand, "elementSymbol", DbType.String);
            else
                db.AddInParameter(updateCommand, "elementSymbol",DbType.String, normaliseSetDetail.ElementSymbol);
            if (normaliseSetDetail.Equation == null)
                db.AddInParameter(updateCommand, "equation", DbType.String);
            else
                db.AddInParameter(updateCommand, "equation",DbType.String, normaliseSetDetail.Equation);
            if (normaliseSetDetail.Flags == null)
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(updateCommand, "flags",DbType.Int32, normaliseSetDetail.Flags);
            if (normaliseSetDetail.Include == null)
                db.AddInParameter(updateCommand, "include", DbType.Boolean);
            else
                db.AddInParameter(updateCommand, "include",DbType.Boolean, normaliseSetDetail.Include);
            if (normaliseSetDetail.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateCommand, "lastUpdatedBy",DbType.String, normaliseSetDetail.LastUpdatedBy);
            if (normaliseSetDetail.LastUpdatedOn == null)
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateCommand, "lastUpdatedOn",DbType.DateTime, normaliseSetDetail.LastUpdatedOn);
            // The row to change is picked by NormaliseSetDetailID, sent here as an input, unlike
            // the insert's output parameter. An entity that was never loaded or inserted carries
            // whatever id it was constructed with.
            db.AddInParameter(updateCommand, "normaliseSetDetailID",DbType.Int32, normaliseSetDetail.NormaliseSetDetailID);
            // NormaliseSetID has no null branch and is passed as held by the entity.
            db.AddInParameter(updateCommand, "normaliseSetID",DbType.Int32, normaliseSetDetail.NormaliseSetID);
			return updateCommand;
		}
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
			 // Converts the procedure's camelCase parameter name into the entity's property name.
			 // For example, the error "equation:too long" becomes a RepositoryValidationException
			 // on "Equation" with message "too long".
			 switch(dbParameter)
			 {
				case "createdBy":
                  return "CreatedBy";
				case "createdOn":
                  return "CreatedOn";
				case "elementSymbol":
                  return "ElementSymbol";
				case "equation":
                  return "Equation";
				case "flags":
                  return "Flags";
				case "include":
                  return "Include";
				case "lastUpdatedBy":
                  return "LastUpdatedBy";
				case "lastUpdatedOn":
                  return "LastUpdatedOn";
				// Unlike the insert mapper, this one also maps the key, because the update sends
				// it as an input that the procedure may reject.
				case "normaliseSetDetailID":
                  return "NormaliseSetDetailID";
				case "normaliseSetID":
                  return "NormaliseSetID";
				// An unlisted name throws ArgumentException, which escapes HandleSqlException in
				// place of the validation exception.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			 }
		 }
	}
}
