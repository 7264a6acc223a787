namespace WorkBench
{
    /// <summary>
    /// Sale details printed on a configuration certificate; kept in tbCertInfo.
    /// </summary>
    public class CertificateDetails
    {
        /// <summary>
        /// Every field starts as an empty string, so an instance made with the parameterless
        /// constructor holds no nulls.
        /// </summary>
        public string custName = "";
        public string custPh = "";
        public string custContact = "";
        public string custPO = "";
        public string distName = "";
        public string distPh = "";
        public string distContact = "";
        public string distInv = "";

        public CertificateDetails() { }

        /// <summary>
        /// Takes the customer fields, then the distributor fields, in field order, and stores each
        /// argument as given.
        /// </summary>
        public CertificateDetails(string custName, string custPh, string custContact, string custPO,
            string distName, string distPh, string distContact, string distInv)
        {
            this.custName = custName;
            this.custPh = custPh;
            this.custContact = custContact;
            this.custPO = custPO;
            this.distName = distName;
            this.distPh = distPh;
            this.distContact = distContact;
            this.distInv = distInv;
        }
    }
}
