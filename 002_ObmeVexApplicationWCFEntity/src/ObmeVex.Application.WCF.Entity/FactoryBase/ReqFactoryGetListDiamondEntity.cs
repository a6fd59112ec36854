/*
 * Carries a paged diamond search: free text, optional Status and Spot, lists of grading values to
 * match, and carat and price bounds.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using ObmeVex.Application.WCF.Entity;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetListDiamondEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
        /// <summary>
        /// Nullable, so a caller can leave Status unset and it arrives as null rather than 0; Spot
        /// below works the same way.
        /// </summary>
        [DataMember]
        public int? Status { get; set; }

        [DataMember]
        public int? Spot { get; set; }

        /// <summary>
        /// Labels and the grading lists that follow are null when the caller sends none, not empty
        /// lists.
        /// </summary>
        [DataMember]
        public List<string> Labels { get; set; }

        [DataMember]
        public List<string> Colors { get; set; }

        [DataMember]
        public List<string> Claritys { get; set; }

        [DataMember]
        public List<string> Cuts { get; set; }

        [DataMember]
        public List<string> Polishs { get; set; }

        [DataMember]
        public List<string> Symmetrys { get; set; }

        [DataMember]
        public List<string> Fluorescences { get; set; }

        [DataMember]
        public List<string> Shapes { get; set; }

        /// <summary>
        /// CaratStart, CaratEnd, PriceStart and PriceEnd are non-nullable decimals, so any bound
        /// the caller omits arrives as 0.
        /// </summary>
        [DataMember]
        public decimal CaratStart { get; set; }

        [DataMember]
        public decimal CaratEnd { get; set; }

        [DataMember]
        public decimal PriceStart { get; set; }

        [DataMember]
        public decimal PriceEnd { get; set; }
    }
}
