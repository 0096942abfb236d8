/*
 * Builds the command that writes an existing SampleBlend back through the UpdateSampleBlend stored
 * procedure, and maps that procedure's parameter names back to property names.
 * SampleBlendRepository.Save passes this factory to the base Save. If a SqlException escapes, the
 * same instance goes to HandleSqlException, where MapDbParameterToBusinessEntityProperty names the
 * property a validation error refers to. The command carries twenty-two input parameters: the key
 * and SampleID always have a value, and every other property has one only when it is not null.
 * Unlike the insert factory, no output parameter is added, because the key travels in as an input.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing update <see cref="System.Data.SqlClient.SqlCommand"/> instances.
	/// </summary>
    internal class SampleBlendUpdateFactory : IUpdateFactory<SampleBlend>
	{
		#region IUpdateFactory<SampleBlend> implementation
		/// <summary>
		/// Constructs an update <see cref="System.Data.Common.DbCommand"/> instance.
		/// </summary>
		/// <param name="db">The <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> instance to be used
		/// in constructing the command.</param>
		/// <param name="sampleBlend">The <see cref="SampleBlend"/> instance to be used in constructing the 
		/// command.</param>
		/// <returns>The constructed <see cref="System.Data.Common.DbCommand"/> instance.</returns>
		public DbCommand ConstructUpdateCommand(Database db, SampleBlend sampleBlend)
		{
            // Stored procedure name

			const string SP_NAME = "UpdateSampleBlend"; 

			// Parameter names

			const string SAMPLEBLENDID_NAME = "sampleBlendID";
			// These camelCase names must match the stored procedure's parameter names exactly. The
			// same strings appear as cases in the mapper below, so renaming one here without the
			// other breaks error mapping for that field.
			const string SAMPLEID_NAME = "sampleID"; 
			const string COMPONENT_NAME = "component"; 
			const string QUANTITY_NAME = "quantity"; 
			const string UNITID_NAME = "unitID"; 
			const string DATESAMPLED_NAME = "dateSampled"; 
			const string EXTRAINFO_NAME = "extraInfo"; 
			const string FLAGS_NAME = "flags"; 
			const string COMPOSITION_NAME = "composition"; 
			const string COMPOSITIONUNITID_NAME = "compositionUnitID"; 
			const string DENSITY_NAME = "density"; 
			const string DENSITYUNITID_NAME = "densityUnitID"; 
			const string DEVP_NAME = "devp"; 
			const string DEVPUNITID_NAME = "devpUnitID"; 
			const string PRODUCT_NAME = "product"; 
			const string LASTMANIPULATION_NAME = "lastManipulation"; 
			const string SEQUENCE_NAME = "sequence"; 
			const string DESCRIPTION_NAME = "description"; 
			const string CREATEDON_NAME = "createdOn"; 
			const string CREATEDBY_NAME = "createdBy"; 
			const string LASTUPDATEDON_NAME = "lastUpdatedOn"; 
			const string LASTUPDATEDBY_NAME = "lastUpdatedBy"; 

			// Get the stored procedure command. 

			var command = db.GetStoredProcCommand(SP_NAME);

			// Add parameters.

			db.AddInParameter(command, SAMPLEBLENDID_NAME, DbType.Int64, sampleBlend.SampleBlendID);

			// SampleID is bound directly with no null check, unlike the properties that follow, so
			// whatever value the object holds is sent as it is.
			db.AddInParameter(command, SAMPLEID_NAME, DbType.Int64, sampleBlend.SampleID);

			// Every optional parameter is added in both branches, so the procedure receives the
			// full list of twenty-two whatever the object contains; only whether a value is
			// supplied changes. For example, a null Component adds component as a String parameter
			// with no value, while a set Component adds it with that text.
			if (sampleBlend.Component == null)
			{
				db.AddInParameter(command, COMPONENT_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, COMPONENT_NAME, DbType.String, sampleBlend.Component);
			}

			if (sampleBlend.Quantity == null)
			{
				db.AddInParameter(command, QUANTITY_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, QUANTITY_NAME, DbType.String, sampleBlend.Quantity);
			}

			if (sampleBlend.UnitID == null)
			{
				db.AddInParameter(command, UNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, UNITID_NAME, DbType.Int32, sampleBlend.UnitID);
			}

			if (sampleBlend.DateSampled == null)
			{
				db.AddInParameter(command, DATESAMPLED_NAME, DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, DATESAMPLED_NAME, DbType.DateTime, sampleBlend.DateSampled);
			}

			if (sampleBlend.ExtraInfo == null)
			{
				db.AddInParameter(command, EXTRAINFO_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, EXTRAINFO_NAME, DbType.String, sampleBlend.ExtraInfo);
			}

			if (sampleBlend.Flags == null)
			{
				db.AddInParameter(command, FLAGS_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, FLAGS_NAME, DbType.Int32, sampleBlend.Flags);
			}

			// Composition, Density and DEVP are each followed by their unit ID, and the two are
			// bound separately. This means a value can be sent with no unit, or a unit with no
			// value.
			if (sampleBlend.Composition == null)
			{
				db.AddInParameter(command, COMPOSITION_NAME, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, COMPOSITION_NAME, DbType.Decimal, sampleBlend.Composition);
			}

			if (sampleBlend.CompositionUnitID == null)
			{
				db.AddInParameter(command, COMPOSITIONUNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, COMPOSITIONUNITID_NAME, DbType.Int32, sampleBlend.CompositionUnitID);
			}

			if (sampleBlend.Density == null)
			{
				db.AddInParameter(command, DENSITY_NAME, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, DENSITY_NAME, DbType.Decimal, sampleBlend.Density);
			}

			if (sampleBlend.DensityUnitID == null)
			{
				db.AddInParameter(command, DENSITYUNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, DENSITYUNITID_NAME, DbType.Int32, sampleBlend.DensityUnitID);
			}

			if (sampleBlend.DEVP == null)
			{
				db.AddInParameter(command, DEVP_NAME, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, DEVP_NAME, DbType.Decimal, sampleBlend.DEVP);
			}

			if (sampleBlend.DEVPUnitID == null)
			{
				db.AddInParameter(command, DEVPUNITID_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, DEVPUNITID_NAME, DbType.Int32, sampleBlend.DEVPUnitID);
			}

			if (sampleBlend.Product == null)
			{
				db.AddInParameter(command, PRODUCT_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, PRODUCT_NAME, DbType.String, sampleBlend.Product);
			}

			if (sampleBlend.LastManipulation == null)
			{
				db.AddInParameter(command, LASTMANIPULATION_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, LASTMANIPULATION_NAME, DbType.String, sampleBlend.LastManipulation);
			}

			if (sampleBlend.Sequence == null)
			{
				db.AddInParameter(command, SEQUENCE_NAME, DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, SEQUENCE_NAME, DbType.Int32, sampleBlend.Sequence);
			}

			if (sampleBlend.Description == null)
			{
				db.AddInParameter(command, DESCRIPTION_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, DESCRIPTION_NAME, DbType.String, sampleBlend.Description);
			}

			// CreatedOn and CreatedBy are sent on update as well as on insert. This factory passes
			// whatever the object holds, including null, and does not fill in these values itself.
			if (sampleBlend.CreatedOn == null)
			{
				db.AddInParameter(command, CREATEDON_NAME, DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, CREATEDON_NAME, DbType.DateTime, sampleBlend.CreatedOn);
			}

			if (sampleBlend.CreatedBy == null)
			{
				db.AddInParameter(command, CREATEDBY_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, CREATEDBY_NAME, DbType.String, sampleBlend.CreatedBy);
			}

			if (sampleBlend.LastUpdatedOn == null)
			{
				db.AddInParameter(command, LASTUPDATEDON_NAME, DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, LASTUPDATEDON_NAME, DbType.DateTime, sampleBlend.LastUpdatedOn);
			}

			if (sampleBlend.LastUpdatedBy == null)
			{
				db.AddInParameter(command, LASTUPDATEDBY_NAME, DbType.String);
			}
			else
			{
				db.AddInParameter(command, LASTUPDATEDBY_NAME, DbType.String, sampleBlend.LastUpdatedBy);
			}

			// The command is returned without being executed.
			return command;
		}

		/// <summary>
		/// Maps a database parameter to a property in the <see cref="SampleBlend"/> class.
		/// </summary>
		/// <param name="dbParameter">The database parameter to map.</param>
		/// <remarks>The method raises an <see cref="System.ArgumentException"/> Exception if it encounters an invalid
		/// database parameter.</remarks>
		/// <returns>The mapping result.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The mapper is reached from HandleSqlException, which splits the first error message
			// at ':' and passes the part before the colon here. For example, a message
			// "density:must be positive" maps to Density, and the next part becomes the validation
			// text. The comparison is case-sensitive, so only these exact camelCase names match.
			switch (dbParameter)
			{
				case "sampleBlendID" :
					return "SampleBlendID"; 
				case "sampleID" :
					return "SampleID"; 
				case "component" :
					return "Component"; 
				case "quantity" :
					return "Quantity"; 
				case "unitID" :
					return "UnitID"; 
				case "dateSampled" :
					return "DateSampled"; 
				case "extraInfo" :
					return "ExtraInfo"; 
				case "flags" :
					return "Flags"; 
				case "composition" :
					return "Composition"; 
				case "compositionUnitID" :
					return "CompositionUnitID"; 
				case "density" :
					return "Density"; 
				case "densityUnitID" :
					return "DensityUnitID"; 
				// devp maps to DEVP and devpUnitID maps to DEVPUnitID, so a property name is not
				// always the parameter name with its first letter capitalised.
				case "devp" :
					return "DEVP"; 
				case "devpUnitID" :
					return "DEVPUnitID"; 
				case "product" :
					return "Product"; 
				case "lastManipulation" :
					return "LastManipulation"; 
				case "sequence" :
					return "Sequence"; 
				case "description" :
					return "Description"; 
				case "createdOn" :
					return "CreatedOn"; 
				case "createdBy" :
					return "CreatedBy"; 
				case "lastUpdatedOn" :
					return "LastUpdatedOn"; 
				case "lastUpdatedBy" :
					return "LastUpdatedBy"; 
				// An unknown name throws ArgumentException with the name as its parameter name.
				// Because this runs inside HandleSqlException, that ArgumentException replaces the
				// RepositoryValidationException the caller would otherwise receive.
				default :
					throw new ArgumentException (
						string.Format(
							CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
