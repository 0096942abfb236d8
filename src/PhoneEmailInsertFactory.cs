/*
 * Builds the InsertPhoneEmail stored procedure command from a PhoneEmail entity, then reads the
 * generated key back into the entity. A caller first uses ConstructInsertCommand, then executes
 * the command, and only then calls SetNewID, which pulls phoneEmailID out of the executed
 * command's output parameter. Most properties get a null check, so an unset property goes in as a
 * parameter without a value. The exceptions are locationID and phoneEmailTypeID, which are always
 * added with their value. The mapper turns the procedure's camelCase parameter names back into
 * entity property names so that database validation errors can name a property.
 */
#region Auto-generated class
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// InsertFactory for PhoneEmail objects.
    /// </summary>
    internal sealed class PhoneEmailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PhoneEmail>
    {
        #region Constructions
        /// <summary>
        /// There is no state; the entity and the command are passed into each call.
        /// </summary>
        public PhoneEmailInsertFactory() { }
        #endregion

        #region Methods
        #region Public Methods
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The database instance of the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/>.</param>
        /// <param name="phoneEmail">The entity object.</param>
        /// <returns>An instance of <see cref="System.Data.Common.DbCommand"/>.</returns>
        public DbCommand ConstructInsertCommand(Database db, PhoneEmail phoneEmail)
        {
            // Parameters are added by name, so their order here does not need to match the
            // procedure's signature.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertPhoneEmail");
            
            // When Active is null, the parameter is still added, with a type but no value, so the
            // procedure always receives every parameter it declares. The same pattern repeats for
            // each property below.
            if (phoneEmail.Active == null) {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, phoneEmail.Active);
            }
            if (phoneEmail.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, phoneEmail.CreatedBy);
            }
            if (phoneEmail.CreatedOn == null) {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, phoneEmail.CreatedOn);
            }
            if (phoneEmail.Extension == null) {
                db.AddInParameter(dbCommand, "extension", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "extension", DbType.String, phoneEmail.Extension);
            }
            if (phoneEmail.Flags == null) {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, phoneEmail.Flags);
            }
            if (phoneEmail.AddressID == null) {
                db.AddInParameter(dbCommand, "addressID", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "addressID", DbType.Int32, phoneEmail.AddressID);
            }
            if (phoneEmail.ClientContactID == null) {
                db.AddInParameter(dbCommand, "clientContactID", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "clientContactID", DbType.Int32, phoneEmail.ClientContactID);
            }
            if (phoneEmail.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, phoneEmail.LastUpdatedBy);
            }
            if (phoneEmail.LastUpdatedOn == null) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, phoneEmail.LastUpdatedOn);
            }
            // LocationID is passed with no null check, unlike the properties above.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, phoneEmail.LocationID);
            // phoneEmailID is an output parameter: the procedure fills it with the new key, and
            // SetNewID reads it after execution.
            db.AddOutParameter(dbCommand, "phoneEmailID", DbType.Int32, phoneEmail.PhoneEmailID);
            if (phoneEmail.PhoneEmailName == null) {
                db.AddInParameter(dbCommand, "phoneEmailName", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "phoneEmailName", DbType.String, phoneEmail.PhoneEmailName);
            }
            // PhoneEmailTypeID is also passed directly, with no branch for a missing value.
            db.AddInParameter(dbCommand, "phoneEmailTypeID", DbType.Int32, phoneEmail.PhoneEmailTypeID);
            return dbCommand;
        }

        /// <summary>
        /// Retrieves the new Identity from the incoming database command.
        /// </summary>
        /// <param name="db">The database instance of the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/>.</param>
        /// <param name="command">Supplies the <see cref="System.Data.IDbCommand"/>.</param>
        /// <param name="phoneEmail">The entity object.</param>
        public void SetNewID(Database db, DbCommand command, PhoneEmail phoneEmail)
        {
           // This must run after the command has executed, because the output value is only
           // available then. If the procedure leaves the parameter NULL, the (int) unboxing throws
           // InvalidCastException.
           int id = (int)db.GetParameterValue(command, "phoneEmailID");
           // This writes the new key onto the same entity the caller passed in, so the caller sees
           // the ID without a separate lookup.
           phoneEmail.PhoneEmailID = id;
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
            // Only input parameters are listed; phoneEmailID is output-only and is not mapped. For
            // example, "flags" maps to "Flags".
            switch (dbParameter)
            {
				case "active" : 
					return "Active";
				case "createdBy" : 
					return "CreatedBy";
				case "createdOn" : 
					return "CreatedOn";
				case "extension" : 
					return "Extension";
				case "flags" : 
					return "Flags";
				case "addressID" : 
					return "AddressID";
				case "clientContactID" : 
					return "ClientContactID";
				case "lastUpdatedBy" : 
					return "LastUpdatedBy";
				case "lastUpdatedOn" : 
					return "LastUpdatedOn";
				case "locationID" : 
					return "LocationID";
				case "phoneEmailName" : 
					return "PhoneEmailName";
				case "phoneEmailTypeID" : 
					return "PhoneEmailTypeID";
            }

            // An unmapped name, including "phoneEmailID", throws ArgumentException, and the error
            // surfaces as that exception, not as a validation error on a property.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
		#endregion
    } 
}
