/*
 * Two plain row-holder classes, each storing a selection flag, a list number, text values and a
 * status string set once by the constructor. Every public property reads and writes its private
 * field directly, with no checks, so any int and any string, including null, passes through
 * unchanged.
 */
using System.Windows.Forms;

namespace KCF600
{
    /// <summary>
    /// Row that carries, besides the flag, number and status, a KC600 text plus separate KC621 and
    /// KC631 values.
    /// </summary>
    public class KC600UpdtGridViewData
    {
        bool chkSelected;
        int noListKC600;
        string kc600Infos;
        string vKC621;
        string vKC631;
        string status;

        /// <summary>
        /// The kc621 argument comes before kc631, so callers must pass them in that order even
        /// though the fields are assigned the other way round.
        /// </summary>
        public KC600UpdtGridViewData(bool chkSelect, int noList, string kc600, string kc621, string kc631, string statusString)
        {
            chkSelected = chkSelect;
            noListKC600 = noList;
            kc600Infos = kc600;
            vKC631 = kc631;
            vKC621 = kc621;
            status = statusString;
        }

        public bool ChkSelect
        {
            get { return chkSelected; }
            set { chkSelected = value; }
        }

        public int NoListKC600
        {
            get { return noListKC600; }
            set { noListKC600 = value; }
        }

        public string KC600Infos
        {
            get { return kc600Infos; }
            set { kc600Infos = value; }
        }

        public string KC621
        {
            get { return vKC621; }
            set { vKC621 = value; }
        }

        public string KC631
        {
            get { return vKC631; }
            set { vKC631 = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }
    }
    /// <summary>
    /// Same shape as the update row but without KC621 and KC631, and its text is exposed as
    /// KC600Name instead of KC600Infos.
    /// </summary>
    public class KC600GridViewData
    {
        bool chkSelected;
        int noListKC600;
        string kc600Name;
        string status;
        /// <summary>
        /// Nothing is validated here either; null strings are stored as given.
        /// </summary>
        public KC600GridViewData(bool chkSelect, int noList, string kc600, string statusString)
        {
            chkSelected = chkSelect;
            noListKC600 = noList;
            kc600Name = kc600;
            status = statusString;
        }
        public bool ChkSelect
        {
            get { return chkSelected; }
            set { chkSelected = value; }
        }
        public int NoListKC600
        {
            get { return noListKC600; }
            set { noListKC600 = value; }
        }
        public string KC600Name
        {
            get { return kc600Name; }
            set { kc600Name = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
