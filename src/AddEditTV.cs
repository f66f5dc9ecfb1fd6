/*
 * Dialog that builds or edits one scheduled event for an ITimeValueOwner. The event is either ON
 * (value 1) or OFF/relinquish (value 0 or 2), with write and options parts chosen by checkboxes,
 * and is triggered at a clock time or at a signed minute offset tied to rise or set. The
 * constructor disables every trigger radio button. Ticking a checkbox in a group enables that
 * group's radios, and each radio's Checked and Enabled together decide whether its picker, offset
 * box and sign button are usable. btnAdd_Click turns the controls into TimeValue objects: new ones
 * go to the owner through AddTv, and an edited one is changed in place before the owner refreshes.
 */
using System;
using System.Windows.Forms;
using static KCF600.DataModels;
using KCF600.Properties;


namespace KCF600
{
    /// <summary>
    /// The window whose list of events AddEditTV adds to and refreshes: an exception
    /// (AddEditExceptions) or a schedule's day (Schedule).
    /// </summary>
    public interface ITimeValueOwner
    {
        /// <summary>
        /// A true result is read by btnAdd_Click as the owner's limit being reached, and the dialog
        /// then shows Resources.MaximumReached.
        /// </summary>
        bool AddTv(TimeValue newTV);
        /// <summary>
        /// Called only after a saved edit, because the edited TimeValue is changed in place and the
        /// owner has to redraw it.
        /// </summary>
        void FillTVList();
    }

    public partial class AddEditTV : Form
    {
        /// <summary>
        /// Owner given to both constructors; used only in btnAdd_Click.
        /// </summary>
        ITimeValueOwner tvOwner;
        /// <summary>
        /// Stays null in add mode until btnAdd_Click creates a TimeValue. In edit mode it holds the
        /// caller's object, which is overwritten in place.
        /// </summary>
        TimeValue _selectedTv;
        /// <summary>
        /// While set, the checkbox handlers return at once. When one handler ticks or unticks
        /// another checkbox, the nested handler does nothing, and the outer handler computes the
        /// radio enablement once after all changes.
        /// </summary>
        bool checkedChange;  // flag to not leave track of endless loop when setting checkboxes

        public AddEditTV(ITimeValueOwner _tvOwner)
        {
            InitializeComponent();

            tvOwner = _tvOwner;

            // The window icon is chosen by comparing the configured client name with one fixed
            // value.
            if (Settings.Default.clientName == "Braretix")                                        
                    this.Icon = Resources.BraretixLON;                             
            else
                    this.Icon = Resources.Logo_Taldelio;

            rbONTime.Checked = true;
            rbOffTime.Checked = true;

            // All six trigger radios start disabled, which also disables their pickers, offset
            // boxes and sign buttons. A group becomes usable only once one of its checkboxes is
            // ticked.
            rbONTime.Enabled = false;
            rbOnRise.Enabled = false;
            rbOnSet.Enabled = false;
            rbOffTime.Enabled = false;
            rbOffRise.Enabled = false;
            rbOffSet.Enabled = false;

        }

        /// <summary>
        /// Edit mode: runs the basic constructor first, then loads selectedTv into exactly one
        /// group and locks the checkboxes so the kind of event cannot change.
        /// </summary>
        public AddEditTV(ITimeValueOwner _tvOwner, TimeValue selectedTv)
            : this(_tvOwner)
        {
            // The caption and the button text are changed here. btnAdd_Click compares btnAdd.Text
            // with Resources.Add and Resources.Save to tell add mode from edit mode.
            this.Text = Resources.EditTV;

            btnAdd.Text = Resources.Save;

            _selectedTv = selectedTv;

            if (_selectedTv.value == 1)  // ON
            {
                // Ticking chkOn runs its handler, which enables the ON radios, so the radio chosen
                // below can receive its values.
                chkOn.Checked = true;
                chkOptionsOn.Checked = true;

                switch (_selectedTv.valueModifier)
                {
                    // ONLY_OPTIONS keeps just the options checkbox and ONLY_WRITE keeps just
                    // chkOn. In both cases one box stays ticked, so the radios remain enabled.
                    case TimeValue.VALUE_MODIFIER_ONLY_OPTIONS:
                        chkOn.Checked = false;
                        break;
                    case TimeValue.VALUE_MODIFIER_ONLY_WRITE:
                        chkOptionsOn.Checked = false;
                        break;
                }

                chkOn.Enabled = false;
                chkOptionsOn.Enabled = false;

                this.gbOff.Enabled = false;

                // 0 is a clock time; 1 and 2 are offsets for rise and set. The offset's sign goes
                // onto the sign button and its size into the box, so -15 shows as "-" and "15".
                switch (_selectedTv.typeSunSetRise)
                {
                    case 0:
                        rbONTime.Checked = true;
                        tpOnTime.Value = _selectedTv.time;
                        break;
                    case 1:
                        rbOnRise.Checked = true;
                        btnOnRisePM.Text = _selectedTv.offset < 0 ? "-" : "+";
                        txtOnRise.Text = Math.Abs(_selectedTv.offset).ToString();
                        break;
                    case 2:
                        rbOnSet.Checked = true;

                        btnOnSetPM.Text = _selectedTv.offset < 0 ? "-" : "+";
                        txtOnSet.Text = Math.Abs(_selectedTv.offset).ToString();        
                        break;
                }
                // The ON case returns here, so the OFF/relinquish code below runs only for other
                // values.
                return;
            }
            else  if (_selectedTv.value == 0 )  // OFF
            {                
                // chkOff's handler unticks chkRelinq, ticks chkOptionsOff and enables the OFF
                // radios. Any value other than 0 or 1 is shown as relinquish.
                chkOff.Checked = true;                
            }
            else 
            {
                chkRelinq.Checked = true;                
            }
            chkOptionsOff.Checked = true;

            switch (_selectedTv.valueModifier)
            {
                case TimeValue.VALUE_MODIFIER_ONLY_OPTIONS:
                    // Both OFF and relinquish are cleared for ONLY_OPTIONS. chkOptionsOff stays
                    // ticked, so the OFF radios stay enabled.
                    chkOff.Checked =false;
                    chkRelinq.Checked = false;                    
                    break;
                case TimeValue.VALUE_MODIFIER_ONLY_WRITE:
                    chkOptionsOff.Checked = false;
                    break;
            }

            chkRelinq.Enabled = false;
            chkOff.Enabled = false;            
            chkOptionsOff.Enabled = false;
			this.gbOn.Enabled = false;

            switch (_selectedTv.typeSunSetRise)
            {
                case 0:
                    rbOffTime.Checked = true;
                    tpOffTime.Value = _selectedTv.time;
                    break;
                case 1:
                    rbOffRise.Checked = true;
                    btnOffRisePM.Text = _selectedTv.offset < 0 ? "-" : "+";
                    txtOffRise.Text = Math.Abs(_selectedTv.offset).ToString();
                    break;
                case 2:
                    rbOffSet.Checked = true;
                    btnOffSetPM.Text = _selectedTv.offset < 0 ? "-" : "+";
                    txtOffSet.Text = Math.Abs(_selectedTv.offset).ToString();
                    break;
            }
        }

        private void AddEditTV_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing when no checkbox is ticked. In add mode, one click can add two events: one
        /// from the ON group and one from the OFF group, each in its own new TimeValue. In edit
        /// mode only the group loaded by the constructor is enabled.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (chkOn.Checked || chkOptionsOn.Checked || chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked)
            {
                if (chkOn.Checked || chkOptionsOn.Checked)
                {
                    
                    if (btnAdd.Text == Resources.Add)
                        _selectedTv = new TimeValue();

                    _selectedTv.value = 1;

                    // The options part wins the check: options unticked gives ONLY_WRITE, options
                    // ticked with chkOn unticked gives ONLY_OPTIONS, and both ticked gives 0.
                    if (chkOptionsOn.Checked == false)
                        _selectedTv.valueModifier = TimeValue.VALUE_MODIFIER_ONLY_WRITE;
                    else if (chkOn.Checked == false)
                        _selectedTv.valueModifier = TimeValue.VALUE_MODIFIER_ONLY_OPTIONS;
                    else
                        _selectedTv.valueModifier = 0;

                    if (rbONTime.Checked)
                    {
                        _selectedTv.typeSunSetRise = 0;
                        // Only hour and minute are kept, on the fixed date 2000-01-01 with zero
                        // seconds, so the picker's own date is ignored.
                        _selectedTv.time = new DateTime(2000, 1, 1, tpOnTime.Value.Hour, tpOnTime.Value.Minute, 00);
                    }
                    else if (rbOnRise.Checked)
                    {
                        _selectedTv.typeSunSetRise = 1;
                        // The box holds the offset's size and the button its sign. "15" with "-"
                        // stores -15, and any button text other than "-" counts as positive.
                        _selectedTv.offset = Convert.ToInt32(txtOnRise.Text) * ((btnOnRisePM.Text == "-") ? -1 : 1);
                    }
                    else
                    {
                        _selectedTv.typeSunSetRise = 2;
                        _selectedTv.offset = Convert.ToInt32(txtOnSet.Text) * ((btnOnSetPM.Text == "-") ? -1 : 1);
                    }

                    // If the owner reports its limit, the OFF group is skipped too and the dialog
                    // stays open.
                    if (btnAdd.Text == Resources.Add && tvOwner.AddTv(_selectedTv))
                    {
                        MessageBox.Show(Resources.MaximumReached);
                        return;
                    }
                }
                if (chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked)
                {
                    if (btnAdd.Text == Resources.Add)
                        _selectedTv = new TimeValue();

                    // Value is 0 when OFF is ticked or when only options is ticked. It is 2 only
                    // when relinquish is ticked. Example: chkRelinq alone gives 2; chkOptionsOff
                    // alone gives 0.
                    _selectedTv.value = (chkOff.Checked || (!chkOff.Checked && !chkRelinq.Checked)) ? 0 : 2;
                    if (chkOptionsOff.Checked == false)
                        _selectedTv.valueModifier = TimeValue.VALUE_MODIFIER_ONLY_WRITE;
                    else if (chkOff.Checked == false && chkRelinq.Checked == false)
                        _selectedTv.valueModifier = TimeValue.VALUE_MODIFIER_ONLY_OPTIONS;
                    else
                        _selectedTv.valueModifier = 0;

                    if (rbOffTime.Checked)
                    {
                        _selectedTv.typeSunSetRise = 0;
                        _selectedTv.time = new DateTime(2000, 1, 1, tpOffTime.Value.Hour, tpOffTime.Value.Minute, 00);
                    }
                    else if (rbOffRise.Checked)
                    {
                        _selectedTv.typeSunSetRise = 1;
                        _selectedTv.offset = Convert.ToInt32(txtOffRise.Text) * ((btnOffRisePM.Text == "-") ? -1 : 1);
                    }
                    else
                    {
                        _selectedTv.typeSunSetRise = 2;
                        _selectedTv.offset = Convert.ToInt32(txtOffSet.Text) * ((btnOffSetPM.Text == "-") ? -1 : 1);
                    }

                    // Unlike the ON branch, this one does not return. Add mode falls through to
                    // the end with the dialog still open.
                    if (btnAdd.Text == Resources.Add && tvOwner.AddTv(_selectedTv))
                    {
                        MessageBox.Show(Resources.MaximumReached);
                    }
                }
                
                // Only edit mode refreshes the owner and closes. In add mode the dialog stays open
                // so more events can be entered.
                if (btnAdd.Text == Resources.Save)
                {
                    tvOwner.FillTVList();
                    this.Close();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region radiobuttoncheckedchange

        /// <summary>
        /// Checking the time radio disables every offset control in the OFF group. Rise and set
        /// only manage their own box and sign button.
        /// </summary>
        private void rbOffTime_CheckedChanged(object sender, EventArgs e)
        {
            this.tpOffTime.Enabled = this.rbOffTime.Checked;
            if (this.rbOffTime.Checked)
            {
                this.txtOffRise.Enabled = false; 
                this.txtOffSet.Enabled = false;  
                this.btnOffSetPM.Enabled = false; 
                this.btnOffRisePM.Enabled = false;                
            }
        }

        private void rbOffRise_CheckedChanged(object sender, EventArgs e)
        {            
            this.txtOffRise.Enabled = this.rbOffRise.Checked;            
            this.btnOffRisePM.Enabled= this.rbOffRise.Checked;
        }

        private void rbOffSet_CheckedChanged(object sender, EventArgs e)
        {
            this.txtOffSet.Enabled = this.rbOffSet.Checked;
            this.btnOffSetPM.Enabled = this.rbOffSet.Checked;
        }

        private void rbONTime_CheckedChanged(object sender, EventArgs e)
        {
            this.tpOnTime.Enabled = this.rbONTime.Checked;
            if (this.rbONTime.Checked)
            {
                this.txtOnRise.Enabled = false; 
                this.txtOnSet.Enabled = false;  
                this.btnOnRisePM.Enabled = false; 
                this.btnOnSetPM.Enabled = false;                
            }
        }

        private void rbOnRise_CheckedChanged(object sender, EventArgs e)
        {            
            this.txtOnRise.Enabled = this.rbOnRise.Checked;            
            this.btnOnRisePM.Enabled= this.rbOnRise.Checked;
        }

        private void rbOnSet_CheckedChanged(object sender, EventArgs e)
        {
            this.txtOnSet.Enabled = this.rbOnSet.Checked;
            this.btnOnSetPM.Enabled = this.rbOnSet.Checked;
        }

        #endregion

        #region PM buttons

        /// <summary>
        /// The button's text is the sign's only state. Each click switches between "-" and "+", and
        /// any other text becomes "-".
        /// </summary>
        private void btnOnRisePM_Click(object sender, EventArgs e)
        {
            if (btnOnRisePM.Text == "-")
                btnOnRisePM.Text = "+";
            else
                btnOnRisePM.Text = "-";        
        }

        private void btnOnSetPM_Click(object sender, EventArgs e)
        {
            if (btnOnSetPM.Text == "-")
                btnOnSetPM.Text = "+";
            else
                btnOnSetPM.Text = "-";
        }

        private void btnOffRisePM_Click(object sender, EventArgs e)
        {
            if (btnOffRisePM.Text == "-")
                btnOffRisePM.Text = "+";
            else
                btnOffRisePM.Text = "-";
        }

        private void btnOffSetPM_Click(object sender, EventArgs e)
        {
            if (btnOffSetPM.Text == "-")
                btnOffSetPM.Text = "+";
            else
                btnOffSetPM.Text = "-";        
        }

        #endregion

        #region Checkboxchecked

        /// <summary>
        /// Ticking chkOn also ticks chkOptionsOn. Unticking chkOn leaves the options box unchanged.
        /// The ON radios stay enabled while either box is ticked.
        /// </summary>
        private void chkOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkedChange)
            {
                checkedChange = true;

                if (chkOn.Checked) //can not be ON without options
                    chkOptionsOn.Checked = true;

                rbONTime.Enabled =  chkOn.Checked || chkOptionsOn.Checked;                
                rbOnRise.Enabled =  chkOn.Checked || chkOptionsOn.Checked;                
                rbOnSet.Enabled = chkOn.Checked || chkOptionsOn.Checked;                

                checkedChange = false;
            }            
        }

        private void chkOptionsOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkedChange)
            {
                checkedChange = true;

                rbONTime.Enabled = chkOn.Checked || chkOptionsOn.Checked;                
                rbOnRise.Enabled = chkOn.Checked || chkOptionsOn.Checked;                
                rbOnSet.Enabled = chkOn.Checked || chkOptionsOn.Checked;

                checkedChange = false;
            }  
        }


        /// <summary>
        /// The picker is usable only when its radio is both enabled and checked. These
        /// EnabledChanged handlers cover changes to the enabled state, and the CheckedChanged
        /// handlers cover changes to the checked state.
        /// </summary>
        private void rbONTime_EnabledChanged(object sender, EventArgs e)
        {
            if (rbONTime.Enabled == false)
                tpOnTime.Enabled = false;
            else
                tpOnTime.Enabled = rbONTime.Checked;        
        }

        /// <summary>
        /// Disabling the radio disables its offset box and sign button. Re-enabling it restores
        /// them only if this radio is the checked one.
        /// </summary>
        private void rbOnRise_EnabledChanged(object sender, EventArgs e)
        {
            if (rbOnRise.Enabled == false)
            {
                btnOnRisePM.Enabled = false;
                txtOnRise.Enabled = false;
            }
            else
            {
                btnOnRisePM.Enabled = rbOnRise.Checked;
                txtOnRise.Enabled = rbOnRise.Checked;
            }
        }

        private void rbOnSet_EnabledChanged(object sender, EventArgs e)
        {
            if (rbOnSet.Enabled == false)
            {
                btnOnSetPM.Enabled = false;
                txtOnSet.Enabled = false;
            }
            else
            {
                btnOnSetPM.Enabled = rbOnSet.Checked;
                txtOnSet.Enabled = rbOnSet.Checked;
            }
        }


        /// <summary>
        /// OFF and relinquish cannot both be ticked: ticking OFF unticks relinquish and forces
        /// options on. Because checkedChange is set, the nested handlers do nothing, and the radios
        /// are enabled once, after all the changes.
        /// </summary>
        private void chkOff_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkedChange)
            {
                checkedChange = true;

                if (chkOff.Checked) //relinq can not bec to gether with off
                {
                    chkRelinq.Checked = false;
                    chkOptionsOff.Checked = true;
                }
                

                rbOffTime.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;                
                rbOffRise.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;                
                rbOffSet.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;
                
                
                checkedChange = false;
            }        
        }

        /// <summary>
        /// Mirror of chkOff_CheckedChanged: ticking relinquish unticks OFF and ticks options.
        /// </summary>
        private void chkRelinq_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkedChange)
            {
                checkedChange = true;
             
                if (chkRelinq.Checked) //relinq can not bec to gether with off
                {                    
                    chkOff.Checked = false;
                    chkOptionsOff.Checked = true;
                }

                rbOffTime.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;                
                rbOffRise.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;                
                rbOffSet.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;
                
                
                checkedChange = false;
            }        
        }

        /// <summary>
        /// Unticking options alone does not untick OFF or relinquish. The radios stay enabled while
        /// any of the three boxes is ticked.
        /// </summary>
        private void chkOptionsOff_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkedChange)
            {
                checkedChange = true;

                rbOffTime.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;                
                rbOffRise.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;                
                rbOffSet.Enabled = chkOff.Checked || chkRelinq.Checked || chkOptionsOff.Checked;   
                                
                checkedChange = false;
            }
        }

        private void rbOffTime_EnabledChanged(object sender, EventArgs e)
        {
            if (rbOffTime.Enabled == false)
                tpOffTime.Enabled = false;
            else
                tpOffTime.Enabled = rbOffTime.Checked;
        }

        private void rbOffRise_EnabledChanged(object sender, EventArgs e)
        {
            if (rbOffRise.Enabled == false)
            {
                btnOffRisePM.Enabled = false;
                txtOffRise.Enabled = false;
            }
            else
            {
                btnOffRisePM.Enabled = rbOffRise.Checked;
                txtOffRise.Enabled = rbOffRise.Checked;
            }
        }

        private void rbOffSet_EnabledChanged(object sender, EventArgs e)
        {
            if (rbOffSet.Enabled == false)
            {
                btnOffSetPM.Enabled = false;
                txtOffSet.Enabled = false;
            }
            else
            {
                btnOffSetPM.Enabled = rbOffSet.Checked;
                txtOffSet.Enabled = rbOffSet.Checked;
            }

        }

        #endregion

        #region TextBox Values

        /// <summary>
        /// Normalises the box when focus leaves. Negative numbers, non-numeric text, empty text and
        /// values too large for Int32 all become "0", because Convert.ToInt32 throws on the last
        /// three. For example, "-5" and "abc" both become "0", while "20" stays. The sign comes
        /// only from the sign button.
        /// </summary>
        private void txtOnRise_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtOnRise.Text) < 0)
                    txtOnRise.Text = "0";
            }
            catch (Exception)
            {
                txtOnRise.Text = "0";
            }
        }

        /// <summary>
        /// Same rule as txtOnRise_Leave, applied to the ON set offset.
        /// </summary>
        private void txtOnSet_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtOnSet.Text) < 0)
                    txtOnSet.Text = "0";
            }
            catch (Exception)
            {
                txtOnSet.Text = "0";
            }
        }

        /// <summary>
        /// Same rule as txtOnRise_Leave, applied to the OFF rise offset.
        /// </summary>
        private void txtOffRise_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtOffRise.Text) < 0)
                    txtOffRise.Text = "0";
            }
            catch (Exception)
            {
                txtOffRise.Text = "0";
            }
        }

        /// <summary>
        /// Same rule as txtOnRise_Leave, applied to the OFF set offset.
        /// </summary>
        private void txtOffSet_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtOffSet.Text) < 0)
                    txtOffSet.Text = "0";
            }
            catch (Exception)
            {
                txtOffSet.Text = "0";
            }
        }

        #endregion

     
    }
}
