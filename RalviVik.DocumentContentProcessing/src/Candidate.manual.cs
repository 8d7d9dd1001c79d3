/*
 * Hand-written half of Candidate: constructors that fill the serialized fields, a SimpleWord view
 * of the candidate's box, a typed view of the Type string, copying and equality. Two candidates
 * are equal when L, T, W, H and FoundValue all match. Hashing uses only the four box numbers, so
 * equal candidates always hash alike. The class also serves as its own IEqualityComparer by
 * forwarding to these instance methods.
 */
namespace RalviVik.DocumentContentProcessing 
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using RalviVik.DocumentContentProcessing.ContentExtraction;
    using System.Xml.Serialization;

    public partial class Candidate 
    {
        public Candidate()
        { }

       [XmlIgnore]
        public SimpleWord Word {
            get {
                // Builds a fresh SimpleWord on each read, so changing it does not change this
                // candidate; OriginalValue becomes its Value.
                return new SimpleWord(){ H=this.H, L=this.L, T=this.T, Value=this.OriginalValue, W=this.W};
            }
        }

        /// <summary>
        /// Read from and written to the Type string, so it round-trips with Type.
        /// </summary>
        [XmlIgnore]
        public CandidateType CandidateType
        {
            get
            {
                // Enum.Parse throws if Type is null or does not name a CandidateType member.
                return (CandidateType)Enum.Parse(typeof(CandidateType), this.Type);
            }
            set
            {
                this.Type = value.ToString();
            }
        }

        /// <summary>
        /// Takes OriginalValue and the box from the word, then chains to the full constructor.
        /// </summary>
        public Candidate(SimpleWord word, string foundValue, int index, int length, int line, CandidateType type, List<String> foundWithLanguages, List<string> impliesCultures, List<string> correctLanguagesTo, object item)
            : this(foundValue, word.Value, word.L, word.T, word.W, word.H, index, length, line, type, foundWithLanguages, impliesCultures, correctLanguagesTo, item)
        { }

        /// <summary>
        /// The three language lists are stored as given, so the caller and this candidate share
        /// them.
        /// </summary>
        public Candidate(string foundValue, string originalValue, int l, int t, int w, int h, int index, int length, int line, CandidateType type, List<string> foundWithLanguages, List<string> impliesCultures, List<string> correctLanguagesTo, object item = null)
        {
            this.FoundValue = foundValue;
            this.OriginalValue = originalValue;
            this.FoundWithLanguages = foundWithLanguages;
            this.ImpliesCultures = impliesCultures;
            this.CorrectLanguageTo = correctLanguagesTo;
            this.L = l;
            this.T = t;
            this.H = h;
            this.W = w;
            this.Index = index;
            this.Length = length;
            this.Line = line;
            this.Type = type.ToString();
            Item = item;
        }

        public Candidate Clone()
        {
            // The language lists are copied into new lists so the clone can change them on its
            // own; Item is passed on as the same reference.
            return
                new Candidate(Word, FoundValue, this.Index, Length, Line, CandidateType, FoundWithLanguages.ToList<string>(), ImpliesCultures.ToList<string>(), CorrectLanguageTo.ToList<string>(), Item);
        }

        #region Candidate Equality
        public override bool Equals(object obj)
        {
            if (obj is Candidate == false)
            {
                return false;
            }
            else
            {
                return this.Equals(obj as Candidate);
            }
        }

        public bool Equals(Candidate other)
        {
            if (this.L != other.L)
            {
                return false;
            }
            if (this.W != other.W)
            {
                return false;
            }
            if (this.T != other.T)
            {
                return false;
            }
            if (this.H != other.H)
            {
                return false;
            }
            if (this.FoundValue != other.FoundValue)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // XOR ignores order: L=3, W=5 and L=5, W=3 (with T=H=0) both hash to 6, and Equals
            // then tells them apart.
            return
                this.L.GetHashCode() ^
                this.W.GetHashCode() ^
                this.T.GetHashCode() ^
                this.H.GetHashCode();
        }

        #endregion Candidate Equality

        #region IEqualityComparer<Candidate> Members

        /// <summary>
        /// Calls x's own Equals, so x must not be null; the comparer instance itself plays no part.
        /// </summary>
        public bool Equals(Candidate x, Candidate y)
        {
            return x.Equals(y);
        }

        public int GetHashCode(Candidate obj)
        {
            return obj.GetHashCode();
        }
        #endregion
    }
}
