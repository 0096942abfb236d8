/*
 * Chart configuration test item records are created, read, searched, updated, deleted and
 * bulk-processed through stored procedures using the Enterprise Library Database abstraction. The
 * internal insert factory turns each entity property into a named input parameter and declares an
 * Int64 output parameter for the new key. After execution it copies that key back into the entity,
 * and it maps stored-procedure parameter names to entity property names. The public repository
 * pairs a selection, insert, update or delete factory with the base Repository operations for each
 * call. It sends every caught SqlException to one handler, which rethrows it as a validation,
 * concurrency or general repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Insert factory for ChartConfigurationTestItem
	/// </summary>
	internal sealed class ChartConfigurationTestItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ChartConfigurationTestItem>
	{
		/// <summary>
		/// ChartConfigurationTestItemInsertFactory
		/// </summary>
		public ChartConfigurationTestItemInsertFactory()
		{
		}

		/// <summary>
		/// Construct Insert Command
		/// </summary>
		/// <param name="db"></param>
		/// <param name="chartConfigurationTestItem"></param>
		/// <returns>DbCommand</returns>
		public DbCommand ConstructInsertCommand(Database db, ChartConfigurationTestItem chartConfigurationTestItem)
		{
			// The stored procedure's parameter names must match the names added below, and the
			// same names are the keys that MapDbParameterToBusinessEntityProperty translates when
			// a validation error comes back.
			DbCommand insertCommand = db.GetStoredProcCommand("InsertChartConfigurationTestItem");
			// This parameter is added straight from the property, with no null branch, so it
			// always carries a value of type Int64.
			db.AddInParameter(insertCommand, "chartConfigurationID", DbType.Int64, chartConfigurationTestItem.ChartConfigurationID);

			// Every later property follows one pattern. A null property is added with only a name
			// and type and no value, so the procedure receives it without a value. A non-null
			// property is added with its value.
			if (chartConfigurationTestItem.DigestCode == null)
			{
				db.AddInParameter(insertCommand, "digestCode", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "digestCode", DbType.String, chartConfigurationTestItem.DigestCode);
			}
			if (chartConfigurationTestItem.ElementSymbol == null)
			{
				db.AddInParameter(insertCommand, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "elementSymbol", DbType.String, chartConfigurationTestItem.ElementSymbol);
			}
			// UnitID is compared against null and sent as Int32, so a missing unit reaches the
			// procedure without a value rather than as zero.
			if (chartConfigurationTestItem.UnitID == null)
			{
				db.AddInParameter(insertCommand, "unitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "unitID", DbType.Int32, chartConfigurationTestItem.UnitID);
			}
			if (chartConfigurationTestItem.ARV == null)
			{
				db.AddInParameter(insertCommand, "aRV", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "aRV", DbType.String, chartConfigurationTestItem.ARV);
			}
			if (chartConfigurationTestItem.DisplayFormat == null)
			{
				db.AddInParameter(insertCommand, "displayFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "displayFormat", DbType.String, chartConfigurationTestItem.DisplayFormat);
			}
			if (chartConfigurationTestItem.CenterLimitValue == null)
			{
				db.AddInParameter(insertCommand, "centerLimitValue", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "centerLimitValue", DbType.String, chartConfigurationTestItem.CenterLimitValue);
			}
			if (chartConfigurationTestItem.SigmaValue == null)
			{
				db.AddInParameter(insertCommand, "sigmaValue", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "sigmaValue", DbType.String, chartConfigurationTestItem.SigmaValue);
			}
			if (chartConfigurationTestItem.WarningLimit1 == null)
			{
				db.AddInParameter(insertCommand, "warningLimit1", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "warningLimit1", DbType.String, chartConfigurationTestItem.WarningLimit1);
			}
			if (chartConfigurationTestItem.WarningLimit2 == null)
			{
				db.AddInParameter(insertCommand, "warningLimit2", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "warningLimit2", DbType.String, chartConfigurationTestItem.WarningLimit2);
			}
			if (chartConfigurationTestItem.ControlLimit1 == null)
			{
				db.AddInParameter(insertCommand, "controlLimit1", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "controlLimit1", DbType.String, chartConfigurationTestItem.ControlLimit1);
			}
			if (chartConfigurationTestItem.ControlLimit2 == null)
			{
				db.AddInParameter(insertCommand, "controlLimit2", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "controlLimit2", DbType.String, chartConfigurationTestItem.ControlLimit2);
			}
			if (chartConfigurationTestItem.ChartValue == null)
			{
				db.AddInParameter(insertCommand, "chartValue", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "chartValue", DbType.String, chartConfigurationTestItem.ChartValue);
			}
			if (chartConfigurationTestItem.TransformationExpression == null)
			{
				db.AddInParameter(insertCommand, "transformationExpression", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "transformationExpression", DbType.String, chartConfigurationTestItem.TransformationExpression);
			}
			if (chartConfigurationTestItem.EWFactor == null)
			{
				db.AddInParameter(insertCommand, "ewFactor", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "ewFactor", DbType.String, chartConfigurationTestItem.EWFactor);
			}
			// StandardID uses the same null-or-value split as UnitID and is also sent as Int32.
			if (chartConfigurationTestItem.StandardID == null)
			{
				db.AddInParameter(insertCommand, "standardID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "standardID", DbType.Int32, chartConfigurationTestItem.StandardID);
			}
			if (chartConfigurationTestItem.Repeatability == null)
			{
				db.AddInParameter(insertCommand, "repeatability", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "repeatability", DbType.String, chartConfigurationTestItem.Repeatability);
			}
			if (chartConfigurationTestItem.Reproducibility == null)
			{
				db.AddInParameter(insertCommand, "reproducibility", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "reproducibility", DbType.String, chartConfigurationTestItem.Reproducibility);
			}
			if (chartConfigurationTestItem.LabSigma == null)
			{
				db.AddInParameter(insertCommand, "labSigma", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "labSigma", DbType.String, chartConfigurationTestItem.LabSigma);
			}
			if (chartConfigurationTestItem.LabSigmaDeterminationLevel == null)
			{
				db.AddInParameter(insertCommand, "labSigmaDeterminationLevel", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "labSigmaDeterminationLevel", DbType.String, chartConfigurationTestItem.LabSigmaDeterminationLevel);
			}
			if (chartConfigurationTestItem.RatDeterminationLevel == null)
			{
				db.AddInParameter(insertCommand, "ratDeterminationLevel", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "ratDeterminationLevel", DbType.String, chartConfigurationTestItem.RatDeterminationLevel);
			}
			if (chartConfigurationTestItem.ToleranceLimit1 == null)
			{
				db.AddInParameter(insertCommand, "toleranceLimit1", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "toleranceLimit1", DbType.String, chartConfigurationTestItem.ToleranceLimit1);
			}
			if (chartConfigurationTestItem.ToleranceLimit2 == null)
			{
				db.AddInParameter(insertCommand, "toleranceLimit2", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "toleranceLimit2", DbType.String, chartConfigurationTestItem.ToleranceLimit2);
			}
			if (chartConfigurationTestItem.AlphaTCritical == null)
			{
				db.AddInParameter(insertCommand, "alphaTCritical", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "alphaTCritical", DbType.String, chartConfigurationTestItem.AlphaTCritical);
			}
			if (chartConfigurationTestItem.AlphaFCritical == null)
			{
				db.AddInParameter(insertCommand, "alphaFCritical", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "alphaFCritical", DbType.String, chartConfigurationTestItem.AlphaFCritical);
			}
			if (chartConfigurationTestItem.ReportedName == null)
			{
				db.AddInParameter(insertCommand, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "reportedName", DbType.String, chartConfigurationTestItem.ReportedName);
			}
			if (chartConfigurationTestItem.STDError == null)
			{
				db.AddInParameter(insertCommand, "stdError", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "stdError", DbType.String, chartConfigurationTestItem.STDError);
			}
			// Active is sent as a Boolean, and a null Active is passed without a value instead of
			// being turned into false.
			if (chartConfigurationTestItem.Active == null)
			{
				db.AddInParameter(insertCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(insertCommand, "active", DbType.Boolean, chartConfigurationTestItem.Active);
			}
			// Flags is passed through as a single Int32.
			if (chartConfigurationTestItem.Flags == null)
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, chartConfigurationTestItem.Flags);
			}
			if (chartConfigurationTestItem.ControlStrategyID == null)
			{
				db.AddInParameter(insertCommand, "controlStrategyID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "controlStrategyID", DbType.Int32, chartConfigurationTestItem.ControlStrategyID);
			}
			if (chartConfigurationTestItem.OptionConfig == null)
			{
				db.AddInParameter(insertCommand, "optionConfig", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "optionConfig", DbType.String, chartConfigurationTestItem.OptionConfig);
			}
			if (chartConfigurationTestItem.RuleConfig == null)
			{
				db.AddInParameter(insertCommand, "ruleConfig", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "ruleConfig", DbType.String, chartConfigurationTestItem.RuleConfig);
			}
			if (chartConfigurationTestItem.PrecisionParameterConfig == null)
			{
				db.AddInParameter(insertCommand, "precisionParameterConfig", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "precisionParameterConfig", DbType.String, chartConfigurationTestItem.PrecisionParameterConfig);
			}
			// Sequence is the only parameter declared as Int16.
			if (chartConfigurationTestItem.Sequence == null)
			{
				db.AddInParameter(insertCommand, "sequence", DbType.Int16);
			}
			else
			{
				db.AddInParameter(insertCommand, "sequence", DbType.Int16, chartConfigurationTestItem.Sequence);
			}
			if (chartConfigurationTestItem.CreatedBy == null)
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, chartConfigurationTestItem.CreatedBy);
			}
			// The audit dates are taken from the entity as they are; the method does not fill in
			// the current time when CreatedOn or LastUpdatedOn is null.
			if (chartConfigurationTestItem.CreatedOn == null)
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, chartConfigurationTestItem.CreatedOn);
			}
			if (chartConfigurationTestItem.LastUpdatedBy == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, chartConfigurationTestItem.LastUpdatedBy);
			}
			if (chartConfigurationTestItem.LastUpdatedOn == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, chartConfigurationTestItem.LastUpdatedOn);
			}
			// The output parameter has size 8, the byte width of an Int64. The procedure is
			// expected to write the new row's key into it, and SetNewID reads it back after the
			// command runs.
			db.AddOutParameter(insertCommand, "chartConfigurationTestItemID", DbType.Int64, 8);

			// The command is returned before it runs; the caller executes it and then calls
			// SetNewID.
			return insertCommand;
		}

		/// <summary>
		/// Set New Identifier from Database.AddOutParameter
		/// </summary>
		/// <param name="db"></param>
		/// <param name="command"></param>
		/// <param name="chartConfigurationTestItem"></param>
		public void SetNewID(Database db, DbCommand command, ChartConfigurationTestItem chartConfigurationTestItem)
		{
			// This line only has a meaning after the command has run. The unboxing cast requires
			// the parameter value to be a boxed long, so a DBNull value throws
			// InvalidCastException and the entity keeps its old ChartConfigurationTestItemID.
			long ChartConfigurationTestItemID = (long)(db.GetParameterValue(command, "ChartConfigurationTestItemID")); chartConfigurationTestItem.ChartConfigurationTestItemID = ChartConfigurationTestItemID;

		}


		/// <summary>
		/// Map Database Column Name to Business Entity Property Name
		/// </summary>
		/// <param name="dbParameter">string</param>
		/// <returns>string</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The lookup is exact and case-sensitive, and each case is written out by hand. Plain
			// capitalisation would not give the right name for every parameter, for example "aRV"
			// becomes "ARV", "ewFactor" becomes "EWFactor" and "stdError" becomes "STDError".
			switch (dbParameter)
			{
				// The output key's name is mapped too, so a validation error that names the
				// identifier still resolves to a property.
				case "chartConfigurationTestItemID":
					return "ChartConfigurationTestItemID";
				case "chartConfigurationID":
					return "ChartConfigurationID";
				case "digestCode":
					return "DigestCode";
				case "elementSymbol":
					return "ElementSymbol";
				case "unitID":
					return "UnitID";
				case "aRV":
					return "ARV";
				case "displayFormat":
					return "DisplayFormat";
				case "centerLimitValue":
					return "CenterLimitValue";
				case "sigmaValue":
					return "SigmaValue";
				case "warningLimit1":
					return "WarningLimit1";
				case "warningLimit2":
					return "WarningLimit2";
				case "controlLimit1":
					return "ControlLimit1";
				case "controlLimit2":
					return "ControlLimit2";
				case "chartValue":
					return "ChartValue";
				case "transformationExpression":
					return "TransformationExpression";
				case "ewFactor":
					return "EWFactor";
				case "standardID":
					return "StandardID";
				case "repeatability":
					return "Repeatability";
				case "reproducibility":
					return "Reproducibility";
				case "labSigma":
					return "LabSigma";
				case "labSigmaDeterminationLevel":
					return "LabSigmaDeterminationLevel";
				case "ratDeterminationLevel":
					return "RatDeterminationLevel";
				case "toleranceLimit1":
					return "ToleranceLimit1";
				case "toleranceLimit2":
					return "ToleranceLimit2";
				case "alphaTCritical":
					return "AlphaTCritical";
				case "alphaFCritical":
					return "AlphaFCritical";
				case "reportedName":
					return "ReportedName";
				case "stdError":
					return "STDError";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "controlStrategyID":
					return "ControlStrategyID";
				case "optionConfig":
					return "OptionConfig";
				case "ruleConfig":
					return "RuleConfig";
				case "precisionParameterConfig":
					return "PrecisionParameterConfig";
				case "sequence":
					return "Sequence";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					// Any name not listed, including a differently cased one, throws
					// ArgumentException with the unknown name as the parameter name. In
					// HandleSqlException this exception replaces the validation exception that was
					// being built.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}

	/// <summary>
	/// ChartConfigurationTestItem Repository
	/// </summary>
	public sealed class ChartConfigurationTestItemRepository : Repository<ChartConfigurationTestItem>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="databaseName">string</param>
		public ChartConfigurationTestItemRepository(string databaseName) : base(databaseName) {}

		/// <summary>
		/// Get All From ChartConfigurationTestItem
		/// </summary>
		/// <returns>List</returns>
		public List<ChartConfigurationTestItem> GetAllFromChartConfigurationTestItem()
		{
			// The factory is created before the try block so the catch handler can use it as the
			// name mapper when it translates the error.
			ISelectionFactory<NullableIdentity> selectionFactory = null;
			selectionFactory = new GetAllFromChartConfigurationTestItemSelectionFactory();

			try
			{
				// An empty NullableIdentity carries no filter, so the selection factory is asked
				// for every row.
				NullableIdentity identity = new NullableIdentity();

				// Find uses the selection factory to build the query command and the second
				// factory to turn each returned row into an entity.
				return Find(selectionFactory, new GetAllFromChartConfigurationTestItemFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// This list is what the method returns when the catch block completes without
			// rethrowing.
			return new List<ChartConfigurationTestItem>();
		}


		/// <summary>
		/// Get ChartConfigurationTestItem By ChartConfigurationTestItemID
		/// </summary>
		/// <returns>ChartConfigurationTestItem</returns>
		public ChartConfigurationTestItem GetChartConfigurationTestItemByChartConfigurationTestItemID(long ChartConfigurationTestItemIDField)
		{
			// The same factory-before-try arrangement lets the handler reach the selection factory
			// for name mapping.
			ISelectionFactory<long> selectionFactory = null;
			selectionFactory = new GetChartConfigurationTestItemByChartConfigurationTestItemIDSelectionFactory();

			try
			{
				// FindOne builds the command from the long key and maps a single row into the
				// returned entity.
				return FindOne(selectionFactory, new GetChartConfigurationTestItemByChartConfigurationTestItemIDFactory(), ChartConfigurationTestItemIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// When the catch path completes, the caller gets a newly constructed entity rather
			// than null.
			return new ChartConfigurationTestItem();
		}

		/// <summary>
		/// Get ChartConfigurationTestItem By IDs
		/// </summary>
		/// <returns>List</returns>
		public List<ChartConfigurationTestItem>GetManyChartConfigurationTestItemByIDs(string strXMLID, string strFieldName)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = null;
			selectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// The identity bundles the XML list of ids, the field name to match on and the
				// stored-procedure name, with an empty string as the last argument. The rows are
				// mapped with the same factory as GetAllFromChartConfigurationTestItem, so the
				// procedure has to return columns in that shape.
				GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyChartConfigurationTestItemByIDs", "");

				return Find(selectionFactory, new GetAllFromChartConfigurationTestItemFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ChartConfigurationTestItem>();
		}

		/// <summary>
		/// Get ChartConfigurationTestItem By Search Fields
		/// </summary>
		/// <returns>List</returns>
		public List<ChartConfigurationTestItem> GetChartConfigurationTestItemSearch(long? chartConfigurationTestItemID, long? chartConfigurationID, string digestCode, string elementSymbol, int? unitID, string aRV, string displayFormat, string centerLimitValue, string sigmaValue, string warningLimit1, string warningLimit2, string controlLimit1, string controlLimit2, string chartValue, string transformationExpression, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetChartConfigurationTestItemSearchIdentity> selectionFactory = null;
			selectionFactory = new GetChartConfigurationTestItemSearchSelectionFactory();

			try
			{
				// All search arguments are forwarded in their declared order. Null nullable values
				// and null strings can be left unset this way, and currentPage, pageSize and
				// sortBy control paging and ordering.
				GetChartConfigurationTestItemSearchIdentity identity = new GetChartConfigurationTestItemSearchIdentity(chartConfigurationTestItemID, chartConfigurationID, digestCode, elementSymbol, unitID, aRV, displayFormat, centerLimitValue, sigmaValue, warningLimit1, warningLimit2, controlLimit1, controlLimit2, chartValue, transformationExpression, active, currentPage, pageSize, sortBy);

				return Find(selectionFactory, new GetChartConfigurationTestItemSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ChartConfigurationTestItem>();
		}

		/// <summary>
		/// ChartConfigurationTestItemRepository Add
		/// </summary>
		/// <param name="chartConfigurationTestItem">ChartConfigurationTestItem</param>
		public void Add(ChartConfigurationTestItem chartConfigurationTestItem)
		{
			// The variable has the concrete factory type because the same object is used twice: as
			// the insert factory for the base Add and as the name mapper for HandleSqlException.
			ChartConfigurationTestItemInsertFactory insertFactory = null;
			insertFactory = new ChartConfigurationTestItemInsertFactory();

			try
			{
				// This calls the base Repository overload that takes a factory. Because the
				// argument types differ, it does not call this method again.
				Add(insertFactory, chartConfigurationTestItem);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		/// ChartConfigurationTestItemRepository Remove
		/// </summary>
		/// <param name="ChartConfigurationTestItemID">long</param>
		public void Remove(long ChartConfigurationTestItemID)
		{
			IDeleteFactory<long> deleteFactory = null;
			// The delete factory receives only the long key, so nothing but the identifier reaches
			// the delete command.
			deleteFactory = new ChartConfigurationTestItemDeleteFactory();

			try
			{
				Remove(deleteFactory, ChartConfigurationTestItemID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// ChartConfigurationTestItemRepository Save
		/// </summary>
		/// <param name="chartConfigurationTestItem">ChartConfigurationTestItem</param>
		public void Save(ChartConfigurationTestItem chartConfigurationTestItem)
		{
			ChartConfigurationTestItemUpdateFactory updateFactory = null;
			// The update factory is also passed to HandleSqlException, so it has to implement
			// IDbToBusinessEntityNameMapper as the insert factory does.
			updateFactory = new ChartConfigurationTestItemUpdateFactory();

			try
			{
				// The base Save runs the update command built from the entity's current property
				// values.
				Save(updateFactory, chartConfigurationTestItem);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Bulk update chart configuration test items
		/// </summary>
		/// <returns>List</returns>
		public List<ChartConfigurationTestItem> ProcessManyChartConfigurationTestItemXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = null;
			// The selection factory's identity type is string, so the raw XML text is the only
			// input to the bulk command.
			selectionFactory = new ProcessManyChartConfigurationTestItemXMLSelectionFactory();

			try
			{
				// The XML is passed as the identity, and the rows the procedure returns are mapped
				// back into entities.
				return Find(selectionFactory, new ProcessManyChartConfigurationTestItemXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ChartConfigurationTestItem>();
		}

		/// <summary>
		/// Every path through this method ends in a throw, so no caller continues normally after
		/// calling it. The mapper argument only turns a parameter name from the database error into
		/// an entity property name.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
			{
				//For Validation and Concurrency related error, throw specific exception
				//Else, throw RepositoryFailureException
				if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
				{
					// Within the user-raised error number, State tells validation apart from
					// concurrency. Any other state falls out of the switch to the general failure
					// below.
					switch (ex.State)
					{
						case SQLServer.ErrorCodes.ValidationError://Validation

							// The first error's message is expected to hold a parameter name and a
							// text separated by a colon. For example, "digestCode:value required"
							// becomes property "DigestCode" with message "value required". A
							// message with no colon makes message[1] throw
							// IndexOutOfRangeException, and any text after a second colon is
							// dropped.
							var message = ex.Errors[0].Message.Split(':');
							throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);

						case SQLServer.ErrorCodes.ConcurrencyViolationError://ConcurrencyViolation
							// A concurrency violation keeps the original message and wraps the
							// SqlException as the inner exception.
							throw new ConcurrencyViolationException(ex.Message, ex);
					}
				}
				// Any other SQL error, whether a different error number or an unhandled state, is
				// wrapped in RepositoryFailureException with the original exception kept.
				throw new RepositoryFailureException(ex);
			}
	}
}
