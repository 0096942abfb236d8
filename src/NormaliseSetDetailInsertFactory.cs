/*
 * Builds the InsertNormaliseSetDetail stored procedure command from a NormaliseSetDetail and
 * copies the generated key back afterwards. In NormaliseSetDetailRepository, Add passes this
 * factory to the base Add. The same factory serves as the name mapper when HandleSqlException
 * turns a validation error into a RepositoryValidationException. ConstructInsertCommand must have
 * built the command, and the command must have run, before SetNewID can read normaliseSetDetailID.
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
    /// This is the class for NormaliseSetDetailInsertFactory data access component.
    /// This component interacts with sql database via Enterprise Library Data.
    /// </summary>		
	internal sealed class NormaliseSetDetailInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<NormaliseSetDetail>
	{
         /// <summary>
         /// ConstructInsertCommand is an method for NormaliseSetDetailInsertFactory data access component.
         /// This component interacts with sql database via Enterprise Library Data.
         /// </summary>
		 public DbCommand ConstructInsertCommand(Database db, NormaliseSetDetail normaliseSetDetail) 
		 {
			// Parameter names below must match the procedure's declared parameters. The output
			// parameter is what SetNewID reads back later.
			var insertCommand = db.GetStoredProcCommand("InsertNormaliseSetDetail");
            // A null property adds the parameter through the overload that takes no value. A
            // non-null property adds it with its value. The same pattern repeats for each optional
            // column.
            if (normaliseSetDetail.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy",DbType.String, normaliseSetDetail.CreatedBy);
            // CreatedOn is compared with null, and the timestamps and audit names are taken from
            // the entity as given. Nothing in this method fills them in.
            if (normaliseSetDetail.CreatedOn == null)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn",DbType.DateTime, normaliseSetDetail.CreatedOn);
            if (normaliseSetDetail.ElementSymbol == null)
                db.AddInParameter(insertCommand, "elementSymbol", DbType.String);
            else
                db.AddInParameter(insertCommand, "elementSymbol",DbType.String, normaliseSetDetail.ElementSymbol);
            if (normaliseSetDetail.Equation == null)
                db.AddInParameter(insertCommand, "equation", DbType.String);
            else
                db.AddInParameter(insertCommand, "equation",DbType.String, normaliseSetDetail.Equation);
            if (normaliseSetDetail.Flags == null)
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "flags",DbType.Int32, normaliseSetDetail.Flags);
            if (normaliseSetDetail.Include == null)
                db.AddInParameter(insertCommand, "include", DbType.Boolean);
            else
                db.AddInParameter(insertCommand, "include",DbType.Boolean, normaliseSetDetail.Include);
            if (normaliseSetDetail.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy",DbType.String, normaliseSetDetail.LastUpdatedBy);
            if (normaliseSetDetail.LastUpdatedOn == null)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn",DbType.DateTime, normaliseSetDetail.LastUpdatedOn);
            // normaliseSetDetailID is declared as an output so the procedure can return the new
            // key. The entity's current value is passed as the fourth argument.
            db.AddOutParameter(insertCommand, "normaliseSetDetailID", DbType.Int32, normaliseSetDetail.NormaliseSetDetailID);
            // NormaliseSetID is added directly, with no null branch, unlike the optional columns
            // above.
            db.AddInParameter(insertCommand, "normaliseSetID",DbType.Int32, normaliseSetDetail.NormaliseSetID);
			return insertCommand;
		}
		/// <summary>
		/// The SetNewID method that sets the new ID for the business entity .
		/// </summary>
		public void SetNewID(Database db, DbCommand command, NormaliseSetDetail normaliseSetDetail)
		{
            // Reads the output parameter after execution and casts it straight to int. If the
            // procedure leaves it NULL, the value is DBNull and the cast throws
            // InvalidCastException. On success, the entity's NormaliseSetDetailID becomes the
            // database-assigned key.
            var newNormaliseSetDetailID = (int) db.GetParameterValue(command, "normaliseSetDetailID");
            normaliseSetDetail.NormaliseSetDetailID = newNormaliseSetDetailID; 
		}
         /// <summary>
         /// MapDbParameterToBusinessEntityProperty method to map DB parameters to BusinessEntities .
         /// </summary>
		 public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		 {
			 // Turns a camelCase procedure parameter name into the entity property name for
			 // RepositoryValidationException. For example, the error text "elementSymbol:required"
			 // yields property "ElementSymbol" with message "required".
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
				// There is no case for normaliseSetDetailID, so a validation error naming it
				// throws ArgumentException from the default branch instead of reaching
				// RepositoryValidationException.
				case "normaliseSetID":
                  return "NormaliseSetID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			 }
		 }
	}
}
