/*
 * Builds the stored-procedure command that inserts one DistributionList row, copies the generated
 * identifier back onto the entity, and maps procedure parameter names to entity property names.
 * The repository's Add passes this factory to the base Add. On a SqlException it hands the same
 * instance to HandleSqlException as the name mapper. ConstructInsertCommand declares every data
 * parameter plus one output parameter. SetNewID reads that output from the same command, which
 * only holds a value once the command has run.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is used to construct insert commands for DistributionList object.
	/// </summary>
	internal sealed class DistributionListInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DistributionList>
	{
		/// <summary>
        /// Constructs an insert command from the submitted database transaction and distributionList object. 
		/// </summary>
		/// <param name="db">The database transaction object</param>
		/// <param name="distributionList">DistributionList</param>
		/// <returns>The constructed data command</returns>
		public DbCommand ConstructInsertCommand(Database db, DistributionList distributionList)
        {
            // The names added below are also the keys MapDbParameterToBusinessEntityProperty
            // accepts, so a renamed parameter must be renamed in both places.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertDistributionList");

                        // Every property gets a parameter whether or not it is set. An unset
                        // property uses the overload without a value, so the procedure always
                        // receives the same nine data parameters by name.
                        if (distributionList.EmailDistributionGroupName == null)
            {
                db.AddInParameter(insertCommand, "emailDistributionGroupName", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "emailDistributionGroupName", DbType.String, distributionList.EmailDistributionGroupName);
            }


            // DivisionID is sent as Int16, matching the GetInt16 read in the construction
            // factories, while LocationID and Flags go as Int32.
            if (distributionList.DivisionID != null)
            {
                db.AddInParameter(insertCommand, "divisionID", DbType.Int16, distributionList.DivisionID);
            }
            else
            {
                db.AddInParameter(insertCommand, "divisionID", DbType.Int16);
            }

            if (distributionList.LocationID != null)
            {
                db.AddInParameter(insertCommand, "locationID", DbType.Int32, distributionList.LocationID);
            }
            else
            {
                db.AddInParameter(insertCommand, "locationID", DbType.Int32);
            }


            if (distributionList.Active != null)
            {
                db.AddInParameter(insertCommand, "active", DbType.Boolean, distributionList.Active);
            }
            else
            {
                db.AddInParameter(insertCommand, "active", DbType.Boolean);
            }


            if (distributionList.Flags != null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, distributionList.Flags);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }

                        if (distributionList.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, distributionList.CreatedBy);
            }


            // The audit dates are sent exactly as the entity holds them, and this method does not
            // fill them in.
            if (distributionList.CreatedOn != null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, distributionList.CreatedOn);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }

            if (distributionList.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, distributionList.LastUpdatedBy);
            }


            if (distributionList.LastUpdatedOn != null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, distributionList.LastUpdatedOn);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            // This output parameter is added last with size 4, one Int32, and carries no input
            // value; SetNewID later copies it to DistributionListID.
            db.AddOutParameter(insertCommand, "distributionListID", DbType.Int32, 4);

            // The command is returned without being executed.
            return insertCommand;
		}

		/// <summary>
		/// Updates the id of the distributionList to the model identifier. 
		/// </summary>
		/// <param name="distributionList">DistributionList</param>
		/// <param name="db">The database transaction object</param>
		/// <param name="command">The constructed data command</param>
		public void SetNewID(Database db, DbCommand command, DistributionList distributionList)
		{
		    // The unboxing cast to Int32 throws if the parameter value is null or DBNull.
		    int identity = (Int32)db.GetParameterValue(command, "DistributionListID");
		    distributionList.DistributionListID = identity;
		}

		/// <summary>
		/// Method to map a database parameter to the correct business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter as string</param>
		/// <returns>The property name as string</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
		    // HandleSqlException passes the text before the first ':' of a validation error here,
		    // so a message starting "locationID:" is reported against LocationID. The string match
		    // is case-sensitive.
		    switch(dbParameter)
			{
                        case "distributionListID":
                return "DistributionListID";

            case "emailDistributionGroupName":
                return "EmailDistributionGroupName";

            case "divisionID":
                return "DivisionID";

            case "locationID":
                return "LocationID";

            case "active":
                return "Active";

            case "flags":
                return "Flags";

            case "createdBy":
                return "CreatedBy";

            case "createdOn":
                return "CreatedOn";

            case "lastUpdatedBy":
                return "LastUpdatedBy";

            case "lastUpdatedOn":
                return "LastUpdatedOn";

                                    default:
	 		        // Any unlisted name throws an ArgumentException whose parameter name is the
	 		        // unmatched text. Inside HandleSqlException, this takes the place of the
	 		        // validation exception.
	 		        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
		}
	}
}
