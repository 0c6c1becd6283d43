/*
 * Second step of a four-step registration wizard: it collects the user's kind of business,
 * reprogramming experience and supported vehicle makes, and keeps them in the
 * RegistrationScreen2Data held by UserInformationMgr. The constructor tags each make's check box
 * with a RegistrationSupportedManufacturers value, and that value is the bit position the checked
 * state occupies in a 64-bit mask. LoadControl restores the controls from the stored data. Next
 * validates, writes the data back and moves to screen 3. Back and Cancel leave without writing.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using BelteNia.ExtLib.Collections;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    public partial class RegistrationScreen2 : _LoginPageBase, _IPage
    {
        #region Main

        public RegistrationScreen2(ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen MaF)
        {
            m_LoginMain = MaF;
            InitializeComponent();
            // Must run after InitializeComponent, because the check boxes it tags are created
            // there; WriteData and ReadData rely on those tags.
            SetupCheckBoxValues();
        }

        public override LoginPagesTable CtrlName
        {
            get { return LoginPagesTable.RegistrationScreen2; }
        }

        /// <summary>
        /// Backed by the shared UserInformationMgr instance, so what is written here is still there
        /// when the user comes back from another page.
        /// </summary>
        public RegistrationScreen2Data Data
        {
            get { return UserInformationMgr.Instance.RegScreen.Data2; }
            set{ UserInformationMgr.Instance.RegScreen.Data2 = value; }
        }

        private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            // All three buttons are disabled at once so a second click cannot start another page
            // switch while this one runs.
            btn_Next.Enabled = btn_Back.Enabled = btn_Cancel.Enabled = false;
            BaseForm.DestroyData();
            BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login);
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            btn_Cancel.Enabled = btn_Next.Enabled = btn_Back.Enabled = false;

            if (!ValidateEntry())
            {
                // On failure the buttons come back so the user can correct the highlighted fields
                // and try again.
                btn_Cancel.Enabled = btn_Next.Enabled = btn_Back.Enabled = true;
                return;
            }
            WriteData();

            BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen3);
        }

        /// <summary>
        /// Writes the current control state into Data, creating the object first if none is stored
        /// yet.
        /// </summary>
        private void WriteData()
        {
            if (Data == null)
            {
                Data = new RegistrationScreen2Data();
            }
            if (cmb_RegistrationForm_CompanyFunction.SelectedItem != null)
            {
                Data.DescribeYourBuisness = cmb_RegistrationForm_CompanyFunction.SelectedItem.ToString();
            }
            else
            {
                // With no selection the first entry is stored, which is "Aftermarket Repair Shop"
                // in the designer's order.
                Data.DescribeYourBuisness = cmb_RegistrationForm_CompanyFunction.Items[0].ToString();
            }
            // Stores the position in the experience list, from 0 for "Completely New" to 3 for
            // "Expert", rather than its text.
            Data.SkillLevel = cmb_RegistrationForm_ReprogramLevel.SelectedIndex;

            BitArray ba = new BitArray(64, false);
            for(int i = 0; i < SupportedVehList.Items.Count; i++)
            {
                CheckBoxItem item = (CheckBoxItem)SupportedVehList.Items[i];
                // Each tag is a RegistrationSupportedManufacturers value and serves as the bit
                // index, so checking "Ford Group" (Ford_Group = 4) sets bit 4.
                ba[(int)item.Tag] = item.Checked;
            }
            Data.SupportedVehicles = BitArrayUtils.GetValueFromBitArrayInt64(ba, false, true);
        }

        /// <summary>
        /// Restores the controls from Data and does nothing if Data is null. Check boxes are only
        /// ever set checked here, never cleared.
        /// </summary>
        private void ReadData()
        {
            if (Data != null)
            {
                // The text written by WriteData is used to pick the matching item in the list
                // again.
                cmb_RegistrationForm_CompanyFunction.Text = Data.DescribeYourBuisness;
                cmb_RegistrationForm_ReprogramLevel.SelectedIndex = Data.SkillLevel;

                // The 8 bytes of the stored Int64 become 64 bits, and each bit index is looked up
                // by its enum value.
                BitArray ba = new BitArray(BitConverter.GetBytes(Data.SupportedVehicles));
                // Every enum member is tested, including the heavy-truck values 32 to 48, but
                // matches are looked for only among the SupportedVehList items.
                foreach (RegistrationSupportedManufacturers rsm in Enum.GetValues(typeof(RegistrationSupportedManufacturers)))
                {
                    if (ba[(int)rsm])
                    {
                        foreach (CheckBoxItem cbi in SupportedVehList.Items)
                        {
                            if ((RegistrationSupportedManufacturers)cbi.Tag == rsm)
                            {
                                cbi.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Processes

        /// <summary>
        /// Turns off the validator while this page is not shown.
        /// </summary>
        public void Unload()
        {
            superValidator1.Enabled = false;
        }

        /// <summary>
        /// Called when the page is shown, so earlier answers reappear when the user returns with
        /// Back.
        /// </summary>
        public void LoadControl()
        {
            ReadData();
        }

        #endregion

        private void btn_Back_Click(object sender, EventArgs e)
        {
            btn_Cancel.Enabled = btn_Next.Enabled = btn_Back.Enabled = false;
            // Nothing is written before leaving, so changes made on this page since it was loaded
            // are not kept.
            BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen1, DevComponents.DotNetBar.Controls.eSlideSide.Right);
        }

        /// <summary>
        /// Returns true only if both combo boxes pass their required-field validators and at least
        /// one vehicle in SupportedVehList is checked.
        /// </summary>
        private bool ValidateEntry()
        {
            bool passed = true;

            // Old highlights are cleared first, so a field that is now valid does not stay red
            // from an earlier attempt.
            superValidator1.Highlighter.SetHighlightColor(cmb_RegistrationForm_CompanyFunction, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(cmb_RegistrationForm_ReprogramLevel, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(SupportedVehList, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            // Each check runs even after an earlier one has failed, so all invalid fields are
            // marked in a single pass.
            if (!superValidator1.Validate(cmb_RegistrationForm_CompanyFunction))
                passed = false;
            if (!superValidator1.Validate(cmb_RegistrationForm_ReprogramLevel))
                passed = false;
            if (!superValidator1.Validate(SupportedVehList))
                passed = false;

            //make sure a vehicle is chosen form the list
            bool vehChosen = false;
            foreach (CheckBoxItem cbi in SupportedVehList.Items)
            {
                if (cbi.Checked)
                {
                    //found one thats checked.
                    vehChosen = true;
                }
            }

            if (!vehChosen)
            {
                // SupportedVehList is marked red here by hand when no box is checked.
                superValidator1.Highlighter.SetHighlightColor(SupportedVehList, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                passed = false;
            }

            if (!passed)
                return false;

            return true;
        }

        /// <summary>
        /// cb_V1 to cb_V18 map to enum values 0 to 17; for example cb_V13 gets Porsche, which is
        /// 12.
        /// </summary>
        private void SetupCheckBoxValues()
        {
            cb_V1.Tag = RegistrationSupportedManufacturers.Acura_Honda;
            cb_V2.Tag = RegistrationSupportedManufacturers.Audi_VW;
            cb_V3.Tag = RegistrationSupportedManufacturers.BMW_MINI;
            cb_V4.Tag = RegistrationSupportedManufacturers.Chrysler_Group;
            cb_V5.Tag = RegistrationSupportedManufacturers.Ford_Group;
            cb_V6.Tag = RegistrationSupportedManufacturers.GM_Group;
            cb_V7.Tag = RegistrationSupportedManufacturers.Hyundai_Kia;
            cb_V8.Tag = RegistrationSupportedManufacturers.Jaguar_Land_Rover;
            cb_V9.Tag = RegistrationSupportedManufacturers.Mazda;
            cb_V10.Tag = RegistrationSupportedManufacturers.Mercedes_Benz;
            cb_V11.Tag = RegistrationSupportedManufacturers.Mitsubishi;
            cb_V12.Tag = RegistrationSupportedManufacturers.Nissan_Infiniti;
            cb_V13.Tag = RegistrationSupportedManufacturers.Porsche;
            cb_V14.Tag = RegistrationSupportedManufacturers.SAAB;
            cb_V15.Tag = RegistrationSupportedManufacturers.Subaru;
            cb_V16.Tag = RegistrationSupportedManufacturers.Suzuki;
            cb_V17.Tag = RegistrationSupportedManufacturers.Toyota_Lexus;
            cb_V18.Tag = RegistrationSupportedManufacturers.Volvo;
            
            // The heavy-truck boxes start at 32 to match Allison = 32, so cb_V32 maps to bit 32.
            cb_V32.Tag = RegistrationSupportedManufacturers.Allison;
            cb_V33.Tag = RegistrationSupportedManufacturers.Caterpillar;
            cb_V34.Tag = RegistrationSupportedManufacturers.Cummins;
            cb_V35.Tag = RegistrationSupportedManufacturers.Dana;
            cb_V36.Tag = RegistrationSupportedManufacturers.DetroitDiesel;
            cb_V37.Tag = RegistrationSupportedManufacturers.JohnDeere;
            cb_V38.Tag = RegistrationSupportedManufacturers.Eaton;
            cb_V39.Tag = RegistrationSupportedManufacturers.Freightliner;
            cb_V40.Tag = RegistrationSupportedManufacturers.Hino;
            cb_V41.Tag = RegistrationSupportedManufacturers.International;
            cb_V42.Tag = RegistrationSupportedManufacturers.Isuzu;
            cb_V43.Tag = RegistrationSupportedManufacturers.Kenworth;
            cb_V44.Tag = RegistrationSupportedManufacturers.Mack;
            cb_V45.Tag = RegistrationSupportedManufacturers.Navistar;
            cb_V46.Tag = RegistrationSupportedManufacturers.SAIC;
            cb_V47.Tag = RegistrationSupportedManufacturers.VolvoTruck;
        }
    }
}
