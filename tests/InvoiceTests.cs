/*
 * Creates contract cost details, tests, job charges and invoice lines through the repositories,
 * then checks what InvoiceDetailRepository queries return. Lines are compared as text built by
 * Line, so each expectation reads as code, units, cost amount and subtotal. Stored supplies fresh
 * IDs, jobs and samples, and Lims.Name names the database.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Xunit;

namespace LIMS.Tests
{
    /// <summary>Invoicing: invoice lines from the contract's cost items, from job charges, and an invoice's lines grouped.</summary>
    public class InvoiceTests
    {
        /// <summary>
        /// "0.##" keeps at most two decimals and drops trailing zeros, so units 3.00, amount 2.50
        /// and subtotal 7.50 print as "3 x 2.5 = 7.5".
        /// </summary>
        private static string Line(InvoiceDetail d) { return d.CostCode + " " + d.UnitNum.ToString("0.##") + " x " + d.CostAmount.ToString("0.##") + " = " + d.SubTotal.ToString("0.##"); }

        private static void AddDetail(int contractID, string code, decimal amount, string objectKey, int categoryID = 0)
        {
            new ContractDetailRepository(Lims.Name).Add(new ContractDetail
            {
                ContractID = contractID, CostCode = code, CostDesc = code, CostAmount = amount, ObjectKey = objectKey, CostItemCategoryID = categoryID, CostItemUnitID = 1, Active = true
            });
        }

        private static int Category(string code)
        {
            // Stored.NewID() is appended to the code while the description keeps the bare code;
            // the ID returned is the one the Add left on the entity.
            CostItemCategory category = new CostItemCategory { CostItemCategoryCode = code + Stored.NewID(), CostItemCategoryDesc = code };
            new CostItemCategoryRepository(Lims.Name).Add(category);
            return category.CostItemCategoryID;
        }

        [Fact]
        public void CostItemsForTestsAndFixedPrepItemsComeFromTheContractOrItsParent()
        {
            int contract = Stored.NewID(), parent = Stored.NewID(), suite = Stored.NewID(), otherSuite = Stored.NewID();
            Job job = Stored.Job(Stored.NewID());
            Sample first = Stored.Sample(job, 1, "S1"), second = Stored.Sample(job, 2, "S2");
            foreach (Test test in new[] { new Test { SampleID = first.SampleID, SuiteID = suite }, new Test { SampleID = second.SampleID, SuiteID = suite },
                                          new Test { SampleID = first.SampleID, SuiteID = otherSuite, InvoiceBasis = "Quote" } })
            {
                test.JobID = job.JobID;
                test.LocationID = job.LocationID;
                test.InvoiceBasis = test.InvoiceBasis ?? "Sample";
                new TestRepository(Lims.Name).Add(test);
            }
            AddDetail(contract, "SUITE", 4m, suite.ToString());
            AddDetail(contract, "QUOTED", 50m, otherSuite.ToString());
            AddDetail(parent, "FIXED", 100m, null, Category("FIX"));
            AddDetail(parent, "PREP", 5m, "", Category("PREP"));
            AddDetail(parent, "OTHER", 7m, null, Category("MISC"));
            InvoiceDetailRepository invoices = new InvoiceDetailRepository(Lims.Name);

            // The two tests with the "Sample" basis on suite give SUITE 2 units at 4. The third
            // test uses the Quote basis, and the QUOTED detail for its suite is expected not to
            // appear. The last argument, 10, is expected back as each line's GST.
            List<InvoiceDetail> tests = invoices.GetCostItemForTest(job.JobID, "Sample", contract, parent, job.LocationID, 10);
            Assert.Equal(new[] { "SUITE 2 x 4 = 8" }, tests.Select(Line));
            Assert.Equal(new int?[] { 10 }, tests.Select(d => d.GST));

            // The expected lines come from the parent's details: FIXED once, PREP once per sample
            // (2 x 5 = 10), and nothing from OTHER in category MISC. With the Hourly basis no line
            // is expected.
            Assert.Equal(new[] { "FIXED 1 x 100 = 100", "PREP 2 x 5 = 10" },
                invoices.GetFixedNPrepNPakgInvoices(job.JobID, "Sample", contract, parent, job.LocationID, 10).Select(Line));
            Assert.Empty(invoices.GetFixedNPrepNPakgInvoices(job.JobID, "Hourly", contract, parent, job.LocationID, 10));
        }

        [Fact]
        public void CostItemsFromJobChargesTakeTheCostItemsCodeAndTheChargesUnits()
        {
            Job job = Stored.Job(Stored.NewID());
            CostItem item = new CostItem { CostCode = "CHARGE", CostDesc = "Charged item", CostAmount = 9m, CostItemUnitID = 2 };
            new CostItemRepository(Lims.Name).Add(item);
            new JobChargeRepository(Lims.Name).Add(new JobCharge { JobID = job.JobID, CostItemID = item.CostItemID, Qty = 3, Price = 2.5m });

            InvoiceDetail line = Assert.Single(new InvoiceDetailRepository(Lims.Name).GetCostItemFromJobCharge(job.JobID));
            // Units and price come from the charge, 3 x 2.5, not from the cost item's 9, while
            // code and description come from the cost item.
            Assert.Equal("CHARGE 3 x 2.5 = 7.5", Line(line));
            Assert.Equal("Charged item", line.CostDesc);
            Assert.Equal(job.JobID, line.JobID);
        }

        [Fact]
        public void GroupedInvoiceLinesSumTheActiveLinesOfOneCost()
        {
            int invoice = Stored.NewID();
            Job job = Stored.Job(Stored.NewID());
            foreach (var line in new[] { new { Code = "A", Units = 1m, Active = true }, new { Code = "A", Units = 2m, Active = true },
                                         new { Code = "B", Units = 4m, Active = true }, new { Code = "A", Units = 8m, Active = false } })
                new InvoiceDetailRepository(Lims.Name).Add(new InvoiceDetail
                {
                    InvoiceID = invoice, JobID = job.JobID, CostCode = line.Code, CostDesc = line.Code, CostItemUnitID = 1, CostAmount = 5m,
                    UnitNum = line.Units, SubTotal = 5m * line.Units, Active = line.Active
                });

            // The active A lines add to 1 + 2 = 3 units, 3 x 5 = 15; the inactive A line with 8
            // units is left out, and B stays alone at 4 x 5 = 20.
            Assert.Equal(new[] { "A 3 x 5 = 15", "B 4 x 5 = 20" },
                new InvoiceDetailRepository(Lims.Name).GetGroupedInvoicesByInvoiceID(invoice, true).Select(Line));
        }
    }
}
