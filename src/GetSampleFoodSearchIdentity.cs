/*
 * Holds the filter, paging and sorting values for one call to the GetSampleFoodSearch stored
 * procedure. GetSampleFoodSearchSelectionFactory turns each property into a command parameter of
 * the same name. Value types are nullable, so each filter, the page number, the page size and the
 * sort order can be left unset.
 */
#region

using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleFoodSearchIdentity
    {
        /// <summary>
        /// Takes 27 arguments in a fixed positional order and copies each one, unchanged, to the
        /// property of the same name. Nothing is checked or defaulted here. Because many arguments
        /// share a type (string, bool? and so on), swapping two of them compiles cleanly but
        /// silently filters on the wrong column.
        /// </summary>
        public GetSampleFoodSearchIdentity(long? sampleID, long? jobID, string bSGrade, DateTime? manufactureDate,
                                           string otherInformation, string modeOfPacking, string scientificName,
                                           bool? samplingByLab, string ingredients, string nutritions, bool? isVegetarian,
                                           string additives, DateTime? bestBefore, string countryOfOrigin,
                                           string regulationCategory, string regulationNo, string remarks,
                                           bool? isRegConformed, string brand, string testRequested, string sealCondition,
                                           bool? isSigned, string standard, long? flags, int? currentPage, int? pageSize,
                                           string sortBy)
        {
            SampleID = sampleID;
            JobID = jobID;
            BSGrade = bSGrade;
            ManufactureDate = manufactureDate;
            OtherInformation = otherInformation;
            ModeOfPacking = modeOfPacking;
            ScientificName = scientificName;
            SamplingByLab = samplingByLab;
            Ingredients = ingredients;
            Nutritions = nutritions;
            IsVegetarian = isVegetarian;
            Additives = additives;
            BestBefore = bestBefore;
            CountryOfOrigin = countryOfOrigin;
            RegulationCategory = regulationCategory;
            RegulationNo = regulationNo;
            Remarks = remarks;
            IsRegConformed = isRegConformed;
            Brand = brand;
            TestRequested = testRequested;
            SealCondition = sealCondition;
            IsSigned = isSigned;
            Standard = standard;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public long? SampleID { get; set; }
        /// <summary>
        /// JobID is a filter only. The search result reader reads no JobID column back.
        /// </summary>
        public long? JobID { get; set; }
        public string BSGrade { get; set; }
        public DateTime? ManufactureDate { get; set; }
        public string OtherInformation { get; set; }
        public string ModeOfPacking { get; set; }
        public string ScientificName { get; set; }
        public bool? SamplingByLab { get; set; }
        public string Ingredients { get; set; }
        public string Nutritions { get; set; }
        public bool? IsVegetarian { get; set; }
        public string Additives { get; set; }
        public DateTime? BestBefore { get; set; }
        public string CountryOfOrigin { get; set; }
        public string RegulationCategory { get; set; }
        public string RegulationNo { get; set; }
        public string Remarks { get; set; }
        public bool? IsRegConformed { get; set; }
        public string Brand { get; set; }
        public string TestRequested { get; set; }
        public string SealCondition { get; set; }
        public bool? IsSigned { get; set; }
        public string Standard { get; set; }
        public long? Flags { get; set; }
        /// <summary>
        /// The paging and sorting values are passed to the procedure as the currentPage, pageSize
        /// and sortBy parameters, with no checking here. A null leaves the choice to the procedure.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
