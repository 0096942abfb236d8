/*
 * Builds the UpdatePhoneEmailType stored procedure command from a PhoneEmailType entity, and maps
 * that procedure's parameter names back to entity property names. PhoneEmailTypeRepository.Save
 * passes an instance to the base Save. If SQL Server raises a validation error, HandleSqlException
 * splits the message at ':' and asks this mapper to name the property. For example, a message
 * beginning "displayName:" is reported against "DisplayName". The class keeps no state between
 * calls.
 */
#region Auto-generated class
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// UpdateFactory for PhoneEmailType objects.
    /// </summary>
    internal class PhoneEmailTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PhoneEmailType>
    {
        #region Constructions
        /// <summary>
        /// The parameterless constructor is what PhoneEmailTypeRepository.Save calls with new for
        /// each update.
        /// </summary>
        public PhoneEmailTypeUpdateFactory() { }
        #endregion

        #region Methods
		#region Public methods
       /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database instance of the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/>.</param>
        /// <param name="phoneEmailType">The entity object.</param>
        /// <returns>An instance of <see cref="System.Data.Common.DbCommand"/>.</returns>
        public DbCommand ConstructUpdateCommand(Database db, PhoneEmailType phoneEmailType)
        {
            // Unlike the insert factory, this command has no output parameter and no SetNewID
            // step; its only result is execution itself.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePhoneEmailType");
            
            // A null property is still sent as a typed parameter without a value, so the procedure
            // always receives all seven parameters. CreatedBy and CreatedOn are included on
            // updates too.
            if (phoneEmailType.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, phoneEmailType.CreatedBy);
            }
            if (phoneEmailType.CreatedOn == null) {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, phoneEmailType.CreatedOn);
            }
            if (phoneEmailType.DisplayName == null) {
                db.AddInParameter(dbCommand, "displayName", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "displayName", DbType.String, phoneEmailType.DisplayName);
            }
            if (phoneEmailType.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, phoneEmailType.LastUpdatedBy);
            }
            if (phoneEmailType.LastUpdatedOn == null) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, phoneEmailType.LastUpdatedOn);
            }
            // LocationID and PhoneEmailTypeID are passed directly without a null check;
            // PhoneEmailTypeID is the ID of the entity being saved.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, phoneEmailType.LocationID);
            db.AddInParameter(dbCommand, "phoneEmailTypeID", DbType.Int32, phoneEmailType.PhoneEmailTypeID);
            return dbCommand;
        }        
		#endregion

		#region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps a given database item to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The given database item name.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case must match a name added above exactly, including case, or a validation
            // error for that parameter turns into an ArgumentException.
            switch (dbParameter)
            {
				case "createdBy" : 
					return "CreatedBy";
				case "createdOn" : 
					return "CreatedOn";
				case "displayName" : 
					return "DisplayName";
				case "lastUpdatedBy" : 
					return "LastUpdatedBy";
				case "lastUpdatedOn" : 
					return "LastUpdatedOn";
				case "locationID" : 
					return "LocationID";
				case "phoneEmailTypeID" : 
					return "PhoneEmailTypeID";
            }

            // HandleSqlException calls this mapper for validation errors, so an unknown name here
            // replaces the intended RepositoryValidationException with an ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
		#endregion
    } 
}
