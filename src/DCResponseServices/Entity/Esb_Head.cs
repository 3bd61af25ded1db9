/*
 * Models a nested message in which TRANSACTION holds an ESB_HEAD, an APP_HEAD, a BODY and a string
 * A, and BODY holds a list of REQ entries. Only TRANSACTION carries serialization attributes, and
 * the other classes are plain holders of private string fields. Every field in the file is private
 * and no methods exist, so the types carry no behaviour of their own.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace DCResponseServices.Entity
{
    /// <summary>
    /// DataContractSerializer writes private fields marked DataMember, and with no Order on
    /// DataMember it emits them by name: A, MESSAGE_APP_HEAD, MESSAGE_BODY, then MESSAGE_ESB_HEAD.
    /// The XmlElement Order values instead list the ESB head, app head, body, then A.
    /// </summary>
    [DataContract]
    public class TRANSACTION
    {

        #region 成员
        [DataMember, XmlElement(Order = 4)]
        private string A;
        [DataMember, XmlElement(Order = 1)]
        private ESB_HEAD MESSAGE_ESB_HEAD;
        [DataMember, XmlElement(Order = 2)]
        private APP_HEAD MESSAGE_APP_HEAD;
        [DataMember, XmlElement(Order = 3)]
        private BODY MESSAGE_BODY;
        #endregion
    }


    /// <summary>
    /// Dates, times and sequence numbers in this header are all kept as text rather than parsed
    /// types.
    /// </summary>
    public class ESB_HEAD
    {
        #region 成员
        private string SOURCE_SYSTEM_ID;

        private string ORIGINAL_SYSTEM_ID;

        private string TARGET_SYSTEM_ID;

        private string SERVICE_ID;

        private string SERVICE_VERSION;

        private string SCENES_ID;

        private string SCENES_VERSION;

        private string TRAN_CODE;

        private string COMM_TYPE;

        private string TERMINAL_ID;

        private string CHANNEL_ID;

        private string GLOBAL_SEQ_NO;

        private string SOURCE_SEQ_NO;

        private string SOURCE_MACHINE_DATE;

        private string SOURCE_MACHINE_TIME;

        private string SOURCE_SECURITY_NODE;

        private string TARGET_SECURITY_NODE;

        private string FILE_FLAG;

        private string ESB_EXPAND_CONTENT;
        #endregion
    }

    /// <summary>
    /// The paging values PER_PAGE_NUM and CURR_PAGE_NUM are strings here too, so any arithmetic on
    /// them needs a parse first.
    /// </summary>
    public class APP_HEAD
    {
        #region 成员

        private string BRANCH_CODE;

        private string CORPORATE_CODE;

        private string OPERATOR_ID;

        private string CUSTOMER_ID;

        private string SOURCE_BUSINESS_CODE;

        private string ORIGINAL_BUSINESS_CODE;

        private string SOURCE_TRAN_DATE;

        private string SOURCE_TRAN_TIME;

        private string AUTH_TELLER;

        private string AUTH_FALG;

        private string AUTH_CODE;

        private string AUTH_MSG;

        private string PER_PAGE_NUM;

        private string CURR_PAGE_NUM;

        private string PAGE_UPDOWN_FALG;

        private string APP_EXPAND_CONTENT;

        #endregion
    }

    public class BODY
    {
        #region 成员
        /// <summary>
        /// Nothing in this file creates the list, so it stays null until something assigns it.
        /// </summary>
        private List<REQ> REQUEST;

        #endregion
    }

    public class REQ
    {
        #region 成员

        private string FILE_PATH;

        private string FILE_NAME;

        private string BAT_BUSI_DATE;

        private string BAT_BUSI_SERNO;

        #endregion
    }

}
