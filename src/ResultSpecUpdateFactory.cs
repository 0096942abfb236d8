/*
 * Builds the UpdateResultSpec stored procedure command from a ResultSpec entity, and maps the
 * procedure's parameter names back to entity property names. ConstructUpdateCommand adds one input
 * parameter per property. For every property except ResultSpecID, it first checks for null and, if
 * the property is null, adds the parameter with only its name and type.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup used by
 * ResultSpecRepository.HandleSqlException. That method splits a raised validation message at ':'
 * and passes the part before it here, so the resulting RepositoryValidationException names the
 * entity property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	
	/// <summary>
	/// DB</summary>
	internal class ResultSpecUpdateFactory : IDbToBusinessEntityNameMapper,IUpdateFactory <ResultSpec>
	{
	
		/// <summary>
		/// Constructs an Entlib 4.1 DbCommand object with parameters set from the entity object
		/// </summary>
		/// <param name="db"> Entlib 4.1 Database object with which a DB command is constructed. </param>
		/// <param name="resultSpec">Business Entity object representing ResultSpecTable Table.</param>
		/// <returns>A DbCommand object prepared for execution.</returns>
		public DbCommand ConstructUpdateCommand( Database db, ResultSpec resultSpec )
		{
			// The command is only built here; executing it is left to the caller that receives it.
			DbCommand dbCommand = db.GetStoredProcCommand( "UpdateResultSpec" );
			// ResultSpecID is the only parameter added without a null check, so it is always sent
			// with the entity's value.
			db.AddInParameter( dbCommand, "resultSpecID", DbType.Int64, resultSpec.ResultSpecID);
			// Nullable value properties are tested with HasValue. When a property is empty, the
			// three-argument AddInParameter overload declares the parameter with its type but
			// supplies no value.
			if(!resultSpec.ResultID.HasValue)
			{
			    db.AddInParameter(dbCommand, "resultID", DbType.Int64 );
			}
			else
			{
				// This branch runs only when ResultID has a value, so that value is what gets
				// passed.
				db.AddInParameter(dbCommand, "resultID", DbType.Int64, resultSpec.ResultID == null ? DBNull.Value : resultSpec.ResultID);
			}
			if(!resultSpec.SpecID.HasValue)
			{
			    db.AddInParameter(dbCommand, "specID", DbType.Int32 );
			}
			else
			{
				db.AddInParameter(dbCommand, "specID", DbType.Int32, resultSpec.SpecID == null ? DBNull.Value : resultSpec.SpecID);
			}
			// String properties are tested against null instead of HasValue, with the same two
			// outcomes: a type-only parameter when null, and the text itself otherwise.
			if(resultSpec.SpecVersionNo==null)
			{
			    db.AddInParameter(dbCommand, "specVersionNo", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "specVersionNo", DbType.String, resultSpec.SpecVersionNo);
			}
			// For example, a null SpecName adds specName with only its String type, while a
			// SpecName set to "X" adds specName carrying "X".
			if(resultSpec.SpecName==null)
			{
			    db.AddInParameter(dbCommand, "specName", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "specName", DbType.String, resultSpec.SpecName);
			}
			if(!resultSpec.SpecElementLimitID.HasValue)
			{
			    db.AddInParameter(dbCommand, "specElementLimitID", DbType.Int32 );
			}
			else
			{
				db.AddInParameter(dbCommand, "specElementLimitID", DbType.Int32, resultSpec.SpecElementLimitID == null ? DBNull.Value : resultSpec.SpecElementLimitID);
			}
			if(resultSpec.ElementCondition==null)
			{
			    db.AddInParameter(dbCommand, "elementCondition", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "elementCondition", DbType.String, resultSpec.ElementCondition);
			}
			if(resultSpec.ElementConditionAlias==null)
			{
			    db.AddInParameter(dbCommand, "elementConditionAlias", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "elementConditionAlias", DbType.String, resultSpec.ElementConditionAlias);
			}
			if(resultSpec.ElementConditionColour==null)
			{
			    db.AddInParameter(dbCommand, "elementConditionColour", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "elementConditionColour", DbType.String, resultSpec.ElementConditionColour);
			}
			if(resultSpec.ElementComment==null)
			{
			    db.AddInParameter(dbCommand, "elementComment", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "elementComment", DbType.String, resultSpec.ElementComment);
			}
			if(resultSpec.ElementReason==null)
			{
			    db.AddInParameter(dbCommand, "elementReason", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "elementReason", DbType.String, resultSpec.ElementReason);
			}
			if(!resultSpec.SubGroupID.HasValue)
			{
			    db.AddInParameter(dbCommand, "subGroupID", DbType.Int32 );
			}
			else
			{
				db.AddInParameter(dbCommand, "subGroupID", DbType.Int32, resultSpec.SubGroupID == null ? DBNull.Value : resultSpec.SubGroupID);
			}
			if(resultSpec.GroupCondition==null)
			{
			    db.AddInParameter(dbCommand, "groupCondition", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "groupCondition", DbType.String, resultSpec.GroupCondition);
			}
			if(resultSpec.GroupConditionAlias==null)
			{
			    db.AddInParameter(dbCommand, "groupConditionAlias", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "groupConditionAlias", DbType.String, resultSpec.GroupConditionAlias);
			}
			if(resultSpec.GroupConditionColour==null)
			{
			    db.AddInParameter(dbCommand, "groupConditionColour", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "groupConditionColour", DbType.String, resultSpec.GroupConditionColour);
			}
			if(resultSpec.GroupComment==null)
			{
			    db.AddInParameter(dbCommand, "groupComment", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "groupComment", DbType.String, resultSpec.GroupComment);
			}
			if(resultSpec.GroupReason==null)
			{
			    db.AddInParameter(dbCommand, "groupReason", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "groupReason", DbType.String, resultSpec.GroupReason);
			}
			// Flags is passed through as a single Int32, with no bit handling in this method.
			if(!resultSpec.Flags.HasValue)
			{
			    db.AddInParameter(dbCommand, "flags", DbType.Int32 );
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, resultSpec.Flags == null ? DBNull.Value : resultSpec.Flags);
			}
			// Creation audit fields are sent on update too. A caller that leaves CreatedBy or
			// CreatedOn null sends them without values, the same as any other null property.
			if(resultSpec.CreatedBy==null)
			{
			    db.AddInParameter(dbCommand, "createdBy", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, resultSpec.CreatedBy);
			}
			if(!resultSpec.CreatedOn.HasValue)
			{
			    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime );
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, resultSpec.CreatedOn == null ? DBNull.Value : resultSpec.CreatedOn);
			}
			if(resultSpec.LastUpdatedBy==null)
			{
			    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, resultSpec.LastUpdatedBy);
			}
			// LastUpdatedOn comes from the entity, not from the clock here, so the caller must set
			// it before saving if a new timestamp is wanted.
			if(!resultSpec.LastUpdatedOn.HasValue)
			{
			    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime );
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, resultSpec.LastUpdatedOn == null ? DBNull.Value : resultSpec.LastUpdatedOn);
			}
			if(resultSpec.ReportFormat==null)
			{
			    db.AddInParameter(dbCommand, "reportFormat", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "reportFormat", DbType.String, resultSpec.ReportFormat);
			}
			if(resultSpec.Operator1==null)
			{
			    db.AddInParameter(dbCommand, "operator1", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "operator1", DbType.String, resultSpec.Operator1);
			}
			if(resultSpec.Operand1==null)
			{
			    db.AddInParameter(dbCommand, "operand1", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "operand1", DbType.String, resultSpec.Operand1);
			}
			if(resultSpec.Operator2==null)
			{
			    db.AddInParameter(dbCommand, "operator2", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "operator2", DbType.String, resultSpec.Operator2);
			}
			if(resultSpec.Operand2==null)
			{
			    db.AddInParameter(dbCommand, "operand2", DbType.String );
			}
			else
			{
				db.AddInParameter(dbCommand, "operand2", DbType.String, resultSpec.Operand2);
			}
			// UnitID is the last parameter. A new ResultSpec property reaches the procedure only
			// if a matching AddInParameter block is added here and a matching case is added in the
			// mapper below.
			if(!resultSpec.UnitID.HasValue)
			{
			    db.AddInParameter(dbCommand, "unitID", DbType.Int32 );
			}
			else
			{
				db.AddInParameter(dbCommand, "unitID", DbType.Int32, resultSpec.UnitID == null ? DBNull.Value : resultSpec.UnitID);
			}
			// The command is returned with every parameter attached, including the type-only ones
			// for null properties.
			return dbCommand;
		}
		
		/// <summary>
		/// gets business entity name for database parameter name
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each case turns a camelCase parameter name into the PascalCase property name. For
			// example, a raised message "specName:..." split in HandleSqlException yields
			// "specName", which maps to "SpecName". Matching is exact and case-sensitive, so
			// "SpecName" itself would fall to the default.
			switch( dbParameter )
			{
				case "resultSpecID":
						return "ResultSpecID";
				case "resultID":
						return "ResultID";
				case "specID":
						return "SpecID";
				case "specVersionNo":
						return "SpecVersionNo";
				case "specName":
						return "SpecName";
				case "specElementLimitID":
						return "SpecElementLimitID";
				case "elementCondition":
						return "ElementCondition";
				case "elementConditionAlias":
						return "ElementConditionAlias";
				case "elementConditionColour":
						return "ElementConditionColour";
				case "elementComment":
						return "ElementComment";
				case "elementReason":
						return "ElementReason";
				case "subGroupID":
						return "SubGroupID";
				case "groupCondition":
						return "GroupCondition";
				case "groupConditionAlias":
						return "GroupConditionAlias";
				case "groupConditionColour":
						return "GroupConditionColour";
				case "groupComment":
						return "GroupComment";
				case "groupReason":
						return "GroupReason";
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
				case "reportFormat":
						return "ReportFormat";
				case "operator1":
						return "Operator1";
				case "operand1":
						return "Operand1";
				case "operator2":
						return "Operator2";
				case "operand2":
						return "Operand2";
				case "unitID":
						return "UnitID";
				default:
						// An unknown name throws ArgumentException, with the resource text as the
						// message and the unmatched name as the parameter name. When this is
						// called from HandleSqlException, this exception replaces the
						// RepositoryValidationException that would otherwise have been raised.
						throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
			}
		}
		
	}
}
