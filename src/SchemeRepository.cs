/*
 * Exposes Scheme queries and writes. Each method pairs a command factory with a row factory and
 * hands them to the inherited Find, FindOne, Add, Remove or Save. Every public method catches only
 * SqlException and passes it, with the factory that built the command, to HandleSqlException.
 * HandleSqlException rethrows it as a validation, concurrency or general repository exception.
 * Exceptions of any other type pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class SchemeRepository : Repository<Scheme>
    {
        private string databaseName;
		public SchemeRepository(string databaseName) : base(databaseName)
		{
            this.databaseName = databaseName;
		}
		/// <summary>
		/// Runs with an empty NullableIdentity, because the all-rows query takes no arguments.
		/// </summary>
		public List<Scheme> GetAllFromScheme()
		{
			ISelectionFactory<NullableIdentity> getAllFromSchemeSelectionFactory = new GetAllFromSchemeSelectionFactory();

			try
			{
				NullableIdentity getAllFromSchemeIdentity = new NullableIdentity();

				return Find<NullableIdentity>(getAllFromSchemeSelectionFactory, new GetAllFromSchemeFactory(), getAllFromSchemeIdentity);

			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, getAllFromSchemeSelectionFactory);
			}
			// HandleSqlException throws on every path, so the catch never falls through to this
			// line. The return exists because the compiler needs every path to yield a value; the
			// same applies to the later methods.
			return new List<Scheme>();
		}
		public Scheme GetSchemeByLocationID(int locationIDField)
		{
			ISelectionFactory<int> getSchemeByLocationIDSelectionFactory = new GetSchemeByLocationIDSelectionFactory();

			try
			{
				return this.FindOne<int>(getSchemeByLocationIDSelectionFactory, new GetSchemeByLocationIDFactory(), locationIDField);

			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, getSchemeByLocationIDSelectionFactory);
			}
			return new BusinessEntities.Scheme();
		}
		public Scheme GetSchemeBySchemeID(int schemeIDField)
		{
			ISelectionFactory<int> getSchemeBySchemeIDSelectionFactory = new GetSchemeBySchemeIDSelectionFactory();

			try
			{
				return this.FindOne<int>(getSchemeBySchemeIDSelectionFactory, new GetSchemeBySchemeIDFactory(), schemeIDField);

			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, getSchemeBySchemeIDSelectionFactory);
			}
			return new BusinessEntities.Scheme();
		}
        /// <summary>
        /// All 26 arguments are packed unchanged and in order into one GetSchemeSearchIdentity,
        /// with nulls passed through as nulls. Many arguments share a type, so a swapped order
        /// would still compile. The argument order must therefore track the identity constructor's.
        /// </summary>
        public List<Scheme> GetSchemeSearch(bool? active, int? schemeID, int? locationID, string schemeName, string reportedName, int? parentID, int? variation, string digestCode, string standardRevNo, string versionNo, string versionStatus, short? divisionID, string asMethod, string commonName, string cltReportHeader, string digestName, string multipleLocationIDs, int? flags, int? flagsOperator, int? labSectionID, int? currentPage, int? pageSize, string sortBy, string ExternalSystemID, string MultipleStatus, string MultipleDigestCodes)
		{
			ISelectionFactory<GetSchemeSearchIdentity> getSchemeSearchSelectionFactory = new GetSchemeSearchSelectionFactory();

			try
			{
				GetSchemeSearchIdentity getSchemeSearchIdentity = new GetSchemeSearchIdentity(active, schemeID, locationID, schemeName, reportedName, parentID, variation, digestCode, standardRevNo, versionNo, versionStatus, divisionID, asMethod, commonName, cltReportHeader, digestName, multipleLocationIDs, flags, flagsOperator, labSectionID, currentPage, pageSize, sortBy, ExternalSystemID, MultipleStatus, MultipleDigestCodes);
                return Find<GetSchemeSearchIdentity>(getSchemeSearchSelectionFactory, new GetSchemeSearchFactory(), getSchemeSearchIdentity);

			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, getSchemeSearchSelectionFactory);
			}
				return new List<Scheme>();
		}
		/// <summary>
		/// Shares GetSchemeSearchFactory with GetSchemeSearch, so the procedure behind this search
		/// must return the columns that factory reads. dbTransaction, null by default, is forwarded
		/// to Find unchanged.
		/// </summary>
		public List<Scheme> GetSchemeByPreformedHeaderIDSearch(int preformedHeaderID, bool? active, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<GetSchemeByPreformedHeaderIDSearchIdentity> getSchemeSearchSelectionFactory = new GetSchemeByPreformedHeaderIDSearchSelectionFactory();
			try
			{
				GetSchemeByPreformedHeaderIDSearchIdentity getSchemeSearchIdentity = new GetSchemeByPreformedHeaderIDSearchIdentity(preformedHeaderID, active);
				return Find<GetSchemeByPreformedHeaderIDSearchIdentity>(getSchemeSearchSelectionFactory, new GetSchemeSearchFactory(), getSchemeSearchIdentity, dbTransaction);

			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, getSchemeSearchSelectionFactory);
			}
			return new List<Scheme>();
		}
		/// <summary>
		/// this.Add(factory, scheme) resolves to the inherited two-argument overload, not back to
		/// this method. Remove and Save below work the same way.
		/// </summary>
		public void Add(Scheme scheme)
		{
			SchemeInsertFactory schemeInsertFactory = new SchemeInsertFactory();
			try
			{
				this.Add(schemeInsertFactory, scheme);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, schemeInsertFactory);
			}
		}
		public void Remove(int schemeID)
		{
			IDeleteFactory<int> deleteFactory = new SchemeDeleteFactory();
			try
			{
				this.Remove<int>(deleteFactory, schemeID);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, deleteFactory);
			}
        }
        /// <summary>
        /// schemeIDs travels as one string to the selection factory, and dbTransaction is forwarded
        /// unchanged.
        /// </summary>
        public List<Scheme> GetManySchemesBySchemeIDs(string schemeIDs, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<string> getManySchemesBySchemeIDsSelectionFactory = new GetManySchemesBySchemeIDsSelectionFactory();
			try
			{
                return Find<string>(getManySchemesBySchemeIDsSelectionFactory, new GetManySchemeBySchemeIDsFactory(), schemeIDs, dbTransaction);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, getManySchemesBySchemeIDsSelectionFactory);
            }
            return new List<Scheme>();
        }

		public List<Scheme> ProcessManySchemeXML(string itemXML)
		{
			ISelectionFactory<string> processManySchemeXMLSelectionFactory = new ProcessManySchemeXMLSelectionFactory();
			try
			{
				return Find<string>(processManySchemeXMLSelectionFactory, new ProcessManySchemeXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, processManySchemeXMLSelectionFactory);
            }

            return new List<Scheme>();
        }

		/// <summary>
		/// The IDs are joined with commas: [4, 7, 9] becomes 4,7,9, and an empty list becomes an
		/// empty string. A null list makes string.Join throw ArgumentNullException, which the
		/// SqlException catch does not intercept. The list that Find returns is discarded.
		/// </summary>
		public void UpdateVariantStructureChange(int schemeID, List<int> schemeElementIDs, string changeMethod)
		{
			ISelectionFactory<UpdateVariantStructureChangeIdentity> updateVariantStructureChangeSelectionFactory = new UpdateVariantStructureChangeSelectionFactory();
			try
			{
                var identity = new UpdateVariantStructureChangeIdentity(schemeID, string.Join(",", schemeElementIDs), changeMethod);
				Find<UpdateVariantStructureChangeIdentity>(updateVariantStructureChangeSelectionFactory, new ProcessManySchemeXMLFactory(), identity);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, updateVariantStructureChangeSelectionFactory);
			}
		}
		public void Save(Scheme scheme)
		{
			SchemeUpdateFactory updateFactory = new SchemeUpdateFactory();
			try
			{
				this.Save(updateFactory, scheme);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, updateFactory);
			}
		}
		/// <summary>
		/// For a user-raised error in validation state, the first error's message is split on
		/// colons. For schemeName:Name required, errorText[0] is schemeName, mapped through the
		/// insert factory to SchemeName, and errorText[1] is Name required. A message without a
		/// colon yields one element, so errorText[1] throws IndexOutOfRangeException. A name the
		/// mapper lacks makes it throw ArgumentException instead. The concurrency state becomes
		/// ConcurrencyViolationException, and every other case becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
					string[] errorText = ex.Errors[0].Message.Split(new char[]
					{
						':'
					});
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorText[0]), errorText[1], ex);
				}
				if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
				{
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
