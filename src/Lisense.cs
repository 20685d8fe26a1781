/*
 * Holds one license record as ten string values, each kept in a private field and read or replaced
 * through a matching public property that does no checking, trimming or conversion.
 */
namespace GardeLin
{
    public class Lisense
    {
        private string product;

        private string plan;

        private string emailId;

        private string machineId;

        private string serialNo;

        /// <summary>
        /// Start and expiry dates stay as raw strings, so any text is accepted and no order between
        /// them is enforced; comparing them needs parsing elsewhere.
        /// </summary>
        private string startDate;

        private string expireDate;

        /// <summary>
        /// The signature is kept exactly as assigned; nothing in this class computes it or checks
        /// it against the other values.
        /// </summary>
        private string signatureValue;

        private string status;

        private string offLineKey;

        public string Product
        {
            get
            {
                return product;
            }
            set
            {
                product = value;
            }
        }

        public string Plan
        {
            get
            {
                return plan;
            }
            set
            {
                plan = value;
            }
        }

        /// <summary>
        /// These property names differ in style from Product and Plan; renaming any of them changes
        /// the public member name that callers and reflection-based tools see.
        /// </summary>
        public string email_id
        {
            get
            {
                return emailId;
            }
            set
            {
                emailId = value;
            }
        }

        public string machine_id
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        public string serial_no
        {
            get
            {
                return serialNo;
            }
            set
            {
                serialNo = value;
            }
        }

        public string start_date
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        public string expire_date
        {
            get
            {
                return expireDate;
            }
            set
            {
                expireDate = value;
            }
        }

        public string signature
        {
            get
            {
                return signatureValue;
            }
            set
            {
                signatureValue = value;
            }
        }

        /// <summary>
        /// Any string, including null, is accepted as the status.
        /// </summary>
        public string STATUS
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public string OffLineKey
        {
            get
            {
                return offLineKey;
            }
            set
            {
                offLineKey = value;
            }
        }

        /// <summary>
        /// Every field starts as null until its property is set.
        /// </summary>
        public Lisense()
        {
        }
    }
}
