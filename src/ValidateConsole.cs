using System;
using System.Windows.Forms;
using KCF600.Properties;

namespace KCF600
{
    /// <summary>
    /// Purpose: Validation console shown in the right panel (KC600 > Validate): one line per
    /// controller of the installation, with "OK" or the message of the program's validation.
    /// </summary>
    public partial class ValidateConsole : UserControl
    {
        public ValidateConsole()
        {
            InitializeComponent();
        }

        public void ValidateConfigurations()
        {
            gvResults.Rows.Clear();
            foreach (DataModels.objKC600_Config kc600 in Util.listKC600)
            {
                string result;
                try
                {
                    result = Util.FinalizeValidation(kc600);
                }
                catch (Exception)
                {
                    // An output or input number that doesn't decode to a card makes the check throw.
                    result = Resources.ReadCfg_Exception;
                }
                gvResults.Rows.Add(kc600.name, result == string.Empty ? "OK" : result);
            }
        }
    }
}
