/*
 * Short string codes for personal and corporate identity document types, such as regional identity
 * cards, passports, permits and company registration papers.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class IdType
    {
        public const string BusinessRegCert = "BR";
        
        public const string BVI = "BVI";
        
        /// <summary>
        /// CertIncorp and CertIncorp2 hold different values, "CI" and "COI", so code that matches
        /// one of them will not match the other.
        /// </summary>
        public const string CertIncorp = "CI";
        
        public const string CertIncorp2 = "COI";
        
        public const string CompanyRegNo = "CRN";
        
        public const string IDHK = "IDHK";
        
        public const string IDCN = "IDCN";
        
        public const string PassportCN = "PPCN";
        
        public const string IDMC = "IDMC";
        
        public const string PermitCN = "PMCN";
        
        public const string PassportOther = "PPOTH";
    }
}
