/*
 * Tests Candidate, a value found on a page together with its box, type and language lists. Both
 * constructors must give equal candidates with equal hashes, and Clone must copy every value into
 * new lists. The CandidateType enum and the serialized Type string must agree both when set in
 * code and when parsed from page XML. CandidateSetup and CandidateFieldRules must also survive a
 * round trip through XML.
 */
using System.Collections.Generic;
using RalviVik.DocumentContentProcessing;
using RalviVik.DocumentContentProcessing.ContentExtraction;
using Xunit;

namespace Tests.Library
{
    public class CandidateTests
    {
        private static List<string> List(string value)
        {
            // Each call builds a new list, so no two candidates share one.
            return new List<string> { value };
        }

        // Also catches the word constructor swapping found and original value.
        [Fact]
        public void Constructors_Clone_AndEquality()
        {
            var word = new SimpleWord { L = 1, T = 2, W = 30, H = 4, Value = "12,50 EUR" };
            // The word supplies the box and the original text "12,50 EUR"; the found value and the
            // item 12.5m are passed in.
            var fromWord = new Candidate(word, "12.50", 0, 5, 3, CandidateType.Amount, List("de"), List("de-DE"), List("de"), 12.5m);
            // Same box, texts and remaining values given one by one, so it must equal fromWord.
            var fromValues = new Candidate("12.50", "12,50 EUR", 1, 2, 30, 4, 0, 5, 3, CandidateType.Amount, List("de"), List("de-DE"), List("de"));

            Assert.Equal("12.50", fromWord.FoundValue);
            Assert.Equal("12,50 EUR", fromWord.OriginalValue);
            Assert.True(fromWord.Equals(fromValues));
            // Equal candidates must also hash alike, or sets and dictionaries would keep both.
            Assert.Equal(fromWord.GetHashCode(), fromValues.GetHashCode());

            var clone = fromWord.Clone();
            Assert.Equal(fromWord, clone);
            Assert.Equal(fromWord.GetHashCode(), clone.GetHashCode());
            Assert.Equal("12,50 EUR", clone.OriginalValue);
            Assert.Equal(12.5m, clone.Item);
            // A clone gets its own language lists, so changing them leaves the original untouched.
            Assert.NotSame(fromWord.FoundWithLanguages, clone.FoundWithLanguages);

            fromValues.FoundValue = "12.5";
            // Changing FoundValue alone breaks equality, and a non-Candidate object is never
            // equal.
            Assert.False(fromWord.Equals(fromValues));
            Assert.False(fromWord.Equals((object)"12.50"));
        }

        // CandidateType and the serialized Type must stay one value.
        [Fact]
        public void CandidateType_IsTheSerializedType_WhenSetAndWhenLoaded()
        {
            var candidate = new Candidate("a@b.c", "a@b.c", 0, 0, 1, 1, 0, 5, 0, CandidateType.Sender, List("de"), List("de-DE"), List("de"));
            candidate.CandidateType = CandidateType.Email;
            // Setting CandidateType updates Type to the enum name.
            Assert.Equal("Email", candidate.Type);

            // An outer Candidates group of type Amount holding one candidate whose own Type
            // element is also Amount.
            var page = PageContent.Parse(
                "<Page xmlns='http://dev.ralvivik.com/public/intellix'><Candidates><Type>Amount</Type><Candidates>" +
                "<Type>Amount</Type><OriginalValue>12,50</OriginalValue><FoundValue>12.50</FoundValue><L>1</L><T>2</T><W>3</W><H>4</H>" +
                "<FoundWithLanguages>de</FoundWithLanguages><CorrectLanguageTo>de</CorrectLanguageTo><ImpliesCultures>de-DE</ImpliesCultures>" +
                "</Candidates></Candidates></Page>");
            var loaded = page.Candidates[0].Candidates[0];

            // Parsing sets only the Type string, yet CandidateType reads Amount, and a clone keeps
            // Type.
            Assert.Equal(CandidateType.Amount, loaded.CandidateType);
            Assert.Equal("Amount", loaded.Clone().Type);
        }

        [Fact]
        public void CandidateSetupAndCandidateFilterSetup_RoundTripThroughXml()
        {
            var setup = new CandidateSetup { SetupElements = new List<CandidateSetupElement> {
                new CandidateSetupElement { Type = CandidateType.VatId, Parse = ParsingType.ToNumber, Examine = 3, Id = "vat", LanguageDetectionTrust = 0.5 } } };
            var rules = new CandidateFieldRules { CandidateFilters = new List<CandidateFilters> { new CandidateFilters { Type = "Date",
                Filter = new List<CandidateFilter> { new CandidateFilter { Type = "regex", Pattern = @"\d+", CaseSensitive = true, UseWithLanguage = "de" } } } } };

            // The setup is written to an XML string and read straight back.
            var setupBack = SerializerExtensions<CandidateSetup>.CreateContentFromXmlString(SerializerExtensions<CandidateSetup>.CreateXmlStringFromObject(setup));
            var rulesXml = SerializerExtensions<CandidateFieldRules>.CreateXmlStringFromObject(rules);
            var rulesBack = SerializerExtensions<CandidateFieldRules>.CreateContentFromXmlString(rulesXml);

            var element = Assert.Single(setupBack.SetupElements);
            // The invariant culture makes 0.5 print with a point on any machine.
            Assert.Equal("VatId ToNumber 3 vat 0.5", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", element.Type, element.Parse, element.Examine, element.Id, element.LanguageDetectionTrust));
            // The rules serialize under the root name CandidateRuleSet, not the class name.
            Assert.Contains("<CandidateRuleSet", rulesXml);
            var filters = Assert.Single(rulesBack.CandidateFilters);
            var filter = Assert.Single(filters.Filter);
            // ImplyCultures was never set and comes back as None.
            Assert.Equal("Date regex \\d+ True de None", string.Join(" ", filters.Type, filter.Type, filter.Pattern, filter.CaseSensitive, filter.UseWithLanguage, filter.ImplyCultures));
        }
    }
}
