/*
 * Builds the UpdateSampleFood stored-procedure command from a SampleFood object and maps each of
 * its parameter names back to the property it came from. All 42 parameters are added on every
 * call. The sample ID is added directly; each other parameter is added with its value when the
 * property is not null, and through the overload without a value otherwise, so the parameter list
 * keeps the same names and types. Parameter names are camel case, and the mapper returns each with
 * its first letter raised. Adding a column therefore means adding a parameter here and a case
 * there.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no fields; the two methods share only the parameter names written out in each.
	/// </summary>
	internal class SampleFoodUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleFood>
	{
		#region IUpdateFactory Members
	
		/// <summary>
		/// sampleFood is only read. A null sampleFood throws at the first property access, when
		/// only the empty command exists.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, SampleFood sampleFood)
		{
			// The command starts with no parameters, and each block below adds exactly one.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleFood");
			// sampleID is the only parameter added without a null check, so it always carries the
			// object's value.
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, sampleFood.SampleID);
			// This pattern covers every parameter after sampleID. A non-null property is bound
			// with its value, while a null one goes through the overload that takes no value, so
			// the parameter is still added under the same name and type.
			if (sampleFood.BSGrade != null)
			{
				db.AddInParameter(dbCommand, "bSGrade", DbType.String, sampleFood.BSGrade);
			}
			else
			{
				db.AddInParameter(dbCommand, "bSGrade", DbType.String);
			}
			// The DateTime parameters are manufactureDate, bestBefore, createdOn, lastUpdatedOn
			// and deliveredDate. If one of these properties is a non-nullable DateTime, it never
			// compares equal to null, so its value is always bound.
			if (sampleFood.ManufactureDate != null)
			{
				db.AddInParameter(dbCommand, "manufactureDate", DbType.DateTime, sampleFood.ManufactureDate);
			}
			else
			{
				db.AddInParameter(dbCommand, "manufactureDate", DbType.DateTime);
			}
			if (sampleFood.OtherInformation != null)
			{
				db.AddInParameter(dbCommand, "otherInformation", DbType.String, sampleFood.OtherInformation);
			}
			else
			{
				db.AddInParameter(dbCommand, "otherInformation", DbType.String);
			}
			if (sampleFood.ModeOfPacking != null)
			{
				db.AddInParameter(dbCommand, "modeOfPacking", DbType.String, sampleFood.ModeOfPacking);
			}
			else
			{
				db.AddInParameter(dbCommand, "modeOfPacking", DbType.String);
			}
			if (sampleFood.ScientificName != null)
			{
				db.AddInParameter(dbCommand, "scientificName", DbType.String, sampleFood.ScientificName);
			}
			else
			{
				db.AddInParameter(dbCommand, "scientificName", DbType.String);
			}
			// The four Boolean parameters are samplingByLab, isVegetarian, isRegConformed and
			// isSigned. A null property takes the else branch and is not turned into false.
			if (sampleFood.SamplingByLab != null)
			{
				db.AddInParameter(dbCommand, "samplingByLab", DbType.Boolean, sampleFood.SamplingByLab);
			}
			else
			{
				db.AddInParameter(dbCommand, "samplingByLab", DbType.Boolean);
			}
			if (sampleFood.Ingredients != null)
			{
				db.AddInParameter(dbCommand, "ingredients", DbType.String, sampleFood.Ingredients);
			}
			else
			{
				db.AddInParameter(dbCommand, "ingredients", DbType.String);
			}
			if (sampleFood.Nutritions != null)
			{
				db.AddInParameter(dbCommand, "nutritions", DbType.String, sampleFood.Nutritions);
			}
			else
			{
				db.AddInParameter(dbCommand, "nutritions", DbType.String);
			}
			// For a nullable bool, only a missing value counts as null; false is not null and is
			// bound as false.
			if (sampleFood.IsVegetarian != null)
			{
				db.AddInParameter(dbCommand, "isVegetarian", DbType.Boolean, sampleFood.IsVegetarian);
			}
			else
			{
				db.AddInParameter(dbCommand, "isVegetarian", DbType.Boolean);
			}
			if (sampleFood.Additives != null)
			{
				db.AddInParameter(dbCommand, "additives", DbType.String, sampleFood.Additives);
			}
			else
			{
				db.AddInParameter(dbCommand, "additives", DbType.String);
			}
			if (sampleFood.BestBefore != null)
			{
				db.AddInParameter(dbCommand, "bestBefore", DbType.DateTime, sampleFood.BestBefore);
			}
			else
			{
				db.AddInParameter(dbCommand, "bestBefore", DbType.DateTime);
			}
			if (sampleFood.CountryOfOrigin != null)
			{
				db.AddInParameter(dbCommand, "countryOfOrigin", DbType.String, sampleFood.CountryOfOrigin);
			}
			else
			{
				db.AddInParameter(dbCommand, "countryOfOrigin", DbType.String);
			}
			if (sampleFood.RegulationCategory != null)
			{
				db.AddInParameter(dbCommand, "regulationCategory", DbType.String, sampleFood.RegulationCategory);
			}
			else
			{
				db.AddInParameter(dbCommand, "regulationCategory", DbType.String);
			}
			if (sampleFood.RegulationNo != null)
			{
				db.AddInParameter(dbCommand, "regulationNo", DbType.String, sampleFood.RegulationNo);
			}
			else
			{
				db.AddInParameter(dbCommand, "regulationNo", DbType.String);
			}
			if (sampleFood.Remarks != null)
			{
				db.AddInParameter(dbCommand, "remarks", DbType.String, sampleFood.Remarks);
			}
			else
			{
				db.AddInParameter(dbCommand, "remarks", DbType.String);
			}
			if (sampleFood.IsRegConformed != null)
			{
				db.AddInParameter(dbCommand, "isRegConformed", DbType.Boolean, sampleFood.IsRegConformed);
			}
			else
			{
				db.AddInParameter(dbCommand, "isRegConformed", DbType.Boolean);
			}
			if (sampleFood.Brand != null)
			{
				db.AddInParameter(dbCommand, "brand", DbType.String, sampleFood.Brand);
			}
			else
			{
				db.AddInParameter(dbCommand, "brand", DbType.String);
			}
			if (sampleFood.TestRequested != null)
			{
				db.AddInParameter(dbCommand, "testRequested", DbType.String, sampleFood.TestRequested);
			}
			else
			{
				db.AddInParameter(dbCommand, "testRequested", DbType.String);
			}
			if (sampleFood.SealCondition != null)
			{
				db.AddInParameter(dbCommand, "sealCondition", DbType.String, sampleFood.SealCondition);
			}
			else
			{
				db.AddInParameter(dbCommand, "sealCondition", DbType.String);
			}
			if (sampleFood.IsSigned != null)
			{
				db.AddInParameter(dbCommand, "isSigned", DbType.Boolean, sampleFood.IsSigned);
			}
			else
			{
				db.AddInParameter(dbCommand, "isSigned", DbType.Boolean);
			}
			if (sampleFood.Standard != null)
			{
				db.AddInParameter(dbCommand, "standard", DbType.String, sampleFood.Standard);
			}
			else
			{
				db.AddInParameter(dbCommand, "standard", DbType.String);
			}
			// flags is the second 64-bit parameter after sampleID.
			if (sampleFood.Flags != null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int64, sampleFood.Flags);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int64);
			}
			// The audit fields createdOn, createdBy, lastUpdatedOn and lastUpdatedBy are taken
			// from the object like any other property, and nothing here stamps the current time or
			// user.
			if (sampleFood.CreatedOn != null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sampleFood.CreatedOn);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			if (sampleFood.CreatedBy != null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, sampleFood.CreatedBy);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			// lastUpdatedOn is sent exactly as the object holds it, so a caller that wants the
			// update time recorded must set it before calling.
			if (sampleFood.LastUpdatedOn != null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sampleFood.LastUpdatedOn);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			if (sampleFood.LastUpdatedBy != null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sampleFood.LastUpdatedBy);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			if (sampleFood.ApprovalNo != null)
			{
				db.AddInParameter(dbCommand, "approvalNo", DbType.String, sampleFood.ApprovalNo);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvalNo", DbType.String);
			}
			if (sampleFood.DeliveredDate != null)
			{
				db.AddInParameter(dbCommand, "deliveredDate", DbType.DateTime, sampleFood.DeliveredDate);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredDate", DbType.DateTime);
			}
			if (sampleFood.DeliveredBy != null)
			{
				db.AddInParameter(dbCommand, "deliveredBy", DbType.String, sampleFood.DeliveredBy);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredBy", DbType.String);
			}
			// Volume, preservation and temperature are bound as text, each paired with a separate
			// Int32 unit ID parameter.
			if (sampleFood.Volume != null)
			{
				db.AddInParameter(dbCommand, "volume", DbType.String, sampleFood.Volume);
			}
			else
			{
				db.AddInParameter(dbCommand, "volume", DbType.String);
			}
			if (sampleFood.Preservation != null)
			{
				db.AddInParameter(dbCommand, "preservation", DbType.String, sampleFood.Preservation);
			}
			else
			{
				db.AddInParameter(dbCommand, "preservation", DbType.String);
			}
			// The unit IDs preservationUnitID, temperatureUnitID and volumeUnitID use
			// DbType.Int32, not Int64.
			if (sampleFood.PreservationUnitID != null)
			{
				db.AddInParameter(dbCommand, "preservationUnitID", DbType.Int32, sampleFood.PreservationUnitID);
			}
			else
			{
				db.AddInParameter(dbCommand, "preservationUnitID", DbType.Int32);
			}
			if (sampleFood.Temperature != null)
			{
				db.AddInParameter(dbCommand, "temperature", DbType.String, sampleFood.Temperature);
			}
			else
			{
				db.AddInParameter(dbCommand, "temperature", DbType.String);
			}
			if (sampleFood.TemperatureUnitID != null)
			{
				db.AddInParameter(dbCommand, "temperatureUnitID", DbType.Int32, sampleFood.TemperatureUnitID);
			}
			else
			{
				db.AddInParameter(dbCommand, "temperatureUnitID", DbType.Int32);
			}
			if (sampleFood.Source != null)
			{
				db.AddInParameter(dbCommand, "source", DbType.String, sampleFood.Source);
			}
			else
			{
				db.AddInParameter(dbCommand, "source", DbType.String);
			}
			if (sampleFood.DeliveredTo != null)
			{
				db.AddInParameter(dbCommand, "deliveredTo", DbType.String, sampleFood.DeliveredTo);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredTo", DbType.String);
			}
			// volumeUnitID is added well after volume, and the mapper matches by name, so its
			// position here does not affect its mapping.
			if (sampleFood.VolumeUnitID != null)
			{
				db.AddInParameter(dbCommand, "volumeUnitID", DbType.Int32, sampleFood.VolumeUnitID);
			}
			else
			{
				db.AddInParameter(dbCommand, "volumeUnitID", DbType.Int32);
			}
			if (sampleFood.Discipline != null)
			{
				db.AddInParameter(dbCommand, "discipline", DbType.String, sampleFood.Discipline);
			}
			else
			{
				db.AddInParameter(dbCommand, "discipline", DbType.String);
			}
			// manufactureDateOther is bound as text, unlike the DateTime manufactureDate, so it
			// takes any string the property holds.
			if (sampleFood.ManufactureDateOther != null)
			{
				db.AddInParameter(dbCommand, "manufactureDateOther", DbType.String, sampleFood.ManufactureDateOther);
			}
			else
			{
				db.AddInParameter(dbCommand, "manufactureDateOther", DbType.String);
			}
			if (sampleFood.ReceiptCondition != null)
			{
				db.AddInParameter(dbCommand, "receiptCondition", DbType.String, sampleFood.ReceiptCondition);
			}
			else
			{
				db.AddInParameter(dbCommand, "receiptCondition", DbType.String);
			}
			if (sampleFood.SampleCondition != null)
			{
				db.AddInParameter(dbCommand, "sampleCondition", DbType.String, sampleFood.SampleCondition);
			}
			else
			{
				db.AddInParameter(dbCommand, "sampleCondition", DbType.String);
			}
			// The command is returned without being executed; running it and handling its
			// connection are left to the caller.
			return dbCommand;
		}
	
		#endregion
	
		#region IDbParameterToBusinessEntityNameMapper Members
	
		/// <summary>
		/// The switch matches the exact, case-sensitive name. Each case returns that name with its
		/// first letter capitalised; for example, "bSGrade" gives "BSGrade" and "isRegConformed"
		/// gives "IsRegConformed".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Every parameter added in ConstructUpdateCommand has a case here.
				case "sampleID":
				{
					return "SampleID";
				}
				case "bSGrade":
				{
					return "BSGrade";
				}
				case "manufactureDate":
				{
					return "ManufactureDate";
				}
				case "otherInformation":
				{
					return "OtherInformation";
				}
				case "modeOfPacking":
				{
					return "ModeOfPacking";
				}
				case "scientificName":
				{
					return "ScientificName";
				}
				case "samplingByLab":
				{
					return "SamplingByLab";
				}
				case "ingredients":
				{
					return "Ingredients";
				}
				case "nutritions":
				{
					return "Nutritions";
				}
				case "isVegetarian":
				{
					return "IsVegetarian";
				}
				case "additives":
				{
					return "Additives";
				}
				case "bestBefore":
				{
					return "BestBefore";
				}
				case "countryOfOrigin":
				{
					return "CountryOfOrigin";
				}
				case "regulationCategory":
				{
					return "RegulationCategory";
				}
				case "regulationNo":
				{
					return "RegulationNo";
				}
				case "remarks":
				{
					return "Remarks";
				}
				case "isRegConformed":
				{
					return "IsRegConformed";
				}
				case "brand":
				{
					return "Brand";
				}
				case "testRequested":
				{
					return "TestRequested";
				}
				case "sealCondition":
				{
					return "SealCondition";
				}
				case "isSigned":
				{
					return "IsSigned";
				}
				case "standard":
				{
					return "Standard";
				}
				case "flags":
				{
					return "Flags";
				}
				case "createdOn":
				{
					return "CreatedOn";
				}
				case "createdBy":
				{
					return "CreatedBy";
				}
				case "lastUpdatedOn":
				{
					return "LastUpdatedOn";
				}
				case "lastUpdatedBy":
				{
					return "LastUpdatedBy";
				}
				case "approvalNo":
				{
					return "ApprovalNo";
				}
				case "deliveredDate":
				{
					return "DeliveredDate";
				}
				case "deliveredBy":
				{
					return "DeliveredBy";
				}
				case "volume":
				{
					return "Volume";
				}
				case "preservation":
				{
					return "Preservation";
				}
				case "preservationUnitID":
				{
					return "PreservationUnitID";
				}
				case "temperature":
				{
					return "Temperature";
				}
				case "temperatureUnitID":
				{
					return "TemperatureUnitID";
				}
				case "source":
				{
					return "Source";
				}
				case "deliveredTo":
				{
					return "DeliveredTo";
				}
				case "volumeUnitID":
				{
					return "VolumeUnitID";
				}
				case "discipline":
				{
					return "Discipline";
				}
				case "manufactureDateOther":
				{
					return "ManufactureDateOther";
				}
				case "receiptCondition":
				{
					return "ReceiptCondition";
				}
				case "sampleCondition":
				{
					return "SampleCondition";
				}
				// Any name not added by ConstructUpdateCommand throws here. This includes a right
				// name in another case, such as "SampleID" or "BSGrade".
				default:
				{
					// The message is the GenericResources string formatted with the current
					// culture. The rejected name travels in the exception's parameter name, not in
					// the message.
					ArgumentException ex = new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					throw ex;
				}
			}
		}
	
		#endregion
	}
}
