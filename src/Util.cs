/*
 * Loads, checks and saves the XML configuration of one lighting controller, and keeps the pool of
 * special-day calendars that every configuration shares. ParseKC600Config reads a file into an
 * objKC600_Config through one Parse helper per section. The helpers run in a fixed order because
 * later sections check their references against lists that earlier sections filled. After parsing
 * it writes default texts, sorts lists and runs cross-section checks, and it reports every failure
 * as a resource message string, with the empty string meaning success. SaveKC600ConfigToDisk
 * writes the same element names back, so a saved file loads again. The static lists listKC600 and
 * listSpecialDates are shared state: the first feeds the controller-name clash check, and the
 * second is filled by ReadSpecialDaysFromDisk and ParseCalendars and read when schedules resolve
 * calendar references.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using KCF600;
using static KCF600.DataModels;

namespace KCF600
{
    /// <summary>
    /// Has no instance state. Callers use its static members directly, so every caller works on the
    /// same listKC600 and listSpecialDates, and whatever ReadSpecialDaysFromDisk loads is seen by
    /// every later ParseKC600Config call.
    /// </summary>
    public class Util
    {
        public const int MAX_NUMBER_OF_KC600 = 128;
        public const int MAX_NUMBER_OF_GROUPS = 80;
        /// <summary>
        /// Group IDs count up from this value. With MAX_NUMBER_OF_GROUPS (80) the accepted span is
        /// 99001 to 99080, the range ParseGroupOutputs enforces with the same numbers written as
        /// literals. Default group descriptions keep only groupID % 100, so 99017 is shown as group
        /// 17.
        /// </summary>
        public const int IDX_OF_FIRST_GROUP = 99001;
        public const int MAX_NUMBER_OF_SCHEDULES = 20;
        /// <summary>
        /// Bounds calendar instance numbers (1 to 80) in both ParseCalendars and
        /// ReadSpecialDaysFromDisk, and also the size of listSpecialDates. ParseCalendars refuses
        /// to grow the pool past it, and ReadSpecialDaysFromDisk trims the list back to it.
        /// </summary>
        public const int MAX_NUMBER_OF_CALENDARS = 80;
        public const int MAX_NUMBER_OF_EXCEPTIONS_PER_SCHEDULE = 50;
        /// <summary>
        /// ParseKC600Params also uses this value as the upper bound it accepts for apduRetries, so
        /// changing it changes that accepted range as well.
        /// </summary>
        public const int MAX_NUMBER_OF_EVENTS_IN_A_DAY = 10;
        public const int MAX_NUMBER_OF_GROUPS_CTRL_BY_SCHEDULE = 23;
        /// <summary>
        /// ParseKamBinaryInputs reads at most this many kamBinaryInput elements and drops any
        /// further ones without an error message.
        /// </summary>
        public const int MAX_NUMBER_OF_KAM_INPUTS = 80;
        /// <summary>
        /// First instance number of each object family. writeObjectsDefaultNames subtracts the base
        /// and adds 1 to get the 1-based number shown in default descriptions. For example, a lamp
        /// with instanceNb 30005 gives 30005 - 30001 + 1 = 5, which is written as Lamp #05.
        /// </summary>
        public const int IDX_OF_FIRST_KAM_INPUT = 20001;
        public const int IDX_OF_FIRST_LAMP_OUT = 30001;
        public const int IDX_OF_FIRST_SCENE_OUT = 31001;
        public const int IDX_OF_FIRST_SETPOINT = 32001;
        public const int IDX_OF_FIRST_LIGHTLVL = 40001;

        /// <summary>
        /// Value a lamp's relayInstanceNb or a scene's occupancySensor may hold in place of a real
        /// instance number. When a field equals it, the parsers skip the check that the referenced
        /// output or input exists, and the value is saved and reloaded unchanged.
        /// </summary>
        public const int RELAYINSTANCE_NONE = 4194303;
        public const int IDX_OF_FIRST_SCHEDULE = 1;

        public const int LOWEST_BYPASS_OPT_PRIOR = 5;
        /// <summary>
        /// Code for the top priority level. A schedule keeps priorities 1 to 16 or exactly this
        /// value and falls back to it for anything else. An input request saves it as the text
        /// "Highest Priority" and reloads any priority text containing "high" as this value.
        /// </summary>
        public const int HIGHEST_PRIORITY = 240;

        public const string SPECIAL_DAYS_FILENAME = @"\SpecialDays.xml";

        /// <summary>
        /// Text for the option codes held in the 2x4 option arrays: code 0 is "reset", 1 is "set"
        /// and 2 is "keep". The parsers turn text into its index with Array.IndexOf, and the save
        /// path indexes this array with the stored code, so the order of these three entries is
        /// part of the file format.
        /// </summary>
        private static string[] setReset = { "reset", "set", "keep" };
        /// <summary>
        /// Controllers already loaded. ParseKC600Config only reads this list, to reject a
        /// controller name that another entry with a different instanceNb already uses.
        /// </summary>
        public static List<objKC600_Config> listKC600 = new List<objKC600_Config>();
        /// <summary>
        /// Global calendar pool shared by every configuration. ReadSpecialDaysFromDisk fills or
        /// replaces it, ParseCalendars adds calendars it does not yet hold, ParseSchedules requires
        /// each calendar reference to exist in it, and CheckIfNewCalendarRefIsNeeded copies entries
        /// from it into a configuration's calendarsCfg.
        /// </summary>
        public static List<objCalendar> listSpecialDates = new List<objCalendar>();

        public static string[] timeZones = new string[]
        {
            "NST03:30NDT02:30,M3.2.0/00:01,M11.1.0/00:01",
            "AST04ADT03,M3.2.0/2,M11.1.0/2",
            "EST05EDT04,M3.2.0/2,M11.1.0/2",
            "CST06CDT05,M3.2.0/2,M11.1.0/2",
            "MST07MDT6,M3.2.0/2,M11.1.0/2",
            "CST06",
            "PST08PDT07,M3.2.0/2,M11.1.0/2",
            "EST05EDT04,M3.2.0/2,M11.1.0/2",
            "CST06CDT05,M3.2.0/2,M11.1.0/2",
            "MST07MDT06,M3.2.0/2,M11.1.0/2",
            "MST07",
            "PST08PDT07,M3.2.0/2,M11.1.0/2",
            "AKST09AKDT08,M3.2.0/2,M11.1.0/2",
            "usae10usad09,M3.2.0/2,M11.1.0/2",
            "HST10"                      
        };

        /// <summary>
        /// Codes held in TimeValue.typeSunSetRise. The save path writes a "time" element only for
        /// FIXED_TIME and an "offset" element for every other code. The same value 0 is also
        /// compared with an exception schedule's caltype when that schedule is saved.
        /// </summary>
        public enum TimeValueType
        {
            FIXED_TIME = 0,
            SUNRISE = 1,
            SUNSET = 2
        }

        /// <summary>First index of the 2x4 option arrays: the request that the options apply to.</summary>
        public enum BACNET_REQ_TYPE
        {
            REQ_OFF = 0,
            REQ_ON = 1
        }

        /// <summary>Second index of the 2x4 option arrays.</summary>
        public enum RAM_EVENT_OPTS_FLAGS
        {
            OPT_FLAG_WARNING_EN = 0,
            OPT_FLAG_TOE_EN = 1,
            OPT_FLAG_ON_ONLY = 2,
            OPT_FLAG_OFF_ONLY = 3
        }

        /// <summary>Values of commConfig.commPortType.</summary>
        public enum COMM_PORT_TYPES
        {
            SERIAL_232 = 0,
            BAC_IP = 1,
            BAC_MS_TP = 2
        }

        /// <summary>
        /// Queries WMI for disk drives and returns the trimmed SerialNumber of the first drive that
        /// reports one. It returns an empty string when the query succeeds but no drive has a
        /// serial, and a fixed literal string when the query throws, so the two outcomes can be
        /// told apart.
        /// </summary>
        public static string getHDSerial()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_DiskDrive");
                // searcher.Get() runs the WMI query. Drives are visited in the order WMI returns
                // them, and the first non-null SerialNumber ends the search, so other drives are
                // never examined.
                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    if (wmi_HD["SerialNumber"] != null)
                    {
                        return wmi_HD["SerialNumber"].ToString().Trim();
                    }
                }
            }
            catch (System.Exception)
            {
                return "qwerty";
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts a IP address in string format to a ind array (4 bytes)
        /// </summary>
        /// <param name="sNetAddr">the IP address to convert</param>
        /// <param name="iNetAddr">the destination array; should have 4 members</param>
        /// <param name="hex">true if it's hexadecimal format</param>
        public static void ConvertAddrStringToByteArray(string sNetAddr, byte[] iNetAddr, bool hex)
        {

            // Only the first four dot-separated parts are read and any further parts are ignored.
            // Fewer than four parts throws IndexOutOfRangeException, a part above 255 (above FF in
            // hex mode) throws OverflowException, and iNetAddr must hold at least four bytes,
            // because the method writes into it and returns nothing.
            string[] addrStr = sNetAddr.Split('.');

            // In hex mode each part is read as base 16, so "FF" gives 255 and "1A" gives 26. In
            // decimal mode the same "1A" would throw FormatException.
            if (hex)
            {
                iNetAddr[0] = Byte.Parse(addrStr[0], System.Globalization.NumberStyles.HexNumber);
                iNetAddr[1] = Byte.Parse(addrStr[1], System.Globalization.NumberStyles.HexNumber);
                iNetAddr[2] = Byte.Parse(addrStr[2], System.Globalization.NumberStyles.HexNumber);
                iNetAddr[3] = Byte.Parse(addrStr[3], System.Globalization.NumberStyles.HexNumber);
            }
            else
            {

                iNetAddr[0] = Byte.Parse(addrStr[0]);
                iNetAddr[1] = Byte.Parse(addrStr[1]);
                iNetAddr[2] = Byte.Parse(addrStr[2]);
                iNetAddr[3] = Byte.Parse(addrStr[3]);
            }

        }

        /// <summary>
        /// Sets entries of boolArray from a string of '0' and '1' characters whose rightmost
        /// character is bit 0. It only ever sets entries to true and never clears one, so the array
        /// should arrive all false; ParseGroupOutputList passes a freshly allocated array.
        /// boolArray must be at least as long as the string.
        /// </summary>
        public static void BinToBoolArray(string binaryNumber, bool[] boolArray)
        {

            // The loop runs over the whole Length, so every character counts as a bit position,
            // including a space. A space left in the text would shift every higher bit by one,
            // which is why ParseGroupOutputList strips spaces before calling.
            for (int i = 0; i <= (binaryNumber.Length - 1); i++)
            {
                if (binaryNumber[i] == '1')
                {
                    // Character i goes to index Length-1-i, so "0101" (Length 4) sets index 3-1 =
                    // 2 from i = 1 and index 3-3 = 0 from i = 3. Characters other than '1' leave
                    // their entry as it was.
                    boolArray[binaryNumber.Length - 1 - i] = true;
                }
            }
        }

        /// <summary>
        /// Builds the text form that BinToBoolArray reads back. Bits are written from index
        /// nbOuts-1 down to 0, so the most significant bit comes first. With 16 bits, for example
        /// bits 15 and 0 set, the result is "10000000 00000001", 17 characters because of the
        /// space. With 8 bits the result is 8 characters with no space.
        /// </summary>
        public static string BoolArrayToBinary(bool[] boolArray, int nbOuts)
        {
            string strBit = "";
            for (int i = (nbOuts - 1); i >= 0; i--)
            {
                // The space goes in front of bit 7 only when bit 7 is not the first bit written.
                // So 16 bits get one space, 8 bits get none, and with fewer than 8 bits i never
                // reaches 7. ParseGroupOutputList relies on the resulting length of 17 to mark a
                // card as having 16 outputs.
                if (i == 7 && i != (nbOuts - 1))
                {
                    strBit = string.Concat(strBit, ' ');
                }

                if (boolArray[i] == true)
                {
                    strBit = string.Concat(strBit, '1');
                }
                else
                {
                    strBit = string.Concat(strBit, '0');
                }
            }

            return strBit;
        }

        /// <summary>
        /// Checks an instance number against the numbering of on-board points and card points.
        /// On-board outputs 1 to 16 and on-board inputs 1 to 2 pass at once. A number of three or
        /// more digits is read as a card ID followed by a two-digit point number, and it passes
        /// when the card ID is 1 to 15 and the point is 1 to 16.
        /// </summary>
        public static bool ValidateModbuscardInstanceNb(UInt32 idToValidate, bool isOutput)
        {

            // if card ID is from A01L1 to A01L16 it's valid
            if (isOutput)
            {
                if (idToValidate <= 16 && idToValidate >= 1)
                {
                    return true;
                }
            }

            if (!isOutput)
            {
                if (idToValidate <= 2 && idToValidate >= 1)
                {
                    return true;
                }
            }

            // if card ID is from 101 to 1516 it's valid
            int cardID = Convert.ToInt16(idToValidate.ToString().Substring(0, (idToValidate.ToString().Length) - 2));
            int inputNb = Convert.ToInt16(idToValidate.ToString().Substring((idToValidate.ToString().Length) - 2, 2));
            // The last two decimal digits give the point and all earlier digits give the card. So
            // 1516 is card 15, point 16 and passes, 1517 fails on point 17, and 1601 fails on card
            // 16. FinalizeValidation splits numbers the same way to find a point's card.
            if (cardID <= 15 && cardID >= 1 && inputNb <= 16 && inputNb >= 1)
            {
                return true;
            }

            // card ID is invalid
            return false;
        }

        //Generates the names of sequential objects
        private static void writeObjectsDefaultNames(objKC600_Config kc600)
        {
            // The language is English (0) when app_language equals "English" and French (1) for
            // any other value, so num is only 0 or 1 and one of the two cases below runs. The code
            // is stored in defaultLangForStrings before any text is written. Each text is replaced
            // only where its useDef or BasedOnModel flag is set, so texts the user entered survive
            // a reload. The controller's own name is the only name this method changes.
            int num = (Properties.Settings.Default.app_language == "English") ? 0 : 1;
            // Counts outputs in list order. This method runs before orderObjectsByID, so at this
            // point outputCfg is still in the order the bacBinaryOutput elements appear in the
            // file.
            int outputPosition = 1;
            kc600.defaultLangForStrings = Convert.ToByte(num);
            switch (num)
            {
                default:
                    return;
                case 0:
                    if (kc600.useDefName)
                    {
                        // The default controller name, and below it the location text, depend on
                        // the clientName setting. The description text does not.
                        if (Properties.Settings.Default.clientName == "Braretix")
                        {
                            kc600.name = "ECB-Light-Controler - " + kc600.instanceNb;
                        }
                        else
                        {
                            kc600.name = "KC600 Lighting Ctrl - " + kc600.instanceNb;
                        }

                    }
                    if (kc600.useDefDescr)
                    {
                        kc600.description = "Controls up to 66 inputs/switches, 64 outputs/relays";
                    }
                    if (kc600.useDefLoc)
                    {
                        if (Properties.Settings.Default.clientName == "Braretix")
                        {
                            kc600.location = "Indicate here where the ECB Controller is installed";
                        }
                        else
                        {
                            kc600.location = "Indicate here where the KC600 is installed";
                        }
                        
                    }
                    //write default names
                    //inputs
                    foreach (var input in kc600.inputCfg)
                    {
                        // Inputs 1 and 2 are on-board. Any other instanceNb holds the card ID in
                        // the digits before the last two and the point in the last two. For
                        // example, 1503 gives point 1503 % 100 = 3 and card 1503 / 100 = 15,
                        // written as "Input #03 on card ... ID: 15".
                        if (input.useDefDescr)
                        {
                            if (input.instanceNb <= 2)
                            {
                                // The on-board format string never uses argument {1}.
                                // string.Format allows unused arguments, so both branches can pass
                                // the same three values.
                                input.description = string.Format("Input #{0:00} on KC600-{2}", (input.instanceNb % 100), (input.instanceNb / 100), kc600.instanceNb);
                            }
                            else
                            {
                                input.description = string.Format("Input #{0:00} on card KC621 with ID: {1:00} on KC600-{2}", (input.instanceNb % 100), (input.instanceNb / 100), kc600.instanceNb);
                            }

                        }
                    }
                    //KAMELEON inputs or buttons
                    foreach (var kamInput in kc600.kamInputCfg)
                    {
                        if (kamInput.useDefDescr)
                        {
                            // Kam buttons are numbered from IDX_OF_FIRST_KAM_INPUT, so instanceNb
                            // 20001 is shown as button #01 and 20012 as #12.
                            kamInput.description = string.Format("Button with ID #{0:00} on an external switch", kamInput.instanceNb - IDX_OF_FIRST_KAM_INPUT + 1);
                        }
                    }

                    //outputs
                    foreach (var output in kc600.outputCfg)
                    {
                        // The output number comes from outputPosition, not from instanceNb, so an
                        // output with instanceNb 1203 that is fifth in the file is described as
                        // Output #05.
                        if (output.useDefDescr)
                        {
                            // outputPosition counts every output, renamed or not, so the number shown is
                            // the output's position in outputCfg, not its instanceNb.
                            output.description = string.Format("Output #{0:00} in lighting control panel", outputPosition);
                        }
                        outputPosition++;
                    }

                    //lamps
                    foreach (var lamp in kc600.lampOutsCfg)
                    {
                        if (lamp.useDefDescr)
                        {
                            lamp.description = string.Format("Lamp #{0:00} in lighting control panel", lamp.instanceNb - IDX_OF_FIRST_LAMP_OUT + 1);
                        }
                    }

                    //scenes
                    foreach (var scene in kc600.sceneOutsCfg)
                    {
                        if (scene.useDefDescr)
                        {
                            // Scenes count from IDX_OF_FIRST_SCENE_OUT, so instanceNb 31012 is
                            // described as Scene #12.
                            scene.description = string.Format("Scene #{0:00} in lighting control panel", scene.instanceNb - IDX_OF_FIRST_SCENE_OUT + 1);
                        }
                    }

                    //setpoints
                    foreach (var setpoint in kc600.setPointsCfg)
                    {
                        if (setpoint.useDefDescr)
                        {
                            // Setpoints count from IDX_OF_FIRST_SETPOINT, so instanceNb 32001
                            // becomes LuxSetpoint #01.
                            setpoint.description = string.Format("LuxSetpoint #{0:00} in lighting control panel", setpoint.instanceNb - IDX_OF_FIRST_SETPOINT + 1);
                        }
                    }

                    //lightlevels
                    foreach (var lightLevel in kc600.lightLevelsCfg)
                    {
                        if (lightLevel.useDefDescr)
                        {
                            // Light levels count from IDX_OF_FIRST_LIGHTLVL, so instanceNb 40010
                            // becomes LuxLevel #10.
                            lightLevel.description = string.Format("LuxLevel #{0:00} in lighting control panel", lightLevel.instanceNb - IDX_OF_FIRST_LIGHTLVL + 1);
                        }
                    }

                    //Groups
                    foreach (var group in kc600.groupCfg)
                    {
                        if (group.descr_BasedOnModel)
                        {
                            // The % 100 keeps the last two digits of the group ID, so 99017 is
                            // described as "Group #17" on the controller named by its instanceNb.
                            group.descr = string.Format("Group #{0:00} on KC600 #{1}", (group.groupID_MainDigits % 100), kc600.instanceNb);
                        }
                    }

                    //Schedules
                    foreach (var schedule in kc600.schedulesCfg)
                    {
                        if (schedule.descr_BasedOnModel)
                        {
                            // Schedules use their instanceNb directly, which ParseSchedules limits
                            // to 1 to 21, so no base is subtracted.
                            schedule.description = string.Format("Schedule #{0:00} on KC600 #{1}", schedule.instanceNb, kc600.instanceNb);
                        }
                    }
                    return;

                // Follows the same steps as case 0 with French texts. A change to the numbering
                // rules or the flags tested in one case has to be repeated in the other, or the
                // two languages will produce different numbers.
                case 1:
                    if (kc600.useDefName)
                    {
                        if (Properties.Settings.Default.clientName == "Braretix")
                        {
                            kc600.name = "Ctrl d'Eclairage ECB - " + kc600.instanceNb;
                        }
                        else
                        {
                            kc600.name = "Ctrl d'Eclairage KC600 - " + kc600.instanceNb;
                        }
                        
                    }
                    if (kc600.useDefDescr)
                    {
                        kc600.description = "Controle jusqu'a 66 entrees/interrupteurs, 64 sorties/relais";
                    }
                    if (kc600.useDefLoc)
                    {
                        if (Properties.Settings.Default.clientName == "Braretix")
                        {
                            kc600.location = "Indiquer ici ou est installe le controleur ECB";
                        }
                        else
                        {
                            kc600.location = "Indiquer ici ou est installe le KC600";
                        }
                        
                    }
                    //write default names
                    //inputs
                    foreach (var input in kc600.inputCfg)
                    {
                        if (input.useDefDescr)
                        {
                            if (input.instanceNb <= 2)
                            {
                                input.description = string.Format("Entrée #{0:00} sur le KC600-{2}", (input.instanceNb % 100), (input.instanceNb / 100), kc600.instanceNb);
                            }
                            else
                            {
                                input.description = string.Format("Entrée #{0:00} sur la carte KC621 avec l'ID: {1:00} sur le KC600-{2}", (input.instanceNb % 100), (input.instanceNb / 100), kc600.instanceNb);
                            }

                        }
                    }
                    //KAMELEON inputs
                    foreach (var kamInput in kc600.kamInputCfg)
                    {
                        if (kamInput.useDefDescr)
                        {
                            kamInput.description = string.Format("Bouton avec l'ID #{0:00} sur un interrupteur externe.", kamInput.instanceNb - IDX_OF_FIRST_KAM_INPUT + 1);
                        }
                    }

                    //outputs
                    foreach (var output in kc600.outputCfg)
                    {
                        if (output.useDefDescr)
                        {
                            output.description = string.Format("Sortie #{0:00} dans le panneau de controle d'eclairage", outputPosition);
                        }
                        outputPosition++;
                    }

                    //lamps
                    foreach (var lamp in kc600.lampOutsCfg)
                    {
                        if (lamp.useDefDescr)
                        {
                            lamp.description = string.Format("Lampe #{0:00} dans le panneau de controle d'eclairage", lamp.instanceNb - IDX_OF_FIRST_LAMP_OUT + 1);
                        }
                    }

                    //scenes
                    foreach (var scene in kc600.sceneOutsCfg)
                    {
                        if (scene.useDefDescr)
                        {
                            scene.description = string.Format("Scène #{0:00} dans le panneau de controle d'eclairage", scene.instanceNb - IDX_OF_FIRST_SCENE_OUT + 1);
                        }
                    }

                    //setpoints
                    foreach (var setpoint in kc600.setPointsCfg)
                    {
                        if (setpoint.useDefDescr)
                        {
                            setpoint.description = string.Format("LuxSetpoint #{0:00} dans le panneau de controle d'eclairage", setpoint.instanceNb - IDX_OF_FIRST_SETPOINT + 1);
                        }
                    }

                    //lightlevels
                    foreach (var lightLevel in kc600.lightLevelsCfg)
                    {
                        if (lightLevel.useDefDescr)
                        {
                            lightLevel.description = string.Format("LuxLevel #{0:00} dans le panneau de controle d'eclairage", lightLevel.instanceNb - IDX_OF_FIRST_LIGHTLVL + 1);
                        }
                    }

                    //Groups
                    foreach (var group in kc600.groupCfg)
                    {
                        if (group.descr_BasedOnModel)
                        {
                            group.descr = string.Format("Groupe #{0:00} du KC600 #{1}", ((group.groupID_MainDigits % 100) ), kc600.instanceNb);
                        }
                    }

                    //Schedules
                    foreach (var schedule in kc600.schedulesCfg)
                    {
                        if (schedule.descr_BasedOnModel)
                        {
                            schedule.description = string.Format("Cedule #{0:00} du KC600 #{1}", schedule.instanceNb, kc600.instanceNb);
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// Sorts inputs, outputs and schedules by instanceNb and groups by groupID_MainDigits.
        /// Lamps, scenes, setpoints, light levels, Kam inputs and calendars keep their file order.
        /// OrderBy is stable, so entries with equal keys keep their relative order.
        /// </summary>
        private static void orderObjectsByID(objKC600_Config kc600)
        {
            // Each sort assigns a new List to the field. A reference to the old list taken before
            // this call no longer reflects the configuration afterwards.
            kc600.inputCfg = kc600.inputCfg.OrderBy(item => item.instanceNb).ToList();
            kc600.outputCfg = kc600.outputCfg.OrderBy(item => item.instanceNb).ToList();
            // This sort replaces the name order ParseGroupOutputs leaves behind, so groups reach
            // the caller ordered by ID.
            kc600.groupCfg = kc600.groupCfg.OrderBy(item => item.groupID_MainDigits).ToList();
            kc600.schedulesCfg = kc600.schedulesCfg.OrderBy(item => item.instanceNb).ToList();
        }

        /// <summary>
        /// Runs the cross-section checks once every section has been parsed. It returns the first
        /// failing resource message, or, after reconciling calendars, an empty string. An early
        /// return skips the calendar steps, so calendarsCfg is only synchronized with the schedules
        /// when every check passes.
        /// </summary>
        public static string FinalizeValidation(objKC600_Config config)
        {
            //finally send a message if APDU retries are set but no APDU timeout
            if (config.commConfig.apduRetries > 0 && config.commConfig.apduTimeout < 1)
            {
                return Properties.Resources.ReadCfg_apduRetriesTimeout;
            }

            // Expected counts start at 16 outputs and 2 inputs and grow by 16 for each card typed
            // "KC631" (outputs) or "KC621" (inputs). For example, one "KC621" and two "KC631"
            // cards require exactly 2+16 = 18 inputs and 16+32 = 48 outputs. Cards of any other
            // type add nothing.
            int nbLedsMax = 16, nbMaxSwtchAllKam = 2;

            foreach (var card in config.cardsCfg)
            {
                switch (card.typeOfCardKC6XX)
                {
                    case "KC631":
                        nbLedsMax += 16;
                        break;
                    case "KC621":
                        nbMaxSwtchAllKam += 16;
                        break;
                    default:
                        break;
                }
            }

            // The counts must match exactly, so a file with too few or too many inputs or outputs
            // for the cards it lists is rejected.
            if (config.inputCfg.Count != nbMaxSwtchAllKam)
            {
                return Properties.Resources.ReadCfg_InputNbNoMatch;
            }

            if (config.outputCfg.Count != nbLedsMax)
            {
                return Properties.Resources.ReadCfg_OutNbNoMatch;
            }

            //then check if any input on all kam switches have invalid kam id
            foreach (var input in config.inputCfg)
            {
                // Inputs above 2 live on cards. The digits before the last two give the card's
                // modbusID, so 305 points to card 3, and that card must exist in cardsCfg with
                // type "KC621".
                if (input.instanceNb > 2)
                {
                    int modbusCard_ID = Convert.ToInt16(input.instanceNb.ToString().Substring(0, (input.instanceNb.ToString().Length) - 2));
                    // Only the first card with that modbusID is examined. ParseModbusCards refuses
                    // duplicate IDs, so there is at most one.
                    int cardIndex = config.cardsCfg.FindIndex(modbusCard => modbusCard.modbusID == modbusCard_ID);

                    if (cardIndex == -1)
                    {
                        return Properties.Resources.ReadCfg_InputNoCardId;
                    }
                    if (config.cardsCfg[cardIndex].typeOfCardKC6XX != "KC621")
                    {
                        return Properties.Resources.ReadCfg_InputCardIdInvalidType;
                    }
                }
            }

            //then check if any output on all kam leds have invalid kam id
            foreach (var output in config.outputCfg)
            {
                // Outputs above 16 follow the same rule with type "KC631": 1203 must find card 12
                // in cardsCfg, and that card must be typed "KC631".
                if (output.instanceNb > 16)
                {
                    int modbusCard_ID = Convert.ToInt16(output.instanceNb.ToString().Substring(0, (output.instanceNb.ToString().Length) - 2));
                    int cardIndex = config.cardsCfg.FindIndex(modbusCard => modbusCard.modbusID == modbusCard_ID);

                    if (cardIndex == -1)
                    {
                        return Properties.Resources.ReadCfg_OutNoCardId;
                    }
                    if (config.cardsCfg[cardIndex].typeOfCardKC6XX != "KC631")
                    {
                        return Properties.Resources.ReadCfg_OutCardIdInvalidType;
                    }
                }
            }

            // The order matters. Calendars referenced by exception schedules are first pulled in
            // from listSpecialDates, and references the pool cannot resolve are dropped. Then
            // every calendar that no exception schedule refers to is removed.
            CheckIfNewCalendarRefIsNeeded(config);
            CheckIfCalendarRefIsStillNeeded(config);
            return string.Empty;
        }

        //Add each existing Calendars that were inheritted that weren't found in dataBase files
        private static void CheckIfNewCalendarRefIsNeeded(objKC600_Config config)
        {
            // Walks every exception schedule of every schedule and makes each calendar reference
            // either resolvable inside this configuration or gone.
            foreach (var schedule in config.schedulesCfg)
            {
                // Iterates over a ToList() copy because the loop body removes from
                // exceptionSchedules. Removing from the list being enumerated would throw
                // InvalidOperationException.
                foreach (var exSched in schedule.exceptionSchedules.ToList())
                {
                    // Only caltype 1 exceptions carry a calendar reference. Exceptions with any
                    // other caltype hold their own calendar entry and are left alone.
                    if (exSched.caltype == 1)
                    {
                        int indexAllCal = listSpecialDates.FindIndex(calendar => calendar.instanceNb == exSched.calendarRef);
                        if (indexAllCal == -1)
                        {
                            // A reference that listSpecialDates cannot resolve is not reported;
                            // the exception schedule holding it is silently removed.
                            schedule.exceptionSchedules.Remove(exSched);
                            continue;
                        }

                        int indexNewCal = config.calendarsCfg.FindIndex(calendar => calendar.instanceNb == exSched.calendarRef);

                        // The calendar is added only when calendarsCfg does not already hold that
                        // instanceNb, so several exceptions referencing the same calendar add it
                        // once.
                        if (indexNewCal == -1)
                        {
                            config.calendarsCfg.Add(listSpecialDates[indexAllCal]);
                        }
                    }
                }
            }
        }

        //Removes all calendars that were not used in exception any exceptions schedules 
        public static void CheckIfCalendarRefIsStillNeeded(objKC600_Config config)
        {
            // Unused calendars are collected in this list first and removed after the loop,
            // because removing from calendarsCfg while enumerating it would throw
            // InvalidOperationException.
            List<objCalendar> listCalendarsUnused = new List<objCalendar>();
            int indexExceptCal;
            bool foundRefCalendar;
            List<objExceptionSchedule> listExceptionSchedusesWithCalRef;

            foreach (var calendar in config.calendarsCfg)
            {
                foundRefCalendar = false;
                UInt32 calendarInstNb = calendar.instanceNb;

                foreach (var schedule in config.schedulesCfg)
                {
                    // Matches on calendarRef alone, whatever the exception's caltype. The first
                    // schedule with a match ends the search for this calendar, so the remaining
                    // schedules are not scanned.
                    listExceptionSchedusesWithCalRef = schedule.exceptionSchedules.FindAll(ex => ex.calendarRef == calendarInstNb);
                    if (listExceptionSchedusesWithCalRef.Count > 0)
                    {
                        foundRefCalendar = true;
                        break;
                    }
                }

                if (!foundRefCalendar)
                {
                    indexExceptCal = config.calendarsCfg.FindIndex(calendar1 => calendar1.instanceNb == calendarInstNb);
                    if (indexExceptCal != -1)
                    {
                        listCalendarsUnused.Add(config.calendarsCfg[indexExceptCal]);
                    }
                }
            }

            foreach (var calendar in listCalendarsUnused)
            {
                config.calendarsCfg.Remove(calendar);
            }
        }

        /// <summary>
        /// Reads the first versionDataFormat element. The file always uses '.', which is swapped
        /// for the current culture's decimal separator before Convert.ToSingle parses with that
        /// culture. Under a culture that uses ',' the text "1.5" becomes "1,5" and parses as 1.5.
        /// SaveKC600ConfigToDisk swaps the other way.
        /// </summary>
        private static float ParseConfigFileVersion(XmlDocument xmldoc)
        {
            XmlNodeList tmpData = xmldoc.SelectNodes("//versionDataFormat");
            // the number formatting used here will also control the formatting used for saving in Xml
            return Convert.ToSingle((tmpData[0].InnerText).Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator));
        }

        /// <summary>
        /// Copies each child of the first kc600BacnetParam element into kc600 by element name.
        /// Unknown names, including the XML comments the save path writes (their node name is
        /// "#comment"), fall through the switch. Missing elements leave kc600's values unchanged.
        /// The first failed range check returns its message at once, with the fields read so far
        /// already set. filename is used only for the instance-number check.
        /// </summary>
        private static string ParseKC600Params(XmlDocument xmldoc, objKC600_Config kc600, string filename)
        {
            String[] ipAddr;
            String[] ipNetMask;
            String[] gatewayAddr;
            String[] foreignIpAddr;
            XmlNode nodeKC600Param = xmldoc.SelectSingleNode("//kc600BacnetParam");
            // Enumerating an XmlNode visits its child nodes in document order, so if an element
            // repeats, the later one overwrites the earlier value.
            foreach (XmlNode param in nodeKC600Param)
            {
                switch (param.Name)
                {
                    case "vendorNb":
                        kc600.vendorNb = Convert.ToUInt16(param.InnerText);
                        // The vendor number must be one of DataModels.vendorNbs. Any other value
                        // stops parsing with ReadCfg_VendorId.
                        if (!DataModels.vendorNbs.Contains(kc600.vendorNb))
                        {
                            return Properties.Resources.ReadCfg_VendorId;
                        }
                        break;

                    case "bacnetProtocolRev_READonly":
                        kc600.versionBacnetProtocole_READonly = param.InnerText;
                        break;

                    case "firmwareRev_READonly":
                        kc600.firmwareRev_READonly = param.InnerText;
                        break;

                    case "softwareRev_READonly":
                        kc600.versionSoftware_READonly = param.InnerText;
                        break;

                    case "databaseRev_READonly":
                        kc600.databaseRev_READonly = param.InnerText;
                        break;

                    case "deviceProfile_READonly":
                        kc600.deviceProfile_READonly = param.InnerText;
                        break;

                    case "modelName_READonly":
                        kc600.modelName_READonly = param.InnerText;
                        break;

                    // Only the two exact texts below select a BACnet port. Any other text,
                    // including the "Serial COM - RS232" the save path writes, selects SERIAL_232,
                    // which is how that text loads back.
                    case "comPortType":
                        if (param.InnerText == "BACnet IP")
                        {
                            kc600.commConfig.commPortType = (byte)COMM_PORT_TYPES.BAC_IP;
                        }
                        else if (param.InnerText == "BACnet MS/TP RS485")
                        {
                            kc600.commConfig.commPortType = (byte)COMM_PORT_TYPES.BAC_MS_TP;
                        }
                        else
                        {
                            kc600.commConfig.commPortType = (byte)COMM_PORT_TYPES.SERIAL_232;
                        }   
                        //default value is COMM_PORT_TYPE = 0 for all other scenarios
                        break;
                    case "baudRateAutoDetect":
                        // The check is case-insensitive: only "true" in any case gives true, and
                        // any other text, including "1" or an empty element, gives false. Every
                        // boolean element in these parsers follows the same rule.
                        kc600.baudRateAutoDetect = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "baudRate":
                        kc600.commConfig.commBaudRate = Convert.ToUInt32(param.InnerText);
                        break;

                    case "macAddr":
                        kc600.commConfig.macAddr = Convert.ToUInt32(param.InnerText);
                        break;

                    case "ipAddr":
                        // Needs at least four dot-separated parts, each 0 to 255, or
                        // Convert.ToByte or the array index throws and ParseKC600Config reports
                        // its generic exception message. The IP address fills both ipAddr and
                        // ipAddrTransmit with the same bytes, while mask and gateway fill only
                        // their own arrays.
                        ipAddr = param.InnerText.Split('.');
                        for (int ip = 0; ip < 4; ip++)
                        {
                            kc600.commConfig.ipAddr[ip] = Convert.ToByte(ipAddr[ip]);
                            kc600.commConfig.ipAddrTransmit[ip] = Convert.ToByte(ipAddr[ip]);
                        }
                        break;

                    case "ipNetMask":
                        ipNetMask = param.InnerText.Split('.');
                        for (int ip = 0; ip < 4; ip++)
                        {
                            kc600.commConfig.ipNetMask[ip] = Convert.ToByte(ipNetMask[ip]);
                        }
                        break;

                    case "gatewayAddr":
                        gatewayAddr = param.InnerText.Split('.');
                        for (int ip = 0; ip < 4; ip++)
                        {
                            kc600.commConfig.ipGateway[ip] = Convert.ToByte(gatewayAddr[ip]);
                        }
                        break;

                    case "bacnetUDPport":
                        kc600.commConfig.bacnet_IP_Port = Convert.ToUInt32(param.InnerText);
                        break;

                    case "configIPport":
                        kc600.commConfig.config_IP_Port = Convert.ToUInt32(param.InnerText);
                        break;

                    case "instanceNb":
                        // The range is checked against MAX_INSTANCE_NB from DataModels before the
                        // file-name comparison below. A text that is negative or too large for
                        // UInt32 throws in Convert.ToUInt32 instead.
                        kc600.instanceNb = Convert.ToUInt32(param.InnerText);
                        if (kc600.instanceNb < 0 || kc600.instanceNb > MAX_INSTANCE_NB)
                        {
                            return Properties.Resources.ReadCfg_InvalidInst;
                        }
                        // When the file name contains the prefix tested below, the number after it
                        // must equal instanceNb. Example with that six-character prefix P:
                        // "dir\P12.xml" gives "\P12.xml". Substring(7) skips the backslash and the
                        // prefix, leaving "12.xml", and splitting on '.' leaves "12". A path with
                        // no backslash (or slash, as paths end under Mono) makes LastIndexOfAny return
                        // -1, and Substring(-1) throws. The test runs only when the instanceNb element
                        // is present.
                        string tmpstr = filename.Substring(filename.LastIndexOfAny(new[] { '\\', '/' }));
                        if (tmpstr.Contains("KC600_"))
                        {
                            tmpstr = tmpstr.Substring(7);
                            tmpstr = tmpstr.Split('.')[0];
                            int fileNb = Convert.ToInt32(tmpstr);
                            if (fileNb != kc600.instanceNb)
                            {
                                return Properties.Resources.ReadCfg_InstFileNbInvalid;
                            }
                        }
                        break;

                    case "blockInstance":
                        kc600.blockInstance = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    //modifiable strings ...                   
                    case "name":
                        kc600.name = param.InnerText;
                        // Names are cut to MAX_LENGTH_NAME and descriptions to MAX_LENGTH_DESCR
                        // rather than rejected. The location below is kept at its full length.
                        if (kc600.name.Length > MAX_LENGTH_NAME)
                        {
                            kc600.name = kc600.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                        }
                        break;

                    case "descr":
                        kc600.description = param.InnerText;
                        if (kc600.description.Length > MAX_LENGTH_DESCR)
                        {
                            kc600.description = kc600.description.Substring(0, MAX_LENGTH_DESCR);
                        }
                        break;

                    case "location":
                        kc600.location = param.InnerText;
                        break;

                    //geographic coordinates
                    case "longitude":
                        // Uses the same separator swap as ParseConfigFileVersion: the file always
                        // holds '.', which becomes the current culture's separator before
                        // float.Parse, so coordinates load the same under any culture.
                        kc600.longitude = float.Parse((param.InnerText).Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        break;

                    case "latitude":
                        kc600.latitude = float.Parse((param.InnerText).Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        break;

                    case "useDefaultName":
                        kc600.useDefName = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "useDefaultDescr":
                        kc600.useDefDescr = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "useDefaultLocation":
                        kc600.useDefLoc = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    //password
                    case "password":
                        kc600.password = param.InnerText;
                        if (kc600.password.Length > MAX_LENGTH_PASSWORD)
                        {
                            kc600.password = kc600.password.Substring(0, MAX_LENGTH_PASSWORD); //max string length for these strings = 20
                        }
                        break;

                    case "defaultLangForStrings":
                        // The element's text is not read. The value always comes from the current
                        // app_language setting, 0 for "English" and 1 otherwise, so the "English"
                        // or "Francais" text the save path writes has no effect on load.
                        kc600.defaultLangForStrings = Convert.ToByte(Properties.Settings.Default.app_language == "English" ? 0 : 1);
                        break;

                    //bacnet modif values
                    case "maxInfoFrames":
                        kc600.commConfig.maxInfoFrames = Convert.ToByte(param.InnerText);
                        break;

                    case "maxMasters":
                        kc600.commConfig.maxMasters = Convert.ToByte(param.InnerText);
                        break;

                    case "apduRetries":
                        kc600.commConfig.apduRetries = Convert.ToByte(param.InnerText);
                        // apduRetries is accepted only from 0 to MAX_NUMBER_OF_EVENTS_IN_A_DAY
                        // (10). Text above 255 already throws OverflowException in Convert.ToByte,
                        // which ParseKC600Config reports as ReadCfg_Exception. FinalizeValidation
                        // later requires a nonzero apduTimeout whenever this is above 0.
                        if (kc600.commConfig.apduRetries < 0 || kc600.commConfig.apduRetries > MAX_NUMBER_OF_EVENTS_IN_A_DAY)
                        {
                            return Properties.Resources.ReadCfg_apduRetries;
                        }
                        break;

                    case "apduTimeout":
                        kc600.commConfig.apduTimeout = Convert.ToUInt32(param.InnerText);
                        // The timeout must fit 16 bits, 0 to 65535. A larger number parses into
                        // UInt32 and is then rejected here with ReadCfg_apduTimeout.
                        if (kc600.commConfig.apduTimeout < 0 || kc600.commConfig.apduTimeout > 0xFFFF)
                        {
                            return Properties.Resources.ReadCfg_apduTimeout;
                        }
                        break;

                    case "delayBetweenIAM":
                        kc600.delayBetween_IAM_Sec = Convert.ToUInt16(param.InnerText);
                        // Read as UInt16 and then limited to a byte's range, so "300" parses but
                        // returns KC600_ValidByte, while "70000" throws in Convert.ToUInt16 and is
                        // reported as the generic exception message.
                        if (kc600.delayBetween_IAM_Sec < 0 || kc600.delayBetween_IAM_Sec > 255)
                        {
                            return Properties.Resources.KC600_ValidByte;
                        }
                        break;

                    case "showInputsBinObj":
                        kc600.showInputs = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "showOutputsBinObj":
                        kc600.showOutputs = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "showOutGroupsBinObj":
                        kc600.showGroups = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "showLampsObj":
                        kc600.showLamps = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "showScenesObj":
                        kc600.showScenes = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "showLuxSetpointsObj":
                        kc600.showSetpoints = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "showLuxLevelsObj":
                        kc600.showLightLvls = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "foreignDevEnabled":
                        kc600.commConfig.foreignDevEnabled = (param.InnerText.ToLower() == "true" ? true : false);
                        break;

                    case "foreignDev_IP_Addr":
                        // Like the other addresses, this needs four parts of 0 to 255 and fills
                        // only fd_ipAddr.
                        foreignIpAddr = param.InnerText.Split('.');
                        for (int ip = 0; ip < 4; ip++)
                        {
                            kc600.commConfig.fd_ipAddr[ip] = Convert.ToByte(foreignIpAddr[ip]);
                        }
                        break;

                    case "foreignDevTimeToLive":
                        UInt32 timeToLive = Convert.ToUInt32(param.InnerText);
                        // A time to live below 5 is raised to 5 rather than rejected, so 3 is
                        // stored as 5 and 5 or more is kept as written.
                        if (timeToLive < 5)
                        {
                            timeToLive = 5;
                        }
                        kc600.commConfig.fd_TimeToLive = timeToLive;
                        break;

                    case "foreignDev_UDP_Port":
                        kc600.commConfig.fd_Port = Convert.ToUInt32(param.InnerText);
                        break;
                }
            }
            // Reaching the end means every element read passed its checks. An empty
            // kc600BacnetParam element also ends here with nothing changed.
            return string.Empty;
        }

        /// <summary>
        /// Builds one objInput_Config per bacBinaryInput element anywhere in the document and
        /// appends it to inputCfg once all its children are read. A duplicate instanceNb, a number
        /// ValidateModbuscardInstanceNb rejects for inputs, a name already taken, or a bad card
        /// type or ID returns that message at once. Inputs appended before the failure stay in
        /// inputCfg.
        /// </summary>
        private static string ParseBinaryInputs(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//bacBinaryInput");

            for (int i = 0; i < tmpData.Count; i++)
            {
                var tmpBinaryInput = new objInput_Config();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            // Duplicates are checked only against inputs already appended, so of
                            // two elements with the same number, the second one fails.
                            if (kc600.inputCfg.Any(item => item.instanceNb == Convert.ToUInt32(child.InnerText)) == true)
                            {
                                return Properties.Resources.ReadCfg_InputsSameInst;
                            }
                            else
                            {
                                tmpBinaryInput.instanceNb = Convert.ToUInt32(child.InnerText);
                                // Validated as an input: 1 or 2 on-board, or a card number with
                                // card 1 to 15 and point 1 to 16, so 1517 returns
                                // ReadCfg_InputInvalidId.
                                if (!ValidateModbuscardInstanceNb(tmpBinaryInput.instanceNb, false))
                                {
                                    return Properties.Resources.ReadCfg_InputInvalidId;
                                }
                            }

                            break;

                        case "name":
                            // Each parser asks the controller whether the name is already used
                            // before accepting it, and stops with its own "name taken" message
                            // when it is.
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_InputNameTaken;
                            }
                            else
                            {
                                tmpBinaryInput.name = child.InnerText;
                                if (tmpBinaryInput.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpBinaryInput.name = tmpBinaryInput.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpBinaryInput.description = child.InnerText;
                            if (tmpBinaryInput.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpBinaryInput.description = tmpBinaryInput.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;
                        case "useDefaultName":
                            tmpBinaryInput.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                        case "useDefaultDescr":
                            tmpBinaryInput.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                        case "polarityReversed":
                            tmpBinaryInput.polarityReversed = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "unsubscrCOV":
                            tmpBinaryInput.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "taldelioCardKC6XX_Type":
                            tmpBinaryInput.genCardKC6XX_Type = child.InnerText;
                            // Only the card type texts "KC621" and "KC600" are accepted for
                            // inputs. Anything else stops parsing with ReadCfg_InputInvalidCard.
                            if (tmpBinaryInput.genCardKC6XX_Type != "KC621" && tmpBinaryInput.genCardKC6XX_Type != "KC600")
                            {
                                return Properties.Resources.ReadCfg_InputInvalidCard;
                            }
                            break;

                        case "taldelioCardKC6XX_ID":
                            // This check reads the genCardKC6XX_Type already stored, so it only
                            // sees the file's type when taldelioCardKC6XX_Type comes before the
                            // ID, which is the order the save path writes. A "KC600" type must
                            // have ID 0, and any other type allows 0 to 15.
                            tmpBinaryInput.genCardKC6XX_ID = Convert.ToUInt16(child.InnerText);
                            if (tmpBinaryInput.genCardKC6XX_Type == "KC600" && tmpBinaryInput.genCardKC6XX_ID != 0)
                            {
                                return Properties.Resources.ReadCfg_InputInvIDCardKC600;
                            }
                            else
                            {
                                if (tmpBinaryInput.genCardKC6XX_ID < 0 || tmpBinaryInput.genCardKC6XX_ID > 15)
                                {
                                    return Properties.Resources.ReadCfg_InputInvCardId;
                                }
                            }
                            break;
                    }
                }

                kc600.inputCfg.Add(tmpBinaryInput);
            }
            return string.Empty;
        }

        /// <summary>
        /// Follows the same per-element pattern as ParseBinaryInputs for kamBinaryInput elements.
        /// Instance numbers are checked only for duplicates, with no range check, and kamName and
        /// softVersion are stored exactly as read.
        /// </summary>
        private static string ParseKamBinaryInputs(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//kamBinaryInput");

            for (int i = 0; i < tmpData.Count; i++)
            {
                // Elements past MAX_NUMBER_OF_KAM_INPUTS end the loop without an error, so an 81st
                // element is dropped and the method still returns success.
                if (i >= MAX_NUMBER_OF_KAM_INPUTS)
                {
                    break;
                }
                objKamInput_Config tmpBinaryInput = new objKamInput_Config();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            if (kc600.kamInputCfg.Any(item => item.instanceNb == Convert.ToUInt32(child.InnerText)) == true)
                            {
                                return Properties.Resources.ReadCfg_InputsSameInst;
                            }
                            else
                            {
                                tmpBinaryInput.instanceNb = Convert.ToUInt32(child.InnerText);
                            }
                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_InputNameTaken;
                            }
                            else
                            {
                                tmpBinaryInput.name = child.InnerText;
                                if (tmpBinaryInput.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpBinaryInput.name = tmpBinaryInput.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "kamName":
                            tmpBinaryInput.kamName = child.InnerText;
                            break;

                        case "descr":
                            tmpBinaryInput.description = child.InnerText;
                            if (tmpBinaryInput.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpBinaryInput.description = tmpBinaryInput.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;
                        case "useDefaultName":
                            tmpBinaryInput.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                        case "useDefaultDescr":
                            tmpBinaryInput.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                        case "polarityReversed":
                            tmpBinaryInput.polarityReversed = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "unsubscrCOV":
                            tmpBinaryInput.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "softVersion":
                            tmpBinaryInput.softVersion = child.InnerText;
                            break;
                    }
                }

                kc600.kamInputCfg.Add(tmpBinaryInput);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds one objOutput_Config per bacBinaryOutput element. ParseKC600Config parses inputs
        /// before this method, which the duplicate check for card outputs depends on.
        /// </summary>
        private static string ParseBinaryOutputs(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//bacBinaryOutput");

            for (int i = 0; i < tmpData.Count; i++)
            {
                objOutput_Config tmpBinaryOutput = new objOutput_Config();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            uint currentInstNb = Convert.ToUInt32(child.InnerText);

                            // On-board outputs 1 to 16 are compared only with other outputs. Card
                            // outputs are also compared with every input, so a number such as 305
                            // already used by an input is refused as an output with
                            // ReadCfg_OutSameId.
                            if (currentInstNb <= 16)
                            {
                                if (kc600.outputCfg.Any(x => x.instanceNb == currentInstNb))
                                {
                                    return Properties.Resources.ReadCfg_OutKC600SameId;
                                }
                            }
                            else
                            {
                                if (kc600.outputCfg.Any(x => x.instanceNb == currentInstNb) || kc600.inputCfg.Any(y => y.instanceNb == currentInstNb))
                                {
                                    return Properties.Resources.ReadCfg_OutSameId;
                                }
                            }

                            tmpBinaryOutput.instanceNb = currentInstNb;
                            // Validated as an output: 1 to 16 on-board, or a card number with card
                            // 1 to 15 and point 1 to 16.
                            if (!ValidateModbuscardInstanceNb(tmpBinaryOutput.instanceNb, true))
                            {
                                return Properties.Resources.ReadCfg_OutInvalidId;
                            }
                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_OutNameTaken;
                            }
                            else
                            {
                                tmpBinaryOutput.name = child.InnerText;
                                if (tmpBinaryOutput.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpBinaryOutput.name = tmpBinaryOutput.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpBinaryOutput.description = child.InnerText;
                            if (tmpBinaryOutput.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpBinaryOutput.description = tmpBinaryOutput.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;

                        case "useDefaultName":
                            tmpBinaryOutput.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "useDefaultDescr":
                            tmpBinaryOutput.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "polarityReversed":
                            tmpBinaryOutput.polarityReversed = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "relinquishDefault":
                            // "On" in any case gives 1, and any other text, "Off" included, gives
                            // 0. The save path writes back "On" for 1 and "Off" for everything
                            // else.
                            if (child.InnerText.ToLower() == "on")
                            {
                                tmpBinaryOutput.relinquishDefault = 1;
                            }
                            else
                            {
                                tmpBinaryOutput.relinquishDefault = 0;
                            }
                            break;

                        case "unsubscrCOV":
                            tmpBinaryOutput.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "taldelioCardKC6XX_Type":
                            tmpBinaryOutput.genCardKC6XX_Type = child.InnerText;
                            // Only the card type texts "KC631" and "KC600" are accepted for
                            // outputs.
                            if (tmpBinaryOutput.genCardKC6XX_Type != "KC631" && tmpBinaryOutput.genCardKC6XX_Type != "KC600")
                            {
                                return Properties.Resources.ReadCfg_OutInvalidCard;
                            }
                            break;

                        case "taldelioCardKC6XX_ID":
                            // As with inputs, this reads the type already stored, so
                            // taldelioCardKC6XX_Type has to come before the ID for the "KC600
                            // needs ID 0" rule to apply. Otherwise any ID from 0 to 15 passes.
                            tmpBinaryOutput.genCardKC6XX_ID = Convert.ToUInt16(child.InnerText);
                            if (tmpBinaryOutput.genCardKC6XX_Type == "KC600" && tmpBinaryOutput.genCardKC6XX_ID != 0)
                            {
                                return Properties.Resources.ReadCfg_OutInvIDCardKC600;
                            }
                            else
                            {
                                if (tmpBinaryOutput.genCardKC6XX_ID < 0 || tmpBinaryOutput.genCardKC6XX_ID > 15)
                                {
                                    return Properties.Resources.ReadCfg_OutInvCardId;
                                }
                            }
                            break;
                    }
                }

                kc600.outputCfg.Add(tmpBinaryOutput);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds lamps from bacLampOutput elements. A relay reference must name an output already
        /// in outputCfg, so ParseBinaryOutputs has to run first. Lamp instance numbers are checked
        /// only for duplicates, not for a range.
        /// </summary>
        private static string ParseLampOutputs(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//bacLampOutput");

            for (int i = 0; i < tmpData.Count; i++)
            {
                LampOutput tmpLampOut = new LampOutput();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            uint instNb = Convert.ToUInt32(child.InnerText);

                            if (kc600.lampOutsCfg.Any(cfg => cfg.instanceNb == instNb))
                            {
                                return Properties.Resources.ReadCfg_LampSameInst;
                            }
                            tmpLampOut.instanceNb = instNb;

                            break;

                        case "relayInstanceNb":
                            uint relayInstNb = Convert.ToUInt32(child.InnerText);

                            // A relay reference other than RELAYINSTANCE_NONE must match the
                            // instanceNb of a parsed output, or ReadCfg_LampInvalidRelay is
                            // returned.
                            if (RELAYINSTANCE_NONE != relayInstNb)
                            {
                                if (!kc600.outputCfg.Any(cfg => cfg.instanceNb == relayInstNb))
                                {
                                    return Properties.Resources.ReadCfg_LampInvalidRelay;
                                }
                            }
                            tmpLampOut.relayInstanceNb = relayInstNb;

                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_LampNameTaken;
                            }
                            else
                            {
                                tmpLampOut.name = child.InnerText;
                                if (tmpLampOut.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpLampOut.name = tmpLampOut.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpLampOut.description = child.InnerText;
                            if (tmpLampOut.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpLampOut.description = tmpLampOut.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;

                        case "useDefaultName":
                            tmpLampOut.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "useDefaultDescr":
                            tmpLampOut.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "relinquishDefault":
                            // Parsed with the same swap from '.' to the current culture's decimal
                            // separator used for coordinates.
                            tmpLampOut.relinquishDefault = float.Parse((child.InnerText).Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            break;

                        case "unsubscrCOV":
                            tmpLampOut.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                    }
                }

                kc600.lampOutsCfg.Add(tmpLampOut);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds scenes from bacSceneOutput elements. An occupancy sensor reference must name an
        /// input already in inputCfg, so ParseBinaryInputs has to run first.
        /// </summary>
        private static string ParseSceneOutputs(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//bacSceneOutput");
            for (int i = 0; i < tmpData.Count; i++)
            {
                SceneOutput tmpSceneOut = new SceneOutput();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            uint instNb = Convert.ToUInt32(child.InnerText);

                            if (kc600.sceneOutsCfg.Any(cfg => cfg.instanceNb == instNb))
                            {
                                return Properties.Resources.ReadCfg_SceneSameInst;
                            }
                            tmpSceneOut.instanceNb = instNb;

                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_SceneNameTaken;
                            }
                            else
                            {
                                tmpSceneOut.name = child.InnerText;
                                if (tmpSceneOut.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpSceneOut.name = tmpSceneOut.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpSceneOut.description = child.InnerText;
                            if (tmpSceneOut.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpSceneOut.description = tmpSceneOut.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;

                        case "useDefaultName":
                            tmpSceneOut.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "useDefaultDescr":
                            tmpSceneOut.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "relinquishDefault":
                            // Read as a byte, so text above 255 throws and is reported as
                            // ReadCfg_Exception.
                            tmpSceneOut.relinquishDefault = Convert.ToByte(child.InnerText);
                            break;

                        case "unsubscrCOV":
                            tmpSceneOut.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "occupancySensor":
                            uint sensor = Convert.ToUInt32(child.InnerText);

                            // A sensor reference other than RELAYINSTANCE_NONE must match the
                            // instanceNb of a parsed input, or ReadCfg_SceneInvalidOccupancy is
                            // returned.
                            if (RELAYINSTANCE_NONE != sensor)
                            {
                                if (!kc600.inputCfg.Any(cfg => cfg.instanceNb == sensor))
                                {
                                    return Properties.Resources.ReadCfg_SceneInvalidOccupancy;
                                }
                            }
                            tmpSceneOut.occupancySensor = sensor;

                            break;
                    }
                }

                kc600.sceneOutsCfg.Add(tmpSceneOut);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds setpoints from bacLuxSetpointOutput elements with the same duplicate, name and
        /// length rules as lamps. There is no reference to check.
        /// </summary>
        private static string ParseSetpointOutputs(XmlDocument xmldoc, objKC600_Config kc600)
        {
            XmlNodeList tmpData = xmldoc.SelectNodes("//bacLuxSetpointOutput");
            for (int i = 0; i < tmpData.Count; i++)
            {
                Setpoint tmpSetpoint = new Setpoint();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            uint instNb = Convert.ToUInt32(child.InnerText);

                            if (kc600.setPointsCfg.Any(cfg => cfg.instanceNb == instNb))
                            {
                                return Properties.Resources.ReadCfg_SetpointSameInst;
                            }
                            tmpSetpoint.instanceNb = instNb;

                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_SetpointNameTaken;
                            }
                            else
                            {
                                tmpSetpoint.name = child.InnerText;
                                if (tmpSetpoint.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpSetpoint.name = tmpSetpoint.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpSetpoint.description = child.InnerText;
                            if (tmpSetpoint.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpSetpoint.description = tmpSetpoint.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;

                        case "useDefaultName":
                            tmpSetpoint.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "useDefaultDescr":
                            tmpSetpoint.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "relinquishDefault":
                            // Read as a byte, like a scene's relinquishDefault, so only 0 to 255
                            // loads.
                            tmpSetpoint.relinquishDefault = Convert.ToByte(child.InnerText);
                            break;

                        case "unsubscrCOV":
                            tmpSetpoint.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                    }
                }

                kc600.setPointsCfg.Add(tmpSetpoint);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds light levels from bacLuxLevelInput elements. Instance numbers are checked only
        /// for duplicates, and names pass the same taken-name test as every other object.
        /// </summary>
        private static string ParseLightLevelInputs(XmlDocument xmldoc, objKC600_Config kc600)
        {
            XmlNodeList tmpData = xmldoc.SelectNodes("//bacLuxLevelInput");
            for (int i = 0; i < tmpData.Count; i++)
            {
                LightLevel tmpLightLevel = new LightLevel();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            uint instNb = Convert.ToUInt32(child.InnerText);

                            if (kc600.lightLevelsCfg.Any(cfg => cfg.instanceNb == instNb))
                            {
                                return Properties.Resources.ReadCfg_LightLevelSameInst;
                            }
                            tmpLightLevel.instanceNb = instNb;

                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_LightLevelNameTaken;
                            }
                            else
                            {
                                tmpLightLevel.name = child.InnerText;
                                if (tmpLightLevel.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpLightLevel.name = tmpLightLevel.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpLightLevel.description = child.InnerText;
                            if (tmpLightLevel.description.Length > MAX_LENGTH_DESCR)
                            {
                                tmpLightLevel.description = tmpLightLevel.description.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;

                        case "useDefaultName":
                            tmpLightLevel.useDefName = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "useDefaultDescr":
                            tmpLightLevel.useDefDescr = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "unsubscrCOV":
                            tmpLightLevel.unsubscrCOV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;
                    }
                }

                kc600.lightLevelsCfg.Add(tmpLightLevel);
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds groups from groupDefinition elements and hands the nested lists to
        /// ParseGroupOutputList, ParseGroupOptions and ParseGroupInputCtrls. Groups use the element
        /// names useDefName and useDefDescr, not the useDefaultName and useDefaultDescr of other
        /// sections, which is what the save path writes for groups.
        /// </summary>
        private static string ParseGroupOutputs(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//groupDefinition");

            for (int i = 0; i < tmpData.Count; i++)
            {
                var tmpGroup = new objGroup_Config();
                foreach (XmlNode child in tmpData[i])
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "groupID":
                            // The duplicate test runs before the range test. IDs must be 99001 to
                            // 99080, the span that starts at IDX_OF_FIRST_GROUP and has
                            // MAX_NUMBER_OF_GROUPS entries.
                            if (kc600.groupCfg.Any(x => x.groupID_MainDigits == Convert.ToUInt32(child.InnerText)) == true)
                            {
                                return Properties.Resources.ReadCfg_GroupSameId;
                            }
                            else
                            {
                                tmpGroup.groupID_MainDigits = Convert.ToUInt32(child.InnerText);
                                if (tmpGroup.groupID_MainDigits < 99001 || tmpGroup.groupID_MainDigits > 99080)
                                {
                                    return Properties.Resources.ReadCfg_GroupnvalidId;
                                }
                            }
                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_GroupNameTaken;
                            }
                            else
                            {
                                tmpGroup.name = child.InnerText;
                                if (tmpGroup.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpGroup.name = tmpGroup.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "descr":
                            tmpGroup.descr = child.InnerText;
                            if (tmpGroup.descr.Length > MAX_LENGTH_DESCR)
                            {
                                tmpGroup.descr = tmpGroup.descr.Substring(0, MAX_LENGTH_DESCR);
                            }
                            break;

                        // These flags set name_BasedOnModel and descr_BasedOnModel.
                        // writeObjectsDefaultNames reads only descr_BasedOnModel for groups.
                        case "useDefName":
                            tmpGroup.name_BasedOnModel = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "useDefDescr":
                            tmpGroup.descr_BasedOnModel = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "polarityReversed":
                            tmpGroup.polarityReversed = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        case "relinquishDefault":
                            if (child.InnerText.ToLower() == "on")
                            {
                                tmpGroup.relinqDefault = 1;
                            }
                            else
                            {
                                tmpGroup.relinqDefault = 0;
                            }
                            break;

                        case "unsubscrCOV":
                            tmpGroup.genUnsubscribed_COV = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        // Sub-parsers write straight into tmpGroup and return nothing, so problems
                        // inside the output list, options or input requests are not reported as
                        // messages; a conversion failure there throws instead.
                        case "groupOutputsList":
                            ParseGroupOutputList(child, tmpGroup);
                            break;

                        case "groupOptions":
                            ParseGroupOptions(child, tmpGroup);
                            break;

                        case "optInputRequest":
                            ParseGroupInputCtrls(child, tmpGroup);
                            break;
                    }
                }

                // Option text not found in setReset makes Array.IndexOf return -1, and the byte
                // cast turns that into 255. Any code above 2 is reset to 0, which is "reset", so
                // the save path can index setReset with every stored code.
                for (int eventState = 0; eventState < 2; eventState++)
                {
                    for (int optIndex = 0; optIndex < 4; optIndex++)
                    {
                        if (tmpGroup.optionsApplFromBACnetReq[eventState, optIndex] > 2)
                        {
                            tmpGroup.optionsApplFromBACnetReq[eventState, optIndex] = 0;
                        }
                    }
                }
                kc600.groupCfg.Add(tmpGroup);
            }
            //Reorder groups in alphabetical order
            kc600.groupCfg = kc600.groupCfg.OrderBy(x => x.name).ToList();
            // The name order set just above lasts only until orderObjectsByID re-sorts groups by
            // groupID_MainDigits.
            return string.Empty;
        }

        /// <summary>
        /// Reads each groupKC600implied element into one objKC600_ListedInGroup. kc600_InstNb gives
        /// the device, an element named "kc600" fills bit-field slot 0, and "card_N" fills slot N.
        /// Every groupKC600implied element is appended to group.listOfKC600cfg, even one with no
        /// bit fields.
        /// </summary>
        private static void ParseGroupOutputList(XmlNode outListNode, objGroup_Config group)
        {
            XmlNodeList nodeKC600sList = outListNode.ChildNodes;
            foreach (XmlNode child in nodeKC600sList)
            {
                switch (child.Name)
                {
                    case "groupKC600implied":
                        objKC600_ListedInGroup tmpKC600Lamps = new objKC600_ListedInGroup();
                        XmlNodeList nodeListOfKC600xls = child.ChildNodes;
                        foreach (XmlNode childValues in nodeListOfKC600xls)
                        {
                            switch (childValues.Name)
                            {
                                // A repeated kc600_InstNb in the same element overwrites the
                                // earlier one.
                                case "kc600_InstNb":
                                    tmpKC600Lamps.bacnetDeviceID_KC600 = Convert.ToUInt32(childValues.InnerText);
                                    break;
                            }

                            // find out if we have at least one lamp instance associated with this device
                            if ((childValues.Name == "kc600") || (childValues.Name.Substring(0, 4) == "card"))
                            {
                                int cardIdx;
                                if (childValues.Name == "kc600")
                                {
                                    cardIdx = 0;
                                }
                                else
                                {
                                    // Remove(0, 5) strips the five characters of "card_", so
                                    // "card_12" gives slot 12. The save path writes names from
                                    // "card_1" up to "card_15".
                                    cardIdx = Convert.ToByte(childValues.Name.Remove(0, 5));
                                }
                                // A fresh 16-entry array is allocated for every slot read, so it
                                // starts all false before BinToBoolArray sets its '1' bits, and a
                                // repeated slot name replaces the earlier bits.
                                tmpKC600Lamps.outs_01_16_BelongingToGroup_BITFIELD[cardIdx] = new bool[16];
                                //load binary strings for groups attached to each board
                                string Bits = childValues.InnerText.Replace(" ", string.Empty);
                                // Spaces are stripped first because BinToBoolArray maps bits by
                                // string position.
                                Util.BinToBoolArray(Bits, tmpKC600Lamps.outs_01_16_BelongingToGroup_BITFIELD[cardIdx]);
                                // This test uses the original text, space included. 16 bits saved
                                // by BoolArrayToBinary give 17 characters and mark the card as
                                // having 16 outputs. An 8-bit card's text has 8 characters and
                                // leaves the flag false, so the save path writes it back with 8
                                // bits.
                                if (childValues.InnerText.Length == 17)
                                {
                                    tmpKC600Lamps.cardID_Has_16_Outs_BITFIELD[cardIdx] = true;
                                }
                            }
                        }
                        // we will add this new implied KC600 to our list
                        group.listOfKC600cfg.Add(tmpKC600Lamps);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads groupOptions: the TOE and warning durations, then the onRequest and offRequest
        /// blocks under optBACnetRequest. Each option's text is stored as its index in setReset.
        /// Unknown text gives 255, which ParseGroupOutputs resets to 0 after this returns. The
        /// second array index follows RAM_EVENT_OPTS_FLAGS: 0 warning, 1 TOE, 2 ON only, 3 OFF
        /// only.
        /// </summary>
        private static void ParseGroupOptions(XmlNode grpOptionsNode, objGroup_Config group)
        {
            XmlNodeList childList = grpOptionsNode.ChildNodes;
            foreach (XmlNode child in childList)
            {
                switch (child.Name)
                {
                    case "optTOEduration":
                        // The TOE duration must fit 16 bits and the warning duration 8 bits;
                        // larger text throws in Convert and is reported as ReadCfg_Exception.
                        group.optionDuration_TOE_MIN = Convert.ToUInt16(child.InnerText);
                        break;
                    case "optWarningDuration":
                        group.optionDuration_WARNING_MIN = Convert.ToByte(child.InnerText);
                        break;

                    case "optBACnetRequest":
                        XmlNodeList protocolOptList = child.ChildNodes;
                        foreach (XmlNode optValue in protocolOptList)
                        {
                            switch (optValue.Name)
                            {
                                case "onRequest":
                                    XmlNodeList onOptList = optValue.ChildNodes;
                                    foreach (XmlNode optValue1 in onOptList)
                                    {
                                        switch (optValue1.Name)
                                        {
                                            case "optWarning":
                                                // Lowercasing makes the match case-insensitive, so
                                                // "Keep" and "KEEP" both give code 2.
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 0] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case "optTOE":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 1] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case "optONonly":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 2] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case "optOFFonly":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 3] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;
                                        }
                                    }
                                    break;

                                // The offRequest block fills the REQ_OFF row with the same four
                                // option positions as the REQ_ON row above.
                                case "offRequest":
                                    XmlNodeList offOptList = optValue.ChildNodes;
                                    foreach (XmlNode optValue1 in offOptList)
                                    {
                                        switch (optValue1.Name)
                                        {
                                            case "optWarning":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 0] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case "optTOE":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 1] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case "optONonly":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 2] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case "optOFFonly":
                                                group.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 3] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Each optInputCtrl element becomes one objInput_Requests appended to group.inputsReqs. It
        /// holds the bound input, two flags, a priority and its own ON and OFF option codes, which
        /// are clamped to 0 to 2 before it is added. The bound instance number is not checked
        /// against inputCfg.
        /// </summary>
        private static void ParseGroupInputCtrls(XmlNode grpInputsNode, objGroup_Config group)
        {
            XmlNodeList childList = grpInputsNode.ChildNodes;

            foreach (XmlNode child in childList)
            {
                switch (child.Name)
                {
                    case "optInputCtrl":
                        XmlNodeList contentList = child.ChildNodes;
                        objInput_Requests tmpBinaryInputReq = new objInput_Requests();

                        foreach (XmlNode childValues in contentList)
                        {
                            switch (childValues.Name)
                            {
                                case "bindedObj_InstNb":
                                    tmpBinaryInputReq.bindedInput_InstNb = Convert.ToUInt32(childValues.InnerText);
                                    break;

                                case "relinqWhenOff":
                                    tmpBinaryInputReq.applyRelinqWhenTurnedOff = (childValues.InnerText.ToLower() == "true" ? true : false);
                                    break;

                                case "restartToeWithEachON":
                                    tmpBinaryInputReq.restartTOEWithEachOn = (childValues.InnerText.ToLower() == "true" ? true : false);
                                    break;

                                case "priority":
                                    // Any text containing "high", such as the "Highest Priority"
                                    // the save path writes for 240, becomes HIGHEST_PRIORITY. Any
                                    // other text must be an integer, which is stored through a
                                    // byte cast.
                                    if (childValues.InnerText.ToLower().Contains("high"))
                                    {
                                        tmpBinaryInputReq.priority = HIGHEST_PRIORITY;
                                    }
                                    else
                                    {
                                        tmpBinaryInputReq.priority = (byte)(Convert.ToInt32(childValues.InnerText));
                                    }
                                    break;

                                case "optRequestON":
                                    // Reassigning contentList here does not disturb the enclosing
                                    // foreach, which already holds an enumerator over the original
                                    // child list.
                                    contentList = childValues.ChildNodes;
                                    foreach (XmlNode optValue1 in contentList)
                                    {
                                        switch (optValue1.Name)
                                        {
                                            case ("optWarning"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 0] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case ("optTOE"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 1] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case ("optONonly"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 2] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case ("optOFFonly"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, 3] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;
                                        }
                                    }
                                    break;

                                case "optRequestOFF":
                                    contentList = childValues.ChildNodes;
                                    foreach (XmlNode optValue1 in contentList)
                                    {
                                        switch (optValue1.Name)
                                        {
                                            case ("optWarning"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 0] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case ("optTOE"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 1] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case ("optONonly"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 2] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;

                                            case ("optOFFonly"):
                                                tmpBinaryInputReq.optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, 3] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }

                        // Same clamp as for groups: a code of 255 from unknown option text becomes
                        // 0, so saving can index setReset.
                        for (int eventState = 0; eventState < 2; eventState++)
                        {
                            for (int optIndex = 0; optIndex < 4; optIndex++)
                            {
                                if (tmpBinaryInputReq.optionsApplFromBACnetReq[eventState, optIndex] > 2)
                                {
                                    tmpBinaryInputReq.optionsApplFromBACnetReq[eventState, optIndex] = 0;
                                }
                            }
                        }
                        group.inputsReqs.Add(tmpBinaryInputReq);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the flat child list of the first kc600modbusCards element as repeating groups of
        /// ID, type and software version. A card is committed only when its softVersion element is
        /// read, and only if its ID is nonzero and its type non-empty, so the elements must come in
        /// the order the save path writes them. A repeated ID returns ReadCfg_CardSameId.
        /// </summary>
        private static string ParseModbusCards(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//kc600modbusCards");
            objKC600_modbusCards tmpCardCfg = new objKC600_modbusCards();
            foreach (XmlNode child in tmpData[0])
            {
                switch (child.Name)
                {
                    //all nodes should be defined for XmlDocument class
                    case "modbusID_READonly":
                        // Duplicates are checked only against cards already committed, not against
                        // the card being filled.
                        if (kc600.cardsCfg.Any(y => y.modbusID == Convert.ToUInt32(child.InnerText)) == true)
                        {
                            return Properties.Resources.ReadCfg_CardSameId;
                        }
                        else
                        {
                            tmpCardCfg.modbusID = Convert.ToUInt32(child.InnerText);
                        }
                        break;
                    case "typeOfCardKC6XX_READonly":
                        tmpCardCfg.typeOfCardKC6XX = child.InnerText;
                        break;

                    case "softVersion_READonly":
                        tmpCardCfg.softVersion = child.InnerText;
                        // A card with ID 0 or an empty type is never added, and its fields carry
                        // over into the next group until a valid one commits.
                        if ((tmpCardCfg.modbusID != 0) && tmpCardCfg.typeOfCardKC6XX != string.Empty)
                        {
                            kc600.cardsCfg.Add(tmpCardCfg);
                            // Starts a fresh card object for the next group of three elements.
                            tmpCardCfg = new objKC600_modbusCards();
                        }
                        break;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads bacCalendar elements, validates each one, reconciles it with the global
        /// listSpecialDates, then adds it to kc600.calendarsCfg. Reconciling keeps calendar numbers
        /// in line with the pool. A calendar whose number and name are both new is added to the
        /// pool, or ReadCfg_CalTooMuch is returned once the pool holds 80. A calendar whose name
        /// already exists in the pool under another number takes that number.
        /// </summary>
        private static string ParseCalendars(XmlDocument xmldoc, objKC600_Config kc600)
        {
            XmlNodeList tmpData = xmldoc.SelectNodes("//bacCalendar");

            for (int i = 0; i < tmpData.Count; i++)
            {
                XmlNodeList tmpCalendarNodes = tmpData[i].ChildNodes;

                var tmpCalendar = new objCalendar();

                foreach (XmlNode child in tmpCalendarNodes)
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            tmpCalendar.instanceNb = Convert.ToUInt32(child.InnerText);
                            // Calendar numbers must be 1 to MAX_NUMBER_OF_CALENDARS (80).
                            if (tmpCalendar.instanceNb < 1 || tmpCalendar.instanceNb > MAX_NUMBER_OF_CALENDARS)
                            {
                                return Properties.Resources.ReadCfg_CalInvalidId;
                            }
                            break;

                        case "name":
                            tmpCalendar.name = child.InnerText;
                            break;

                        case "description":
                            tmpCalendar.description = child.InnerText;
                            break;

                        case "type":
                            tmpCalendar.date.type = Convert.ToByte(child.InnerText);
                            // Only types 0 and 2 are accepted. Type 2 calendars use the wnd parts
                            // and the others use a date.
                            if (tmpCalendar.date.type != 0 && tmpCalendar.date.type != 2)
                                return Properties.Resources.ReadCfg_CalInvalidType;
                            break;

                        case "date":
                            // The text is split on '-' into year, month and day. A part that is
                            // not a number, or a date that does not exist such as month 13, throws
                            // and is reported as ReadCfg_Exception.
                            string[] yyyyMMdd = child.InnerText.Split('-');

                            //"ccyy-mm-dd" 
                            tmpCalendar.date.dt = new DateTime(Convert.ToInt32(yyyyMMdd[0]), Convert.ToInt32(yyyyMMdd[1]),
                                                    Convert.ToInt32(yyyyMMdd[2]));
                            break;

                        case "wnd0":
                            tmpCalendar.date.wnd[0] = Convert.ToByte(child.InnerText);
                            // The accepted ranges are wnd0 1 to 12 or 255, wnd1 1 to 5 or 255, and
                            // wnd2 1 to 7; ReadSpecialDaysFromDisk applies the same ranges.
                            if (tmpCalendar.date.wnd[0] < 1 || (tmpCalendar.date.wnd[0] > 12 && tmpCalendar.date.wnd[0] != 255))
                                return Properties.Resources.ReadCfg_CalInvalidDate;
                            break;

                        case "wnd1":
                            tmpCalendar.date.wnd[1] = Convert.ToByte(child.InnerText);
                            if (tmpCalendar.date.wnd[1] < 1 || (tmpCalendar.date.wnd[1] > 5 && tmpCalendar.date.wnd[1] != 255))
                                return Properties.Resources.ReadCfg_CalInvalidDate;
                            break;

                        case "wnd2":
                            tmpCalendar.date.wnd[2] = Convert.ToByte(child.InnerText);
                            if (tmpCalendar.date.wnd[2] < 1 || tmpCalendar.date.wnd[2] > 7)
                                return Properties.Resources.ReadCfg_CalInvalidDate;
                            break;
                    }
                }

                // Matching is by instanceNb first. Suppose the pool holds number 3 named "A". File
                // calendar 3 named "A" is kept as is. Calendar 7 named "A" becomes 3. Calendar 7
                // named "C" is new and is added to the pool. Calendar 3 named "B" takes the number
                // of a pool calendar named "B" if one exists, and otherwise stays 3 without being
                // added.
                int indexCalendarGlobal = listSpecialDates.FindIndex(cal => cal.instanceNb == tmpCalendar.instanceNb);
                if (indexCalendarGlobal == -1)
                {
                    indexCalendarGlobal = listSpecialDates.FindIndex(cal => cal.name == tmpCalendar.name);
                    if (indexCalendarGlobal == -1)
                    {
                        if (listSpecialDates.Count < MAX_NUMBER_OF_CALENDARS)
                        {
                            listSpecialDates.Add(tmpCalendar);
                        }
                        else
                        {
                            return Properties.Resources.ReadCfg_CalTooMuch;
                        }
                    }
                    else
                    {
                        tmpCalendar.instanceNb = listSpecialDates[indexCalendarGlobal].instanceNb;
                    }        
                }
                else if (tmpCalendar.name != listSpecialDates[indexCalendarGlobal].name)
                {
                    indexCalendarGlobal = listSpecialDates.FindIndex(cal => cal.name == tmpCalendar.name);
                        if (indexCalendarGlobal != -1)
                        {
                            tmpCalendar.instanceNb = listSpecialDates[indexCalendarGlobal].instanceNb;
                        }      
                }

                // Every calendar read is added to the configuration, whether the pool already held
                // it or not.
                kc600.calendarsCfg.Add(tmpCalendar); 
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Reads bacSchedule elements into objSchedule: identity, target groups, priority, option
        /// codes, weekly time-value lists and exception schedules. It depends on earlier steps.
        /// Group IDs are kept only if ParseGroupOutputs already added that group, and calendar
        /// references must already be in listSpecialDates, which ReadSpecialDaysFromDisk and
        /// ParseCalendars fill.
        /// </summary>
        private static string ParseSchedules(XmlDocument xmldoc, objKC600_Config kc600)
        {

            XmlNodeList tmpData = xmldoc.SelectNodes("//bacSchedule");

            for (int i = 0; i < tmpData.Count; i++)
            {
                XmlNodeList tmpScheduleNodes = tmpData[i].ChildNodes;

                var tmpSchedule = new objSchedule();
                foreach (XmlNode child in tmpScheduleNodes)
                {
                    switch (child.Name)
                    {
                        //all nodes should be defined for XmlDocument class
                        case "instanceNb":
                            uint num = Convert.ToUInt32(child.InnerText);
                            // Schedule numbers from 1 to 21 are accepted. Anything else stops
                            // parsing with ReadCfg_SchedInvalidId.
                            if (num < 1 || num > 21)
                            {
                                return Properties.Resources.ReadCfg_SchedInvalidId;
                            }
                            tmpSchedule.instanceNb = num;
                            break;

                        case "name":
                            if (kc600.IsNameUsedByAnotherBacnetObj(child.InnerText))
                            {
                                return Properties.Resources.ReadCfg_SchedNameTaken;
                            }
                            else
                            {
                                tmpSchedule.name = child.InnerText;
                                if (tmpSchedule.name.Length > MAX_LENGTH_NAME)
                                {
                                    tmpSchedule.name = tmpSchedule.name.Substring(0, MAX_LENGTH_NAME); //max string length for all objects
                                }
                            }
                            break;

                        case "useDefaultDescr":
                            tmpSchedule.descr_BasedOnModel = (child.InnerText.ToLower() == "true" ? true : false);
                            break;

                        // The schedule description is stored at its full length. Only its name is
                        // cut to MAX_LENGTH_NAME.
                        case "descr":
                            tmpSchedule.description = child.InnerText;
                            break;

                        case "groupID":
                            // A groupID element may repeat. Each one naming a group already in
                            // groupCfg is appended, and an unknown ID is dropped without an error.
                            uint groupID = Convert.ToUInt32(child.InnerText);
                            var tmpIndxGroup = kc600.groupCfg.FindIndex(group => group.groupID_MainDigits == groupID);
                            if (tmpIndxGroup > -1)
                            {
                                tmpSchedule.groupIDs.Add(groupID);
                            }
                            break;

                        case "priority":

                            byte prior = Convert.ToByte(child.InnerText);
                            // Priorities 1 to 16 and HIGHEST_PRIORITY are kept, and any other
                            // byte, 0 or 17 for example, becomes HIGHEST_PRIORITY. Text above 255
                            // throws in Convert.ToByte.
                            if ((prior > 0 & prior <= 16) || prior == HIGHEST_PRIORITY)
                            {
                                tmpSchedule.priority = prior;
                            }
                            else
                            {
                                tmpSchedule.priority = HIGHEST_PRIORITY;
                            }
                            break;

                        // Fills the schedule's own 2x4 option array with the same text-to-code
                        // rule as groups. Codes from unknown text are clamped after all children
                        // are read.
                        case "optSchedRequest":
                            XmlNodeList protocolOptList = child.ChildNodes;
                            foreach (XmlNode optValue in protocolOptList)
                            {
                                switch (optValue.Name)
                                {
                                    case "optRequestON":
                                        XmlNodeList onOptList = optValue.ChildNodes;
                                        foreach (XmlNode optValue1 in onOptList)
                                        {
                                            switch (optValue1.Name)
                                            {
                                                case "optWarning":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, 0] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;

                                                case "optTOE":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, 1] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;

                                                case "optONonly":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, 2] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;

                                                case "optOFFonly":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, 3] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;
                                            }
                                        }
                                        break;

                                    case "optRequestOFF":
                                        XmlNodeList offOptList = optValue.ChildNodes;
                                        foreach (XmlNode optValue1 in offOptList)
                                        {
                                            switch (optValue1.Name)
                                            {
                                                case "optWarning":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, 0] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;

                                                case "optTOE":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, 1] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;

                                                case "optONonly":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, 2] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;

                                                case "optOFFonly":
                                                    tmpSchedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, 3] = (byte)Array.IndexOf(setReset, optValue1.InnerText.ToLower());
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            break;

                        case "weeklySchedules":
                            XmlNodeList Schlist = child.ChildNodes;
                            foreach (XmlNode schValue in Schlist)
                            {
                                if (schValue.Name == "weeklyScheduleDefinition")
                                {
                                    // The dow attribute indexes weeklySchedules directly. Values 0
                                    // to 9 are read, and any other value skips the whole block
                                    // silently. The attribute must be present, because reading
                                    // Value from a missing attribute throws.
                                    int dayOfWeek = Convert.ToInt32(schValue.Attributes["dow"].Value);
                                    if (dayOfWeek >= 0 & dayOfWeek <= 9)
                                    {
                                        foreach (XmlNode timeValue in schValue)
                                        {
                                            switch (timeValue.Name)
                                            {
                                                case "TimeValue":
                                                    // Each TimeValue element becomes one entry appended
                                                    // to that day's list, in file order.
                                                    DataModels.TimeValue tmpTv = new DataModels.TimeValue();
                                                    XmlNodeList tmpList = timeValue.ChildNodes;
                                                    foreach (XmlNode valuesInTv in tmpList)
                                                    {
                                                        switch (valuesInTv.Name)
                                                        {
                                                            case "type":
                                                                tmpTv.typeSunSetRise = Convert.ToByte(valuesInTv.InnerText);
                                                                break;

                                                            case "time":
                                                                // Only the hour and minute are read. The date part
                                                                // is a fixed constant and seconds are 0, so only the
                                                                // time of day is meaningful.
                                                                string[] hhmmss = valuesInTv.InnerText.Split(':');
                                                                tmpTv.time = new DateTime(2000, 1, 1, Convert.ToInt32(hhmmss[0]),
                                                                                                   Convert.ToInt32(hhmmss[1]), 0);
                                                                break;
                                                            case "offset":
                                                                tmpTv.offset = Convert.ToInt32(valuesInTv.InnerText);
                                                                break;
                                                            case "value":
                                                                // "true" and "false" in any case become 1 and 0. Any
                                                                // other text must be an integer.
                                                                if (valuesInTv.InnerText.ToLower() == "true" || valuesInTv.InnerText.ToLower() == "false")
                                                                {
                                                                    tmpTv.value = (valuesInTv.InnerText.ToLower() == "true" ? 1 : 0);
                                                                }
                                                                else
                                                                {
                                                                    tmpTv.value = Convert.ToInt32(valuesInTv.InnerText);
                                                                }
                                                                break;

                                                            case "valueModifier":
                                                                tmpTv.valueModifier = Convert.ToInt32(valuesInTv.InnerText);
                                                                break;
                                                        }
                                                    }
                                                    tmpSchedule.weeklySchedules[dayOfWeek].Add(tmpTv);
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        case "exceptionSchedules":
                            // read all exceptions schedules... calType = 0 --> CalendarEntry
                            //                                      = 1 --> CalendarRef
                            // note: the object also stores a local copy of the calendar entry .. which is irrelevant ... yet it must be loaded !!
                            XmlNodeList exceptionList = child.ChildNodes;
                            foreach (XmlNode exValue in exceptionList)
                            {
                                if (exValue.Name == "exceptionScheduleDefinition")
                                {
                                    // Each exceptionScheduleDefinition becomes one
                                    // objExceptionSchedule appended to the schedule, even one with
                                    // no TimeValue children.
                                    DataModels.objExceptionSchedule tmpExceptSch = new DataModels.objExceptionSchedule();

                                    foreach (XmlNode exCal in exValue.ChildNodes)
                                    {
                                         switch (exCal.Name)
                                        {
                                            case "calType":
                                                tmpExceptSch.caltype = Convert.ToByte(exCal.InnerText);
                                                break;

                                            case "calReference":
                                                // calType must come before calReference. The
                                                // reference is refused unless calType 1 has already
                                                // been read for this exception.
                                                if (tmpExceptSch.caltype != 1)
                                                {
                                                    return Properties.Resources.ReadCfg_ExSchedInvType;
                                                }
                                                tmpExceptSch.calendarRef = Convert.ToUInt32(exCal.InnerText);
                                                //add the error if there is no such Calendar in the special days list
                                                int index = listSpecialDates.FindIndex(calendar => calendar.instanceNb == tmpExceptSch.calendarRef);
                                                // Returns ReadCdg_ExSchedRefCalErr when the number
                                                // is not in listSpecialDates. The configuration's
                                                // own calendars resolve here only because
                                                // ParseCalendars has already added new ones to that
                                                // pool.
                                                if (index == -1)
                                                {
                                                    return Properties.Resources.ReadCdg_ExSchedRefCalErr;
                                                }
                                                break;

                                            case "dateType":
                                                // dateType must come before date and the wnd parts,
                                                // because their checks below read the type already
                                                // stored.
                                                tmpExceptSch.calendarEntry.type = Convert.ToByte(exCal.InnerText);
                                                break;

                                            case "date":
                                                // Convert.ToDateTime parses with the current
                                                // culture, unlike ParseCalendars, which splits the
                                                // text itself. A date requires dateType 0 or 1, and
                                                // each wnd part requires dateType 2.
                                                tmpExceptSch.calendarEntry.dt = Convert.ToDateTime(exCal.InnerText);
                                                if (tmpExceptSch.calendarEntry.type > 1)
                                                {
                                                    return Properties.Resources.ReadCdg_ExSchedInvDateType;
                                                }
                                                break;

                                            case "wnd0":
                                                tmpExceptSch.calendarEntry.wnd[0] = Convert.ToByte(exCal.InnerText);
                                                if (tmpExceptSch.calendarEntry.type != 2)
                                                {
                                                    return Properties.Resources.ReadCdg_ExSchedInvDateType;
                                                }
                                                break;

                                            case "wnd1":
                                                tmpExceptSch.calendarEntry.wnd[1] = Convert.ToByte(exCal.InnerText);
                                                if (tmpExceptSch.calendarEntry.type != 2)
                                                {
                                                    return Properties.Resources.ReadCdg_ExSchedInvDateType;
                                                }
                                                break;

                                            case "wnd2":
                                                tmpExceptSch.calendarEntry.wnd[2] = Convert.ToByte(exCal.InnerText);
                                                if (tmpExceptSch.calendarEntry.type != 2)
                                                {
                                                    return Properties.Resources.ReadCdg_ExSchedInvDateType;
                                                }
                                                break;

                                            case "nbOfDaysBefore":
                                                // The day counts before and after are stored for
                                                // every kind of exception, and the save path writes
                                                // them back for both caltypes.
                                                tmpExceptSch.calendarEntry.nbOfDaysBefore = Convert.ToInt32(exCal.InnerText);
                                                break;

                                            case "nbOfDaysAfter":
                                                tmpExceptSch.calendarEntry.nbOfDaysAfter = Convert.ToInt32(exCal.InnerText);
                                                break;

                                            case "priority":
                                                // The exception's priority is stored as read, with
                                                // no range check, unlike the schedule priority
                                                // above.
                                                tmpExceptSch.priority = Convert.ToByte(exCal.InnerText);
                                                break;

                                            case "TimeValue":
                                                // read all internal timeValues of the Exception Schedule
                                                XmlNodeList tvList = exCal.ChildNodes; // more than 1 TimeValue per ... exceptSch
                                                TimeValue tmpTv = new DataModels.TimeValue();
                                                foreach (XmlNode valuesInTv in tvList)
                                                {
                                                    switch (valuesInTv.Name)
                                                    {
                                                        case "type":
                                                            tmpTv.typeSunSetRise = Convert.ToByte(valuesInTv.InnerText);
                                                            break;

                                                        case "time":
                                                            string[] hhmm = valuesInTv.InnerText.Split(':');
                                                            tmpTv.time = new DateTime(2000, 1, 1, Convert.ToInt32(hhmm[0]), Convert.ToInt32(hhmm[1]), 0);

                                                            break;
                                                        case "offset":
                                                            tmpTv.offset = Convert.ToInt32(valuesInTv.InnerText);
                                                            break;
                                                        case "value":
                                                            if (valuesInTv.InnerText.ToLower() == "true" || valuesInTv.InnerText.ToLower() == "false")
                                                            {
                                                                tmpTv.value = (valuesInTv.InnerText.ToLower() == "true" ? 1 : 0);
                                                            }
                                                            else
                                                            {
                                                                tmpTv.value = Convert.ToInt32(valuesInTv.InnerText);
                                                            }
                                                            break;
                                                        case "valueModifier":
                                                            tmpTv.valueModifier = Convert.ToInt32(valuesInTv.InnerText);
                                                            break;
                                                    }
                                                }
                                                tmpExceptSch.tv.Add(tmpTv); // add the entire list of internal timeValues ... which each timeValue measn hh:mm .... it's 1 item (internal time value description)
                                                break;
                                        }
                                    }
                                    tmpSchedule.exceptionSchedules.Add(tmpExceptSch);   // add the whole exceptSch entry .. there migth be more than one EXCEPT schedules of  course
                                }
                            }
                            break;           
                    }
                }
                // Same clamp as for groups: option text not found in setReset becomes code 255
                // and is reset to 0, so the save path can index setReset.
                for (int eventState = 0; eventState < 2; eventState++)
                {
                    for (int optIndex = 0; optIndex < 4; optIndex++)
                    {
                        if (tmpSchedule.options[eventState, optIndex] > 2)
                        {
                            tmpSchedule.options[eventState, optIndex] = 0;
                        }
                    }
                }
                // The schedule is appended after its option codes are clamped. Schedules keep file
                // order until orderObjectsByID sorts them by instanceNb.
                kc600.schedulesCfg.Add(tmpSchedule);
            }
            return string.Empty;
        }

        /// <summary>
        /// Loads filename into kc600. It returns an empty string on success, or a localized message
        /// naming the first problem. kc600 is filled in place, so after any error return it holds
        /// whatever sections were read before the failure. Any exception, from invalid XML to a
        /// number that does not convert, is caught and reported as ReadCfg_Exception.
        /// </summary>
        public static string ParseKC600Config(objKC600_Config kc600, string filename)
        {
            string errorMessage;
            try
            {

                errorMessage = "";
                XmlDocument xmldoc = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching external DTDs or entities
                // while the file loads.
                xmldoc.XmlResolver = null;
                xmldoc.Load(filename);

                // The version is read first. A file without a versionDataFormat element fails here
                // and is reported as ReadCfg_Exception.
                kc600.versionCfgDataFormat = ParseConfigFileVersion(xmldoc);

                // we will always parse KC600 params: should always be at least 1 KC600 in config file, but if the file is invalid by default we will create the minimum config file for 1 KC600
                errorMessage = ParseKC600Params(xmldoc, kc600, filename);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                // The section order is required. Inputs come before outputs (card outputs are
                // compared with inputs) and before scenes (occupancy sensors). Outputs come before
                // lamps (relay references). Groups and calendars both come before schedules (group
                // IDs and calendar references).
                errorMessage = ParseBinaryInputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseKamBinaryInputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseBinaryOutputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseLampOutputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseSceneOutputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseSetpointOutputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseLightLevelInputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseGroupOutputs(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseModbusCards(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseCalendars(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                errorMessage = ParseSchedules(xmldoc, kc600);
                if (!errorMessage.Equals(string.Empty))
                {
                    return errorMessage;
                }

                // Default texts are written before sorting, so output numbers in default
                // descriptions follow file order.
                writeObjectsDefaultNames(kc600);

                orderObjectsByID(kc600);

                // FinalizeValidation runs on the named and sorted lists. Its message is held
                // rather than returned, so the name check below still runs.
                errorMessage = FinalizeValidation(kc600);

                //"Config" name is ok, but we should send an error message if this name is taken by a different KC600
                bool nameIsTaken = false;
                // A matching name on an entry with the same instanceNb counts as the same
                // controller and is allowed. Only the first entry with that name is examined.
                int indexNameIsTaken = listKC600.FindIndex(configKC600 => kc600.name == configKC600.name);
                if (indexNameIsTaken != -1)
                {
                    if (listKC600[indexNameIsTaken].instanceNb != kc600.instanceNb)
                    {
                        nameIsTaken = true;
                    }
                }
                // The name error is reported only when FinalizeValidation passed, so a validation
                // message takes precedence over it.
                if (nameIsTaken && (errorMessage == string.Empty))
                {
                    return Properties.Resources.ReadCfg_NameTaken;
                }

                return errorMessage;
            }
            catch (System.Exception)
            {
                return Properties.Resources.ReadCfg_Exception;

            }
        }

        /// <summary>
        /// Writes kc600 in the element layout ParseKC600Config reads, section by section. The XML
        /// comments in the output are only decoration and are ignored on load. Any write failure
        /// throws to the caller, and changeOccured is cleared only after the whole file has been
        /// written.
        /// </summary>
        public static void SaveKC600ConfigToDisk(objKC600_Config kc600, string filename)
        {
            // The using declaration closes the file also when a write below throws.
            using XmlTextWriter myXmlTextWriter = new XmlTextWriter(filename, System.Text.Encoding.GetEncoding("utf-16"));//there is no proper support for the "utf-8" used during write (crashes on read)  
            // The declaration is written by hand with WriteRaw, before Formatting is set, so its
            // encoding text must stay in step with the UTF-16 encoding given to the writer.
            myXmlTextWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-16\"?>");
            myXmlTextWriter.Formatting = Formatting.Indented;
            myXmlTextWriter.WriteComment("                                            ");
            myXmlTextWriter.WriteStartElement("ctrlKC600config");
            // The culture's decimal separator is swapped back to '.', so a file written under one
            // culture loads under another through ParseConfigFileVersion.
            myXmlTextWriter.WriteElementString("versionDataFormat", kc600.versionCfgDataFormat.ToString().Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
            myXmlTextWriter.WriteComment("                                            ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: CONFIG. FOR BACNET (COMM.)  ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600BacnetParam");
            myXmlTextWriter.WriteComment("                                      ");
            myXmlTextWriter.WriteComment("Fixed Parameters Detected             ");
            myXmlTextWriter.WriteElementString("vendorNb", kc600.vendorNb.ToString());
            myXmlTextWriter.WriteElementString("bacnetProtocolRev_READonly", kc600.versionBacnetProtocole_READonly);
            myXmlTextWriter.WriteElementString("firmwareRev_READonly", kc600.firmwareRev_READonly);
            myXmlTextWriter.WriteElementString("softwareRev_READonly", kc600.versionSoftware_READonly);
            myXmlTextWriter.WriteElementString("databaseRev_READonly", kc600.databaseRev_READonly);
            myXmlTextWriter.WriteElementString("deviceProfile_READonly", kc600.deviceProfile_READonly);
            myXmlTextWriter.WriteElementString("modelName_READonly", kc600.modelName_READonly);
            myXmlTextWriter.WriteComment("                                      ");
            myXmlTextWriter.WriteComment(" Modifiable BACnet Comm. Parameters   ");
            // Any commPortType other than SERIAL_232 and BAC_IP is written as the MS/TP text,
            // which loads back as BAC_MS_TP. The serial text loads back through the parser's
            // fallback branch.
            switch ((COMM_PORT_TYPES)kc600.commConfig.commPortType)
            {
                case COMM_PORT_TYPES.SERIAL_232:
                    myXmlTextWriter.WriteElementString("comPortType", "Serial COM - RS232");
                    break;
                case COMM_PORT_TYPES.BAC_IP:
                    myXmlTextWriter.WriteElementString("comPortType", "BACnet IP");
                    break;
                default:
                    myXmlTextWriter.WriteElementString("comPortType", "BACnet MS/TP RS485");
                    break;
            }

            // Booleans are written as "True" or "False". The parsers lowercase the text before
            // comparing, so the capitalization does not matter on load.
            myXmlTextWriter.WriteElementString("baudRateAutoDetect", kc600.baudRateAutoDetect ? "True" : "False");

            myXmlTextWriter.WriteElementString("baudRate", kc600.commConfig.commBaudRate.ToString());
            myXmlTextWriter.WriteElementString("macAddr", kc600.commConfig.macAddr.ToString());
            // Each address is written as four decimal bytes joined with '.', the form the parser
            // splits back into four parts.
            myXmlTextWriter.WriteElementString("ipAddr", kc600.commConfig.ipAddr[0].ToString() + "." + kc600.commConfig.ipAddr[1].ToString()
                                                        + "." + kc600.commConfig.ipAddr[2].ToString() + "." + kc600.commConfig.ipAddr[3].ToString());
            myXmlTextWriter.WriteElementString("ipNetMask", kc600.commConfig.ipNetMask[0].ToString() + "." + kc600.commConfig.ipNetMask[1].ToString()
                                                        + "." + kc600.commConfig.ipNetMask[2].ToString() + "." + kc600.commConfig.ipNetMask[3].ToString());
            myXmlTextWriter.WriteElementString("gatewayAddr", kc600.commConfig.ipGateway[0].ToString() + "." + kc600.commConfig.ipGateway[1].ToString()
                                                        + "." + kc600.commConfig.ipGateway[2].ToString() + "." + kc600.commConfig.ipGateway[3].ToString());
            myXmlTextWriter.WriteElementString("bacnetUDPport", kc600.commConfig.bacnet_IP_Port.ToString());
            myXmlTextWriter.WriteElementString("configIPport", kc600.commConfig.config_IP_Port.ToString());
            myXmlTextWriter.WriteElementString("instanceNb", kc600.instanceNb.ToString());

            myXmlTextWriter.WriteElementString("blockInstance", kc600.blockInstance ? "True" : "False");
            myXmlTextWriter.WriteComment("                                      ");
            myXmlTextWriter.WriteComment(" Modifiable Strings                   ");
            myXmlTextWriter.WriteElementString("name", kc600.name);
            myXmlTextWriter.WriteElementString("descr", kc600.description);
            myXmlTextWriter.WriteElementString("location", kc600.location);
            myXmlTextWriter.WriteElementString("useDefaultName", kc600.useDefName ? "True" : "False");
            myXmlTextWriter.WriteElementString("useDefaultDescr", kc600.useDefDescr ? "True" : "False");
            myXmlTextWriter.WriteElementString("useDefaultLocation", kc600.useDefLoc ? "True" : "False");
            myXmlTextWriter.WriteElementString("password", kc600.password);
            // The language is written as a name, but ParseKC600Params ignores this text and takes
            // the language from the current app_language setting.
            myXmlTextWriter.WriteElementString("defaultLangForStrings", (kc600.defaultLangForStrings == 0) ? "English" : "Francais");
            myXmlTextWriter.WriteComment("                                      ");
            myXmlTextWriter.WriteComment(" Geographical coordinates          ");
            // longitude and latitude use the same separator swap as the version number, so the
            // file always holds '.'.
            myXmlTextWriter.WriteElementString("longitude", (kc600.longitude.ToString()).Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
            myXmlTextWriter.WriteElementString("latitude", (kc600.latitude.ToString()).Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
            myXmlTextWriter.WriteComment("                                      ");
            myXmlTextWriter.WriteComment(" BACnet Protocol Adjustments          ");
            myXmlTextWriter.WriteElementString("maxInfoFrames", kc600.commConfig.maxInfoFrames.ToString());
            myXmlTextWriter.WriteElementString("maxMasters", kc600.commConfig.maxMasters.ToString());
            myXmlTextWriter.WriteElementString("apduRetries", kc600.commConfig.apduRetries.ToString());
            myXmlTextWriter.WriteElementString("apduTimeout", kc600.commConfig.apduTimeout.ToString());
            myXmlTextWriter.WriteElementString("delayBetweenIAM", kc600.delayBetween_IAM_Sec.ToString());
            myXmlTextWriter.WriteElementString("showInputsBinObj", kc600.showInputs ? "True" : "False");
            myXmlTextWriter.WriteElementString("showOutputsBinObj", kc600.showOutputs ? "True" : "False");
            myXmlTextWriter.WriteElementString("showOutGroupsBinObj", kc600.showGroups ? "True" : "False");
            myXmlTextWriter.WriteElementString("showLampsObj", kc600.showLamps ? "True" : "False");
            myXmlTextWriter.WriteElementString("showScenesObj", kc600.showScenes ? "True" : "False");
            myXmlTextWriter.WriteElementString("showLuxSetpointsObj", kc600.showSetpoints ? "True" : "False");
            myXmlTextWriter.WriteElementString("showLuxLevelsObj", kc600.showLightLvls ? "True" : "False");
            
            myXmlTextWriter.WriteComment("                                      ");
            myXmlTextWriter.WriteComment(" Foreign Device Parameters          ");
            myXmlTextWriter.WriteElementString("foreignDevEnabled", kc600.commConfig.foreignDevEnabled ? "True" : "False");
            myXmlTextWriter.WriteElementString("foreignDev_IP_Addr", kc600.commConfig.fd_ipAddr[0].ToString() + "." + kc600.commConfig.fd_ipAddr[1].ToString()
                                                        + "." + kc600.commConfig.fd_ipAddr[2].ToString() + "." + kc600.commConfig.fd_ipAddr[3].ToString());
            myXmlTextWriter.WriteElementString("foreignDevTimeToLive", kc600.commConfig.fd_TimeToLive.ToString());
            myXmlTextWriter.WriteElementString("foreignDev_UDP_Port", kc600.commConfig.fd_Port.ToString());
            myXmlTextWriter.WriteEndElement();                    // end of comms sub-tree

            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: BINARY INPUTS DEFINED       ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600inputsDefined");
            // Count elements such as nbOfInputs, and the listNo attributes, are informational. No
            // parser in this class reads them; each parser counts the child elements itself.
            myXmlTextWriter.WriteElementString("nbOfInputs", kc600.inputCfg.Count.ToString());
            for (int i = 0; i < kc600.inputCfg.Count; i++)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("bacBinaryInput");
                myXmlTextWriter.WriteAttributeString("listNo", (i + 1).ToString());
                myXmlTextWriter.WriteElementString("instanceNb", kc600.inputCfg[i].instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", kc600.inputCfg[i].name);
                myXmlTextWriter.WriteElementString("descr", kc600.inputCfg[i].description);
                myXmlTextWriter.WriteElementString("useDefaultName", kc600.inputCfg[i].useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", kc600.inputCfg[i].useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("polarityReversed", kc600.inputCfg[i].polarityReversed ? "True" : "False");
                myXmlTextWriter.WriteElementString("unsubscrCOV", kc600.inputCfg[i].unsubscrCOV ? "True" : "False");
                // The type is written before the ID because the parser's ID check reads the type
                // already stored.
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_Type", kc600.inputCfg[i].genCardKC6XX_Type);
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_ID", kc600.inputCfg[i].genCardKC6XX_ID.ToString());
                myXmlTextWriter.WriteEndElement();    // </bacBinaryInput>
            }
            myXmlTextWriter.WriteEndElement();    // </kc600inputsDefined>

            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ============================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: KAMELEON BINARY INPUTS DEFINED       ");
            myXmlTextWriter.WriteComment(" ============================================= ");
            myXmlTextWriter.WriteStartElement("kc600KamInputsDefined");
            myXmlTextWriter.WriteElementString("nbOfKamInputs", kc600.kamInputCfg.Count.ToString());
            for (int i = 0; i < kc600.kamInputCfg.Count; i++)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("kamBinaryInput");
                myXmlTextWriter.WriteAttributeString("listNo", (i + 1).ToString());
                myXmlTextWriter.WriteElementString("instanceNb", kc600.kamInputCfg[i].instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", kc600.kamInputCfg[i].name);
                myXmlTextWriter.WriteElementString("kamName", kc600.kamInputCfg[i].kamName);
                myXmlTextWriter.WriteElementString("descr", kc600.kamInputCfg[i].description);
                myXmlTextWriter.WriteElementString("useDefaultName", kc600.kamInputCfg[i].useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", kc600.kamInputCfg[i].useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("polarityReversed", kc600.kamInputCfg[i].polarityReversed ? "True" : "False");
                myXmlTextWriter.WriteElementString("unsubscrCOV", kc600.kamInputCfg[i].unsubscrCOV ? "True" : "False");
                myXmlTextWriter.WriteElementString("softVersion", kc600.kamInputCfg[i].softVersion);
                myXmlTextWriter.WriteEndElement();    // </kamBinaryInput>
            }
            myXmlTextWriter.WriteEndElement();    // </kc600KamInputsDefined>

            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: BINARY OUTPUTS DEFINED      ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600outputsDefined");
            myXmlTextWriter.WriteElementString("nbOfOutputs", kc600.outputCfg.Count.ToString());
            for (int i = 0; i < kc600.outputCfg.Count; i++)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("bacBinaryOutput");
                myXmlTextWriter.WriteAttributeString("listNo", (i + 1).ToString());
                myXmlTextWriter.WriteElementString("instanceNb", kc600.outputCfg[i].instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", kc600.outputCfg[i].name);
                myXmlTextWriter.WriteElementString("descr", kc600.outputCfg[i].description);
                myXmlTextWriter.WriteElementString("useDefaultName", kc600.outputCfg[i].useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", kc600.outputCfg[i].useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("polarityReversed", kc600.outputCfg[i].polarityReversed ? "True" : "False");
                // 1 is written as "On" and every other value as "Off", matching the parser, which
                // maps "on" to 1 and everything else to 0.
                if (kc600.outputCfg[i].relinquishDefault == 1)
                {
                    myXmlTextWriter.WriteElementString("relinquishDefault", "On");
                }
                else
                {
                    myXmlTextWriter.WriteElementString("relinquishDefault", "Off");
                }
                myXmlTextWriter.WriteElementString("unsubscrCOV", kc600.outputCfg[i].unsubscrCOV ? "True" : "False");
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_Type", kc600.outputCfg[i].genCardKC6XX_Type);
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_ID", kc600.outputCfg[i].genCardKC6XX_ID.ToString());
                myXmlTextWriter.WriteEndElement();    // </bacBinaryOutput>
            }
            myXmlTextWriter.WriteEndElement();    // </kc600outputsDefined>

            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: LAMP OUTPUTS DEFINED      ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600LampOutputs");
            myXmlTextWriter.WriteElementString("nbOfLampOuts", kc600.lampOutsCfg.Count.ToString());
            int count = 1;
            foreach (LampOutput lampOutput in kc600.lampOutsCfg)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("bacLampOutput");
                myXmlTextWriter.WriteAttributeString("listNo", count.ToString());
                myXmlTextWriter.WriteElementString("instanceNb", lampOutput.instanceNb.ToString());
                // RELAYINSTANCE_NONE is written as its number, and the lamp parser recognizes it
                // again on load.
                myXmlTextWriter.WriteElementString("relayInstanceNb", lampOutput.relayInstanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", lampOutput.name);
                myXmlTextWriter.WriteElementString("descr", lampOutput.description);
                myXmlTextWriter.WriteElementString("useDefaultName", lampOutput.useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", lampOutput.useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("relinquishDefault", lampOutput.relinquishDefault.ToString());
                myXmlTextWriter.WriteElementString("unsubscrCOV", lampOutput.unsubscrCOV ? "True" : "False");
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_Type", lampOutput.genCardKC6XX_Type);
                myXmlTextWriter.WriteEndElement();    // </bacLampOutput>

                count++;
            }
            myXmlTextWriter.WriteEndElement();    // </kc600LampOutputs>

            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: SCENE OUTPUTS DEFINED      ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600SceneOutputs");
            myXmlTextWriter.WriteElementString("nbOfSceneOuts", kc600.sceneOutsCfg.Count.ToString());

            count = 1;
            foreach (SceneOutput sceneOut in kc600.sceneOutsCfg)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("bacSceneOutput");
                myXmlTextWriter.WriteAttributeString("listNo", count.ToString());
                myXmlTextWriter.WriteElementString("instanceNb", sceneOut.instanceNb.ToString());
                // The occupancy sensor is written as a number, RELAYINSTANCE_NONE included, and
                // the scene parser checks it against inputs on load.
                myXmlTextWriter.WriteElementString("occupancySensor", sceneOut.occupancySensor.ToString());
                myXmlTextWriter.WriteElementString("name", sceneOut.name);
                myXmlTextWriter.WriteElementString("descr", sceneOut.description);
                myXmlTextWriter.WriteElementString("useDefaultName", sceneOut.useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", sceneOut.useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("relinquishDefault", sceneOut.relinquishDefault.ToString());
                myXmlTextWriter.WriteElementString("unsubscrCOV", sceneOut.unsubscrCOV ? "True" : "False");
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_Type", sceneOut.genCardKC6XX_Type);
                myXmlTextWriter.WriteEndElement();    // </bacSceneOutput>

                count++;
            }
            myXmlTextWriter.WriteEndElement();    // </kc600SceneOutputs>


            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: LUXSETPOINT OUTPUTS DEFINED      ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600LuxSetpointOutputs");
            myXmlTextWriter.WriteElementString("nbOfLuxSetpointOuts", kc600.setPointsCfg.Count.ToString());

            count = 1;
            foreach (Setpoint setpoint in kc600.setPointsCfg)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("bacLuxSetpointOutput");
                myXmlTextWriter.WriteAttributeString("listNo", count.ToString());
                myXmlTextWriter.WriteElementString("instanceNb", setpoint.instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", setpoint.name);
                myXmlTextWriter.WriteElementString("descr", setpoint.description);
                myXmlTextWriter.WriteElementString("useDefaultName", setpoint.useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", setpoint.useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("relinquishDefault", setpoint.relinquishDefault.ToString());
                myXmlTextWriter.WriteElementString("unsubscrCOV", setpoint.unsubscrCOV ? "True" : "False");
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_Type", setpoint.genCardKC6XX_Type);
                myXmlTextWriter.WriteEndElement();    // </bacLuxSetpointOutput>

                count++;
            }
            myXmlTextWriter.WriteEndElement();    // </kc600LuxSetpointOutputs>

            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment("                                         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: LUXLEVEL INPUTS DEFINED      ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600LuxLevelInputs");
            myXmlTextWriter.WriteElementString("nbOfLuxLevelsInputs", kc600.lightLevelsCfg.Count.ToString());

            count = 1;
            foreach (LightLevel lightLevel in kc600.lightLevelsCfg)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteStartElement("bacLuxLevelInput");
                myXmlTextWriter.WriteAttributeString("listNo", count.ToString());
                myXmlTextWriter.WriteElementString("instanceNb", lightLevel.instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", lightLevel.name);
                myXmlTextWriter.WriteElementString("descr", lightLevel.description);
                myXmlTextWriter.WriteElementString("useDefaultName", lightLevel.useDefName ? "True" : "False");
                myXmlTextWriter.WriteElementString("useDefaultDescr", lightLevel.useDefDescr ? "True" : "False");
                myXmlTextWriter.WriteElementString("unsubscrCOV", lightLevel.unsubscrCOV ? "True" : "False");
                myXmlTextWriter.WriteElementString("taldelioCardKC6XX_Type", lightLevel.genCardKC6XX_Type);
                myXmlTextWriter.WriteEndElement();    // </bacLuxLevelInput>

                count++;
            }
            myXmlTextWriter.WriteEndElement();    // </kc600LuxLevelInputs>

            myXmlTextWriter.WriteComment("                                        ");
            myXmlTextWriter.WriteComment(" ====================================== ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: GROUPS OF OUTPUTS DEFINED  ");
            myXmlTextWriter.WriteComment(" ====================================== ");
            myXmlTextWriter.WriteStartElement("kc600groupsDefined");
            myXmlTextWriter.WriteElementString("nbOfGroups", kc600.groupCfg.Count.ToString());
            for (int i = 0; i < kc600.groupCfg.Count; i++)
            {
                // write this group
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" #################################### ");
                myXmlTextWriter.WriteStartElement("groupDefinition");
                myXmlTextWriter.WriteAttributeString("listNo", (i + 1).ToString());
                myXmlTextWriter.WriteComment(" ################################## ");
                // A group's identity and flags use the lowercase "true"/"false" and the useDefName
                // and useDefDescr names that ParseGroupOutputs expects.
                myXmlTextWriter.WriteElementString("groupID", kc600.groupCfg[i].groupID_MainDigits.ToString());
                myXmlTextWriter.WriteElementString("name", kc600.groupCfg[i].name);
                myXmlTextWriter.WriteElementString("descr", kc600.groupCfg[i].descr);
                myXmlTextWriter.WriteElementString("useDefName", kc600.groupCfg[i].name_BasedOnModel ? "true" : "false");
                myXmlTextWriter.WriteElementString("useDefDescr", kc600.groupCfg[i].descr_BasedOnModel ? "true" : "false");
                myXmlTextWriter.WriteElementString("polarityReversed", kc600.groupCfg[i].polarityReversed ? "true" : "false");

                if (kc600.groupCfg[i].relinqDefault == 1)
                {
                    myXmlTextWriter.WriteElementString("relinquishDefault", "On");
                }
                else
                {
                    myXmlTextWriter.WriteElementString("relinquishDefault", "Off");
                }
                myXmlTextWriter.WriteElementString("unsubscrCOV", kc600.groupCfg[i].genUnsubscribed_COV ? "true" : "false");

                // write this group output list
                myXmlTextWriter.WriteComment("                                    ");
                myXmlTextWriter.WriteComment(" Indiv. Outputs Composing The Group ");
                myXmlTextWriter.WriteComment(" ################################## ");
                myXmlTextWriter.WriteStartElement("groupOutputsList");
                myXmlTextWriter.WriteComment(" ............................... ");
                for (int listIndex = 0; listIndex < kc600.groupCfg[i].listOfKC600cfg.Count; listIndex++)
                {
                    myXmlTextWriter.WriteStartElement("groupKC600implied");
                    myXmlTextWriter.WriteAttributeString("listNo", (listIndex + 1).ToString());
                    myXmlTextWriter.WriteComment(" ............................. ");
                    // Each implied device writes its instance number first, then one bit-field
                    // element per filled slot.
                    myXmlTextWriter.WriteElementString("kc600_InstNb", kc600.groupCfg[i].listOfKC600cfg[listIndex].bacnetDeviceID_KC600.ToString());
                    // write the bit fields
                    myXmlTextWriter.WriteComment(" Outputs Implied Bit Fields      ");

                    // Slots 0 to 15 are scanned and empty (null) slots are skipped. Slot 0 is
                    // written as "kc600" with 16 bits. Other slots are written as "card_N" with 16
                    // or 8 bits according to cardID_Has_16_Outs_BITFIELD, which
                    // ParseGroupOutputList rebuilds from the text length.
                    for (int cardIndex = 0; cardIndex < 16; cardIndex++)
                    {
                        if (kc600.groupCfg[i].listOfKC600cfg[listIndex].outs_01_16_BelongingToGroup_BITFIELD[cardIndex] != null)
                        {
                            if (cardIndex == 0)    // this is the root kc600
                            {
                                myXmlTextWriter.WriteElementString("kc600", BoolArrayToBinary(kc600.groupCfg[i].listOfKC600cfg[listIndex].outs_01_16_BelongingToGroup_BITFIELD[cardIndex], 16));
                            }
                            else
                            {
                                myXmlTextWriter.WriteElementString("card_" + cardIndex.ToString(), BoolArrayToBinary(kc600.groupCfg[i].listOfKC600cfg[listIndex].outs_01_16_BelongingToGroup_BITFIELD[cardIndex],
                                                                                                                kc600.groupCfg[i].listOfKC600cfg[listIndex].cardID_Has_16_Outs_BITFIELD[cardIndex] ? 16 : 8));
                            }
                        }
                    }
                    myXmlTextWriter.WriteEndElement();    // </groupKC600implied>
                    myXmlTextWriter.WriteComment(" ............................... ");
                }
                myXmlTextWriter.WriteEndElement();    // </groupOutputsList>

                // write the group options
                myXmlTextWriter.WriteComment("                                    ");
                myXmlTextWriter.WriteComment(" Apply Options According To Caller  ");
                myXmlTextWriter.WriteComment(" ################################## ");
                myXmlTextWriter.WriteStartElement("groupOptions");
                // Durations are written as plain integers, read back with Convert.ToUInt16 and
                // Convert.ToByte.
                myXmlTextWriter.WriteElementString("optTOEduration", kc600.groupCfg[i].optionDuration_TOE_MIN.ToString());
                myXmlTextWriter.WriteElementString("optWarningDuration", kc600.groupCfg[i].optionDuration_WARNING_MIN.ToString());

                // ... for requests from BACnet
                myXmlTextWriter.WriteComment(" ... Options For BACnet Requests  ");
                myXmlTextWriter.WriteComment(" ................................ ");
                myXmlTextWriter.WriteStartElement("optBACnetRequest");
                myXmlTextWriter.WriteStartElement("onRequest");
                // Each code indexes setReset directly, so a stored value outside 0 to 2 throws
                // IndexOutOfRangeException here. The group, input-request and schedule parsers
                // clamp their codes to that range.
                myXmlTextWriter.WriteElementString("optOFFonly", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_OFF_ONLY]]);
                myXmlTextWriter.WriteElementString("optONonly", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_ON_ONLY]]);
                myXmlTextWriter.WriteElementString("optTOE", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_TOE_EN]]);
                myXmlTextWriter.WriteElementString("optWarning", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_WARNING_EN]]);
                myXmlTextWriter.WriteEndElement();    // </onRequest>
                myXmlTextWriter.WriteStartElement("offRequest");
                myXmlTextWriter.WriteElementString("optOFFonly", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_OFF_ONLY]]);
                myXmlTextWriter.WriteElementString("optONonly", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_ON_ONLY]]);
                myXmlTextWriter.WriteElementString("optTOE", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_TOE_EN]]);
                myXmlTextWriter.WriteElementString("optWarning", setReset[kc600.groupCfg[i].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_WARNING_EN]]);
                myXmlTextWriter.WriteEndElement();    // </offRequest>
                myXmlTextWriter.WriteEndElement();   // </optBACnetRequest>

                myXmlTextWriter.WriteEndElement(); // </groupOptions>

                myXmlTextWriter.WriteComment(" ... Options For Input Requests   ");
                myXmlTextWriter.WriteComment(" ................................ ");
                myXmlTextWriter.WriteStartElement("optInputRequest");
                // One optInputCtrl element per input request, in list order. The parser appends
                // them in the same order.
                for (int inputBindedToGroup_Idx = 0; inputBindedToGroup_Idx < kc600.groupCfg[i].inputsReqs.Count; inputBindedToGroup_Idx++)
                {
                    myXmlTextWriter.WriteComment(" ............................... ");
                    myXmlTextWriter.WriteStartElement("optInputCtrl");
                    myXmlTextWriter.WriteAttributeString("listNo", (inputBindedToGroup_Idx + 1).ToString());
                    myXmlTextWriter.WriteElementString("bindedObj_InstNb", kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].bindedInput_InstNb.ToString());
                    // bool.ToString gives "True" or "False", which the parser lowercases before
                    // comparing.
                    myXmlTextWriter.WriteElementString("relinqWhenOff", kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].applyRelinqWhenTurnedOff.ToString());
                    myXmlTextWriter.WriteElementString("restartToeWithEachON", kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].restartTOEWithEachOn.ToString());

                    byte inputOptPriority = kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].priority;

                    // 240 is written as text containing "Highest", which the parser maps back to
                    // HIGHEST_PRIORITY through its "high" test. Every other priority is written as
                    // a number.
                    if (inputOptPriority == HIGHEST_PRIORITY)
                    {
                        myXmlTextWriter.WriteElementString("priority", "Highest Priority");
                    }
                    else
                    {
                        myXmlTextWriter.WriteElementString("priority", kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].priority.ToString());
                    }
                    myXmlTextWriter.WriteStartElement("optRequestON");
                    myXmlTextWriter.WriteElementString("optOFFonly", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_OFF_ONLY]]);
                    myXmlTextWriter.WriteElementString("optONonly", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_ON_ONLY]]);
                    myXmlTextWriter.WriteElementString("optTOE", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_TOE_EN]]);
                    myXmlTextWriter.WriteElementString("optWarning", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_WARNING_EN]]);
                    myXmlTextWriter.WriteEndElement();   // </optRequestON>
                    myXmlTextWriter.WriteStartElement("optRequestOFF");
                    myXmlTextWriter.WriteElementString("optOFFonly", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_OFF_ONLY]]);
                    myXmlTextWriter.WriteElementString("optONonly", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_ON_ONLY]]);
                    myXmlTextWriter.WriteElementString("optTOE", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_TOE_EN]]);
                    myXmlTextWriter.WriteElementString("optWarning", setReset[kc600.groupCfg[i].inputsReqs[inputBindedToGroup_Idx].optionsApplFromBACnetReq[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_WARNING_EN]]);
                    myXmlTextWriter.WriteEndElement();   // </optRequestOFF>
                    myXmlTextWriter.WriteEndElement(); // </optInputCtrl>
                }
                myXmlTextWriter.WriteEndElement();    // </optInputRequest>
                myXmlTextWriter.WriteEndElement();    // </groupDefinition>
            }
            myXmlTextWriter.WriteEndElement();    // </kc600groupsDefined>


            myXmlTextWriter.WriteComment("                                            ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: CALENDARS DEFINED           ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600calendarsdefined");
            myXmlTextWriter.WriteElementString("nbOfCalendars", kc600.calendarsCfg.Count.ToString());

            count = 1;
            foreach (objCalendar calendar in kc600.calendarsCfg)
            {
                myXmlTextWriter.WriteComment(" ......................................... ");
                myXmlTextWriter.WriteStartElement("bacCalendar");
                myXmlTextWriter.WriteAttributeString("listNo", count.ToString());
                myXmlTextWriter.WriteElementString("instanceNb", calendar.instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", calendar.name);
                myXmlTextWriter.WriteElementString("description", calendar.description);
                myXmlTextWriter.WriteElementString("type", calendar.date.type.ToString());
                // Type 2 calendars write their three wnd parts, and every other type writes a
                // "yyyy-MM-dd" date, the form ParseCalendars splits on '-'.
                if (calendar.date.type == 2)
                {
                    myXmlTextWriter.WriteElementString("wnd0", calendar.date.wnd[0].ToString());
                    myXmlTextWriter.WriteElementString("wnd1", calendar.date.wnd[1].ToString());
                    myXmlTextWriter.WriteElementString("wnd2", calendar.date.wnd[2].ToString());
                }
                else
                {
                    //"ccyy-mm-dd" 
                    myXmlTextWriter.WriteElementString("date", calendar.date.dt.ToString("yyyy-MM-dd"));
                }
                myXmlTextWriter.WriteEndElement();    // </bacCalendar>

                count++;
            }
            myXmlTextWriter.WriteEndElement();    // </kc600calendarsdefined>

            myXmlTextWriter.WriteComment("                                            ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: SCHEDULES DEFINED          ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600schedulesdefined");
            myXmlTextWriter.WriteElementString("nbOfSchedules", kc600.schedulesCfg.Count.ToString());

            count = 1; 
            foreach (var schedule in kc600.schedulesCfg)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" #################################### ");
                myXmlTextWriter.WriteStartElement("bacSchedule");
                myXmlTextWriter.WriteAttributeString("listNo", count.ToString());
                myXmlTextWriter.WriteComment(" ################################ ");
                myXmlTextWriter.WriteElementString("instanceNb", schedule.instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", schedule.name);
                myXmlTextWriter.WriteElementString("descr", schedule.description);
                myXmlTextWriter.WriteElementString("useDefaultDescr", schedule.descr_BasedOnModel ? "true" : "false");
                // The schedule priority is written as a number. On load, anything outside 1 to 16
                // or 240 turns into 240.
                myXmlTextWriter.WriteElementString("priority", schedule.priority.ToString());
                // One groupID element per target group. The parser appends each ID that still
                // names a known group.
                foreach (uint groupID in schedule.groupIDs)
                {
                    myXmlTextWriter.WriteElementString("groupID", groupID.ToString());
                }

                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" ............. O P T I O N S ............. ");
                myXmlTextWriter.WriteStartElement("optSchedRequest");
                // store options for requests ON ...
                myXmlTextWriter.WriteStartElement("optRequestON");
                myXmlTextWriter.WriteElementString("optOFFonly", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_OFF_ONLY]]);
                myXmlTextWriter.WriteElementString("optONonly", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_ON_ONLY]]);
                myXmlTextWriter.WriteElementString("optTOE", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_TOE_EN]]);
                myXmlTextWriter.WriteElementString("optWarning", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_ON, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_WARNING_EN]]);
                myXmlTextWriter.WriteEndElement();
                // store options for requests OFF ...
                myXmlTextWriter.WriteStartElement("optRequestOFF");
                myXmlTextWriter.WriteElementString("optOFFonly", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_OFF_ONLY]]);
                myXmlTextWriter.WriteElementString("optONonly", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_ON_ONLY]]);
                myXmlTextWriter.WriteElementString("optTOE", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_TOE_EN]]);
                myXmlTextWriter.WriteElementString("optWarning", setReset[schedule.options[(byte)BACNET_REQ_TYPE.REQ_OFF, (byte)RAM_EVENT_OPTS_FLAGS.OPT_FLAG_WARNING_EN]]);
                myXmlTextWriter.WriteEndElement();
                myXmlTextWriter.WriteEndElement(); // </optSchedRequest>

                //here the list of events in a dow ... shoud be 7 Lists = 7DOW/W*SCHEDULES currently, 9DOW/W*SCHEDULES with Holidays and Special Days 
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" ............ WEEKLY SCHEDULES ........... ");
                myXmlTextWriter.WriteStartElement("weeklySchedules");
                // Every day list is written with its index in the dow attribute, including empty
                // ones, which get nbOfEvents 0. The parser accepts indexes 0 to 9.
                for (int dayOfWeek = 0; dayOfWeek < schedule.weeklySchedules.Count(); dayOfWeek++)
                {
                    myXmlTextWriter.WriteComment(" ......................................... ");
                    myXmlTextWriter.WriteStartElement("weeklyScheduleDefinition");
                    myXmlTextWriter.WriteAttributeString("dow", dayOfWeek.ToString());
                    myXmlTextWriter.WriteElementString("nbOfEvents", schedule.weeklySchedules[dayOfWeek].Count.ToString());

                    foreach (var timeValue in schedule.weeklySchedules[dayOfWeek])
                    {
                        myXmlTextWriter.WriteStartElement("TimeValue");

                        myXmlTextWriter.WriteElementString("type", timeValue.typeSunSetRise.ToString());
                        // A fixed time is written as 24-hour "HH:mm". Sunrise and sunset entries
                        // write their offset instead, and the parser reads whichever element
                        // appears.
                        if (timeValue.typeSunSetRise == (int)TimeValueType.FIXED_TIME)
                        {
                            myXmlTextWriter.WriteElementString("time", timeValue.time.ToString("HH:mm"));
                        }
                        else
                        {
                            myXmlTextWriter.WriteElementString("offset", timeValue.offset.ToString());
                        }
                        myXmlTextWriter.WriteElementString("value", timeValue.value.ToString());
                        myXmlTextWriter.WriteElementString("valueModifier", timeValue.valueModifier.ToString());

                        myXmlTextWriter.WriteEndElement(); //</TimeValue>
                    }
                    myXmlTextWriter.WriteEndElement(); //</weeklyScheduleDefinition>
                }
                myXmlTextWriter.WriteEndElement(); //</weeklySchedules>

                // count is incremented in the middle of the loop body. listNo was already written
                // above, so this placement does not change the output.
                count++;
                                
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .......... EXCEPTION SCHEDULES ......... ");
                myXmlTextWriter.WriteStartElement("exceptionSchedules");
                myXmlTextWriter.WriteElementString("nbOfExceptionSchedules", schedule.exceptionSchedules.Count.ToString());
                for (int i = 0; i < schedule.exceptionSchedules.Count; i++)
                {
                    myXmlTextWriter.WriteComment(" ......................................... ");
                    myXmlTextWriter.WriteStartElement("exceptionScheduleDefinition");
                    myXmlTextWriter.WriteAttributeString("listNo", (i + 1).ToString());
                    myXmlTextWriter.WriteElementString("calType", schedule.exceptionSchedules[i].caltype.ToString());
                    // A caltype of 0 (the value of FIXED_TIME) is written as an inline calendar
                    // entry with dateType and a date or wnd parts. Any other caltype writes
                    // calReference. Writing calType and dateType first matches the order the
                    // parser needs.
                    if (schedule.exceptionSchedules[i].caltype == (int)TimeValueType.FIXED_TIME)
                    {
                        myXmlTextWriter.WriteElementString("dateType", schedule.exceptionSchedules[i].calendarEntry.type.ToString());
                        // Types below 2 write a date and type 2 or above writes the wnd parts,
                        // matching the parser's rule that a date needs dateType 0 or 1 and a wnd
                        // part needs 2.
                        if (schedule.exceptionSchedules[i].calendarEntry.type < 2)
                        {
                            //"ccyy-mm-dd" 
                            myXmlTextWriter.WriteElementString("date", schedule.exceptionSchedules[i].calendarEntry.dt.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            myXmlTextWriter.WriteElementString("wnd0", schedule.exceptionSchedules[i].calendarEntry.wnd[0].ToString());
                            myXmlTextWriter.WriteElementString("wnd1", schedule.exceptionSchedules[i].calendarEntry.wnd[1].ToString());
                            myXmlTextWriter.WriteElementString("wnd2", schedule.exceptionSchedules[i].calendarEntry.wnd[2].ToString());
                        }
                    }
                    else
                    {
                        myXmlTextWriter.WriteElementString("calReference", schedule.exceptionSchedules[i].calendarRef.ToString()); // on an INT32 value
                    }
                    // The day counts are written for both kinds of exception, from the
                    // calendarEntry part of the object.
                    myXmlTextWriter.WriteElementString("nbOfDaysBefore", schedule.exceptionSchedules[i].calendarEntry.nbOfDaysBefore.ToString()); // on an INT32 value
                    myXmlTextWriter.WriteElementString("nbOfDaysAfter", schedule.exceptionSchedules[i].calendarEntry.nbOfDaysAfter.ToString()); // on an INT32 value
                    myXmlTextWriter.WriteElementString("priority", schedule.exceptionSchedules[i].priority.ToString());
                    myXmlTextWriter.WriteElementString("nbOfEvents", schedule.exceptionSchedules[i].tv.Count.ToString());
                    foreach (var timeValue in schedule.exceptionSchedules[i].tv)
                    {
                        myXmlTextWriter.WriteStartElement("TimeValue");

                        myXmlTextWriter.WriteElementString("type", timeValue.typeSunSetRise.ToString());
                        if (timeValue.typeSunSetRise == (int)TimeValueType.FIXED_TIME)
                        {
                            myXmlTextWriter.WriteElementString("time", timeValue.time.ToString("HH:mm"));
                        }
                        else
                        {
                            myXmlTextWriter.WriteElementString("offset", timeValue.offset.ToString());
                        }
                        myXmlTextWriter.WriteElementString("value", timeValue.value.ToString());
                        myXmlTextWriter.WriteElementString("valueModifier", timeValue.valueModifier.ToString());

                        myXmlTextWriter.WriteEndElement(); //</TimeValue>
                    }
                    myXmlTextWriter.WriteEndElement(); //</exceptionScheduleDefinition>
                }
                myXmlTextWriter.WriteEndElement(); // </exceptionSchedules>

                myXmlTextWriter.WriteEndElement(); // </bacSchedule>
            }
            myXmlTextWriter.WriteEndElement();    // </kc600schedulesdefined>

            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment(" KC600 CTRL: MODBUS CARDS DETECTED       ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("kc600modbusCards");
            // Cards are written as a flat run of ID, type and softVersion groups inside one
            // element. ParseModbusCards commits a card only when it reaches softVersion, so this
            // order has to stay.
            foreach (var card in kc600.cardsCfg)
            {
                myXmlTextWriter.WriteComment("                                      ");
                myXmlTextWriter.WriteComment(" .................................... ");
                myXmlTextWriter.WriteElementString("modbusID_READonly", card.modbusID.ToString());
                myXmlTextWriter.WriteElementString("typeOfCardKC6XX_READonly", card.typeOfCardKC6XX);
                myXmlTextWriter.WriteElementString("softVersion_READonly", card.softVersion);
            }

            myXmlTextWriter.WriteEndElement();  // </kc600modbusCards>
            
            myXmlTextWriter.WriteEndElement();  // </ctrlKC600config>
            myXmlTextWriter.Close();

            kc600.changeOccured = false;    // saving the data is sufficient to reset the yellow flag
        }
        
        
        /// <summary>
        /// Reads SpecialDay elements into the global calendar pool and returns false only when an
        /// exception escapes, such as an unreadable file, bad XML or a number Convert cannot
        /// handle. With replace false, valid entries go straight into listSpecialDates as they are
        /// read, so entries added before an exception stay there. With replace true they go into a
        /// new list that replaces listSpecialDates only once the whole file has been read. Invalid
        /// entries are skipped, not reported.
        /// </summary>
        public static bool ReadSpecialDaysFromDisk(string filename, bool replace)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(filename);
                XmlNodeList tmpData = xmldoc.SelectNodes("//SpecialDay");
                
                List<objCalendar> calendarList;
                if (!replace)
                    calendarList = listSpecialDates;
                else
                    calendarList = new List<objCalendar>();

                // One flag per entry. Any failed check sets it, and it is cleared again after the
                // entry is dropped, so each SpecialDay is judged on its own.
                bool calendarIsInvalid = false;
                for (int i = 0; i < tmpData.Count; i++)
                {
                    XmlNodeList tmpCalendarNodes = tmpData[i].ChildNodes;

                    var tmpCalendar = new objCalendar();


                    foreach (XmlNode child in tmpCalendarNodes)
                    {
                        switch (child.Name)
                        {
                            //all nodes should be defined for XmlDocument class
                            case "instanceNb":
                                tmpCalendar.instanceNb = Convert.ToUInt32(child.InnerText);
                                if (tmpCalendar.instanceNb < 1 || tmpCalendar.instanceNb > MAX_NUMBER_OF_CALENDARS)
                                {
                                    calendarIsInvalid = true;
                                }
                                // An entry whose instanceNb already exists in calendarList is
                                // dropped. This catches a number repeated within the same file
                                // and, in append mode, one already in listSpecialDates; with
                                // replace, the old list is not compared.
                                if (calendarList.FindIndex(cal => cal.instanceNb == tmpCalendar.instanceNb) != -1)
                                {
                                    // An entry whose number is already in calendarList is dropped,
                                    // which also drops a calendar repeated later in the same file.
                                    calendarIsInvalid = true;
                                }
                                break;

                            case "name":
                                tmpCalendar.name = child.InnerText;
                                break;

                            case "description":
                                tmpCalendar.description = child.InnerText;
                                break;

                            case "type":
                                tmpCalendar.date.type = Convert.ToByte(child.InnerText);
                                if (tmpCalendar.date.type != 0 && tmpCalendar.date.type != 2)
                                    calendarIsInvalid = true;
                                break;

                            // The date is parsed with Convert.ToDateTime in the current culture. A
                            // failure marks the entry invalid instead of aborting the whole read,
                            // and the inner break leaves only the switch.
                            case "date":
                                try
                                {
                                    tmpCalendar.date.dt = Convert.ToDateTime(child.InnerText);
                                }
                                catch (Exception)
                                {
                                    calendarIsInvalid = true;
                                    break;
                                }
                                break;

                            case "wnd0":
                                tmpCalendar.date.wnd[0] = Convert.ToByte(child.InnerText);
                                // The ranges are the same as in ParseCalendars: wnd0 1 to 12 or
                                // 255, wnd1 1 to 5 or 255, wnd2 1 to 7.
                                if (tmpCalendar.date.wnd[0] < 1 || ((tmpCalendar.date.wnd[0] > 12) && (tmpCalendar.date.wnd[0] < 255)))
                                    calendarIsInvalid = true;
                                break;

                            case "wnd1":
                                tmpCalendar.date.wnd[1] = Convert.ToByte(child.InnerText);
                                if (tmpCalendar.date.wnd[1] < 1 || ((tmpCalendar.date.wnd[1] > 5) && (tmpCalendar.date.wnd[1] < 255)))
                                    calendarIsInvalid = true;
                                break;

                            case "wnd2":
                                tmpCalendar.date.wnd[2] = Convert.ToByte(child.InnerText);
                                if (tmpCalendar.date.wnd[2] < 1 || tmpCalendar.date.wnd[2] > 7)
                                    calendarIsInvalid = true;
                                break;
                        }

                    }

                    if (calendarIsInvalid)
                    {
                        calendarIsInvalid = false;
                    }
                    else
                    {
                        calendarList.Add(tmpCalendar);
                    }
                }

                // Entries beyond MAX_NUMBER_OF_CALENDARS are cut from the end, so the earliest are
                // kept, with existing entries first in append mode. For example, 85 entries become
                // 80.
                if (calendarList.Count > MAX_NUMBER_OF_CALENDARS)
                {
                    calendarList.RemoveRange(MAX_NUMBER_OF_CALENDARS, calendarList.Count - MAX_NUMBER_OF_CALENDARS);
                }

                // Only replace mode swaps the global list. In append mode the entries were already
                // added to listSpecialDates in place.
                if (replace)
                {
                    listSpecialDates = calendarList;
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every calendar in listSpecialDates as a SpecialDay element in the layout
        /// ReadSpecialDaysFromDisk reads. Any write failure throws to the caller.
        /// </summary>
        public static void SaveSpecialDaysListToDisk(string filename)
        {
            // The using declaration closes the file also when a write below throws.
            using XmlTextWriter myXmlTextWriter = new XmlTextWriter(filename, System.Text.Encoding.GetEncoding("utf-16"));//there is no proper support for the "utf-8" used during write (crashes on read)  
            myXmlTextWriter.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-16\"?>");
            myXmlTextWriter.Formatting = Formatting.Indented;

            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteComment("       USER DEFINED SPECIAL DAYS         ");
            myXmlTextWriter.WriteComment(" ======================================= ");
            myXmlTextWriter.WriteStartElement("SpecialDays");
            foreach (var calendar in listSpecialDates)
            {
                myXmlTextWriter.WriteComment(" ......................................... ");
                myXmlTextWriter.WriteStartElement("SpecialDay");
                myXmlTextWriter.WriteElementString("instanceNb", calendar.instanceNb.ToString());
                myXmlTextWriter.WriteElementString("name", calendar.name);
                myXmlTextWriter.WriteElementString("description", calendar.description);
                myXmlTextWriter.WriteElementString("type", calendar.date.type.ToString());
                // Type 2 entries store their three wnd parts, and the others store a "yyyy-MM-dd"
                // date, which the reader parses with Convert.ToDateTime.
                if (calendar.date.type == 2)
                {
                    myXmlTextWriter.WriteElementString("wnd0", calendar.date.wnd[0].ToString());
                    myXmlTextWriter.WriteElementString("wnd1", calendar.date.wnd[1].ToString());
                    myXmlTextWriter.WriteElementString("wnd2", calendar.date.wnd[2].ToString());
                }
                else
                {
                    //"ccyy-mm-dd" 
                    myXmlTextWriter.WriteElementString("date", calendar.date.dt.ToString("yyyy-MM-dd"));
                }
                myXmlTextWriter.WriteEndElement();    // </SpecialDay>
            }
            myXmlTextWriter.WriteEndElement();    // </SpecialDays>
            myXmlTextWriter.Close();
        }
    }
}
