/*
 * Holds one document header row: document and external ids, dates, status fields, source and
 * target store ids with their names, amount and product count, with nullable types for values that
 * may be absent, plus two display strings built from the store fields.
 */
using System;


namespace QueryFlow.Model
{
    public class HeaderModel
    {

        public string DOC_ID { get; set; }
        public string EXT_SYSTEM_NO { get; set; }
        public string EXT_DOC_NO { get; set; }
        public DateTime? DOC_DATE { get; set; }
        public DateTime? POSTING_DATE { get; set; }
        public string DOC_STATUS { get; set; }
        public string MEMO { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
        public string STATUS { get; set; }
        public string IS_SYNC { get; set; }
        public int? PRINT_NUM { get; set; }
        public string BASE_ENTRY { get; set; }
        public string MOVEMENT_TYPE_ID { get; set; }
        public string USER_ID { get; set; }
        public string UPDATE_USER_ID { get; set; }
        public string PRODUCT_STORE_ID_TO { get; set; }
        public string PRODUCT_STORE_ID_FROM { get; set; }
        public string PARTY_ID { get; set; }
        public string PARTY_ID_FROM { get; set; }
        public decimal? AMOUNT { get; set; }
        public string STORE_NAME_FROM { get; set; }
        public string STORE_NAME_TO { get; set; }
        public int? PRODUCT_COUNT { get; set; }

        /// <summary>
        /// Joins store id and name with a hyphen, so id 001 and name East give 001-East; a null
        /// part becomes an empty string, and both null give just "-".
        /// </summary>
        public string S_FROM
        {
            get
            {
                return PRODUCT_STORE_ID_FROM + "-" + STORE_NAME_FROM;
            }
        }

        /// <summary>
        /// Same joining as S_FROM, built from PRODUCT_STORE_ID_TO and STORE_NAME_TO.
        /// </summary>
        public string S_TO
        {
            get
            {
                return PRODUCT_STORE_ID_TO + "-" + STORE_NAME_TO;
            }
        }

        

    }
}
