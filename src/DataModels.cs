/*
 * Holds the configuration model for a KC600 device and the BACnet objects it exposes, as plain
 * classes with public fields nested inside DataModels. objKC600_Config is the root. It owns one
 * set of communication settings and the lists of inputs, outputs, lamp, scene, setpoint and
 * light-level objects, groups, schedules, calendars and modbus cards. Most object types inherit
 * the instance number, name and description from objBase. Groups and their member types have copy
 * constructors and a Clone method, so an edited copy shares no list or array with its source. Each
 * schedule keeps ten weekly lists of TimeValue entries.
 */
namespace KCF600
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Represente les objets KC600 et les objets
    /// BACnet fournit par la card avec sa configuration, ses propriétés.
    /// </summary>
    public class DataModels
    {
        /// <summary>
        /// Length limits for names, descriptions and passwords; nothing in these classes checks
        /// them, so any code that assigns these strings has to apply them.
        /// </summary>
        public const int MAX_LENGTH_NAME = 64;
        public const int MAX_LENGTH_DESCR = 255;
        public const int MAX_LENGTH_PASSWORD = 20;
        /// <summary>
        /// 0x3FFFFF is 4194303, the largest value that fits in 22 bits, which is the size of a
        /// BACnet object instance number.
        /// </summary>
        public const int MAX_INSTANCE_NB = 0x3FFFFF;
        public const int EVERY_YEAR = 2155;
        /// <summary>
        /// These three values fill the 2x4 option arrays of groups, group inputs and schedules, and
        /// those arrays are initialised to OPT_SET_VAL_KEEP (2) in every cell.
        /// </summary>
        public const byte OPT_SET_VAL_DISABLE = 0;
        public const byte OPT_SET_VAL_ENABLE = 1;
        public const byte OPT_SET_VAL_KEEP = 2;
        /// <summary>
        /// Parallel to vendorNames by index: the number at index i belongs to the name at index i,
        /// so both arrays must be edited together; entry 0 (285) is also the default vendorNb of
        /// device and console configs.
        /// </summary>
        public static int[] vendorNbs =
            {
                285,    //Taldelio
                10      //Zallanex
            };

        public static string[] vendorNames =
            {
                "Taldelio",
                "Zallanex"
            }; 

        /// <summary>
        /// No code in these classes indexes this array, so its order is only bound by whatever code
        /// uses it.
        /// </summary>
        public static string[] deviceNames =
            {
                "KC600",
                "SERPBC600"
            };

        //must be same order than ScheduleDowDlg.DOWSelection enum !!! FRENCH
        public static string[] dowFR =
            {
                "Lundi",
                "Mardi",
                "Mercredi",
                "Jeudi",
                "Vendredi",
                "Samedi",
                "Dimanche",
                "Semaine complète",
                "Jours de semaine",
                "Jours de fin de semaine"
            };

        //must be same order than frmSchedule.DOWSelection enum !!! ENGLISH
        public static string[] dowEN     =
            {
                "Monday",
                "Tuesday",
                "Wednesday",
                "Thursday",
                "Friday",
                "Saturday",
                "Sunday",
                "Whole week",
                "Week days",
                "Weekend days"
            };

        /// <summary>
        /// Shared base for the object configs that carry a BACnet instance number, name and
        /// description; name and description start as empty strings, and the two useDef flags start
        /// true.
        /// </summary>
        public class objBase
        {
            public uint instanceNb;
            public string name = "";
            public string description = "";

            public bool useDefName = true;
            public bool useDefDescr = true;
        }

        //property applicable to the entire bacnet device, not just this gencard
        public class objBACnetCommConfig
        {
            public byte commPortNb;
            /// <summary>
            /// The port type starts at 1 while the port number and baud rate start at 0.
            /// </summary>
            public byte commPortType = 1;
            public uint commBaudRate;

            public byte[] ipAddr = { 192, 168, 23, 250 };
            public byte[] ipNetMask = { 255, 255, 0, 0 };
            public byte[] ipGateway = { 192, 168, 23, 254 };
            public byte[] ipAddrTransmit = { 192, 168, 23, 250 };
            /// <summary>
            /// 47808 (0xBAC0) is the standard BACnet/IP UDP port, and it is also the default
            /// foreign-device port below.
            /// </summary>
            public uint bacnet_IP_Port = 47808;
            public uint config_IP_Port = 8080;

            public bool foreignDevEnabled;
            /// <summary>
            /// Four zero bytes until a foreign-device address is set.
            /// </summary>
            public byte[] fd_ipAddr = new byte[4];
            public uint fd_Port = 47808;
            public uint fd_TimeToLive;

            public uint macAddr;
            /// <summary>
            /// Retry count and timeout defaults; the timeout unit is not fixed by these classes.
            /// </summary>
            public byte apduRetries = 3;
            public uint apduTimeout = 6000;
            public byte maxInfoFrames;
            public byte maxMasters;

            public string TransmitIPAddress
            {
                get
                {
                    return ipAddrTransmit[0] + "." + ipAddrTransmit[1] + "." + ipAddrTransmit[2] + "." + ipAddrTransmit[3];
                }
            }
        }

        // The following settings pertain to the Device Object of the BACnet Device
        public class objKC600_Config : objBase
        {
            public bool changeOccured;
            public int transmitOccured = 0;

            /// <summary>
            /// Same default as vendorNbs[0].
            /// </summary>
            public ushort vendorNb = 285;
            public string location = "";
            public string password = "";

            public bool showInputs = true;
            public bool showOutputs = true;
            public bool showGroups = true;
            public bool showLamps = true;
            public bool showScenes = true;
            public bool showSetpoints = true;
            public bool showLightLvls = true;

            public bool useDefLoc = true;

            /// <summary>
            /// Each device config creates its own commConfig, so two configs never share one by
            /// default even though the settings apply to the whole device.
            /// </summary>
            public objBACnetCommConfig     commConfig      = new objBACnetCommConfig();

            public string versionBacnetProtocole_READonly;
            public string versionSoftware_READonly;
            public string firmwareRev_READonly;
            public string databaseRev_READonly;
            public string deviceProfile_READonly;
            public string modelName_READonly;

            /// <summary>
            /// Unlike objConsoleConfig, which defaults this to 1.0f, the device config leaves it at
            /// 0.
            /// </summary>
            public float versionCfgDataFormat;

            public bool blockInstance;
            public byte defaultLangForStrings;

            public bool baudRateAutoDetect;
            public ushort delayBetween_IAM_Sec;
            public float longitude;
            public float latitude;

            public List<objInput_Config>     inputCfg         = new List<objInput_Config>();
            public List<objKamInput_Config>  kamInputCfg      = new List<objKamInput_Config>();
            public List<objOutput_Config>    outputCfg        = new List<objOutput_Config>();

            public List<LampOutput>        lampOutsCfg = new List<LampOutput>();
            public List<SceneOutput>       sceneOutsCfg = new List<SceneOutput>();
            public List<Setpoint>           setPointsCfg = new List<Setpoint>();
            public List<LightLevel>        lightLevelsCfg = new List<LightLevel>();

            public List<objGroup_Config>     groupCfg = new List<objGroup_Config>();

            public List<objSchedule>          schedulesCfg = new List<objSchedule>();

            public List<objCalendar>         calendarsCfg = new List<objCalendar>();

            // The "Modbus" cards
            public List<objKC600_modbusCards> cardsCfg = new List<objKC600_modbusCards>();

            // check if name already is used
            public bool IsNameUsedByAnotherBacnetObj(string _name)
            {
                // check device name
                if (name == _name)
                    return true;

                bool nameExist = false;
                // List<T> of a subclass is not a List<objBase>, so each list is cast into a new
                // temporary list; |= does not short-circuit, so all seven lists are scanned even
                // after a match.
                nameExist |= IsNameUsedByObjList(outputCfg.Cast<objBase>().ToList(), _name);
                nameExist |= IsNameUsedByObjList(lampOutsCfg.Cast<objBase>().ToList(), _name);
                nameExist |= IsNameUsedByObjList(sceneOutsCfg.Cast<objBase>().ToList(), _name);
                nameExist |= IsNameUsedByObjList(setPointsCfg.Cast<objBase>().ToList(), _name);
                nameExist |= IsNameUsedByObjList(lightLevelsCfg.Cast<objBase>().ToList(), _name);
                nameExist |= IsNameUsedByObjList(inputCfg.Cast<objBase>().ToList(), _name);
                nameExist |= IsNameUsedByObjList(kamInputCfg.Cast<objBase>().ToList(), _name);

                // Groups and schedules do not derive from objBase, so they are searched directly
                // with their own name fields.
                int indexFound = groupCfg.FindIndex(group => group.name == _name);
                if (indexFound != -1)
                    return true;

                indexFound = schedulesCfg.FindIndex(schedule => schedule.name == _name);
                if (indexFound != -1)
                    return true;

                return nameExist;
            }

            /// <summary>
            /// Linear search for an exact name match; an empty list returns false.
            /// </summary>
            private bool IsNameUsedByObjList(List<objBase> listToCheck, string _name)
            {
                int indexFound = listToCheck.FindIndex(obj => obj.name == _name);
                return (indexFound != -1);
            }
        }

        /// <summary>
        /// Stands alone rather than deriving from objBase; targetDev_CommConfig has no initializer
        /// and stays null until assigned.
        /// </summary>
        public class objConsoleConfig
        {
            public uint instanceNb;
            public ushort vendorNb = 285;
            public bool show_IP_AddrInHex = false;
            public string name = "";
            public string description = "";

            public byte displayLanguage = 1;
            public byte defaultLangForStrings = 1;

            public float versionCfgDataFormat = 1.0f;

            public objBACnetCommConfig targetDev_CommConfig;
        }

        public class objInput_Config : objBase
        {
            public bool polarityReversed;
            public bool unsubscrCOV;

            /// <summary>
            /// Defaults to null here and on outputs, while the lamp, scene, setpoint and
            /// light-level classes start with a fixed type string.
            /// </summary>
            public string genCardKC6XX_Type = null;
            public ushort genCardKC6XX_ID;
        }

        public class objKamInput_Config : objBase
        {
            public bool polarityReversed;
            public bool unsubscrCOV;

            public string kamName = "";
            public string softVersion = "";
        }
 
        public class objOutput_Config : objBase
        {
            public bool polarityReversed;
            public bool unsubscrCOV;
            public byte relinquishDefault;

            public string genCardKC6XX_Type = null;
            public ushort genCardKC6XX_ID = 0;
        }

        public class LampOutput : objBase
        {
            public string genCardKC6XX_Type = "KamLamp";
            public uint relayInstanceNb;
            public bool unsubscrCOV;
            public float relinquishDefault;


        }
        public class SceneOutput : objBase
        {
            public string genCardKC6XX_Type = "KamScn"; 
            
            public uint occupancySensor  = 0;

            public byte   relinquishDefault;
            public bool   unsubscrCOV;                
        }
        public class Setpoint : objBase
        {
            public string genCardKC6XX_Type = "KamLuxSP"; 

            public byte relinquishDefault;
            public bool unsubscrCOV;
        }
        public class LightLevel : objBase
        {
            public string genCardKC6XX_Type = "KamLuxLvl"; 

            public bool   unsubscrCOV;                
        }
        //----
        public class objKC600_ListedInGroup
        {
            /// <summary>
            /// Records which outputs of one KC600 belong to a group: one row per card ID (16), each
            /// row null until allocated with 16 output flags, plus one flag per card.
            /// </summary>
            public bool local_KC600;
            public uint bacnetDeviceID_KC600;

            public bool[][] outs_01_16_BelongingToGroup_BITFIELD = new bool[16][];
            public bool[] cardID_Has_16_Outs_BITFIELD = new bool[16];

            public objKC600_ListedInGroup() { }

            // we need a hard copy !!!
            public objKC600_ListedInGroup(objKC600_ListedInGroup itemToCopy)
            {
                this.local_KC600 = itemToCopy.local_KC600;
                this.bacnetDeviceID_KC600 = itemToCopy.bacnetDeviceID_KC600;

                for (int card = 0; card < 16; card++)
                {
                    if (itemToCopy.outs_01_16_BelongingToGroup_BITFIELD[card] != null)
                    {
                        this.outs_01_16_BelongingToGroup_BITFIELD[card] = new bool[16];
                        Array.Copy(itemToCopy.outs_01_16_BelongingToGroup_BITFIELD[card], this.outs_01_16_BelongingToGroup_BITFIELD[card], itemToCopy.outs_01_16_BelongingToGroup_BITFIELD[card].Length);
                    }
                }

                // The per-card flags are copied into this instance's own 16-element array, not
                // shared with the source.
                Array.Copy(itemToCopy.cardID_Has_16_Outs_BITFIELD, this.cardID_Has_16_Outs_BITFIELD, 16);
            }
        }
        //----

        public class objGroup_Config : ICloneable
        {
            public bool genUnsubscribed_COV;
            public byte relinqDefault;
            public bool polarityReversed; 

            public bool name_BasedOnModel;
            public bool descr_BasedOnModel;

            public uint groupID_MainDigits;

            public string name = "";
            public string descr = "";

            /// <summary>
            /// Two rows of four option bytes, each holding one of the OPT_SET_VAL values; every
            /// cell defaults to keep (2).
            /// </summary>
            public byte[,] optionsApplFromBACnetReq = new byte[2, 4] { { 2, 2, 2, 2 }, { 2, 2, 2, 2 } };
            public ushort optionDuration_TOE_MIN = 120; //120 min = 2 hours;
            public byte optionDuration_WARNING_MIN = 5;

            public List<objKC600_ListedInGroup> listOfKC600cfg = new List<objKC600_ListedInGroup>();

            public List<objInput_Requests>      inputsReqs    = new List<objInput_Requests>();

            object ICloneable.Clone()
            {
                return Clone();
            }

            /// <summary>
            /// MemberwiseClone copies every value field and the string references, which is
            /// harmless because strings are immutable. The two lists and the option array would
            /// still be shared, so they are replaced next.
            /// </summary>
            public objGroup_Config Clone()
            { 

                objGroup_Config clone = (objGroup_Config)this.MemberwiseClone();

                clone.listOfKC600cfg = new List<objKC600_ListedInGroup>();
                // Each member is rebuilt through the copy constructor, so the clone's bitfield
                // arrays are independent of the original's.
                listOfKC600cfg.ForEach(item => { clone.listOfKC600cfg.Add(new objKC600_ListedInGroup(item)); });

                clone.inputsReqs = new List<objInput_Requests>();
                inputsReqs.ForEach(item => { clone.inputsReqs.Add(new objInput_Requests(item)); });
                
                clone.optionsApplFromBACnetReq = new byte[2, 4];
                // Array.Copy treats a multidimensional array as one flat, row-major run, so Length
                // (8) copies every cell of the 2x4 array.
                Array.Copy(this.optionsApplFromBACnetReq, clone.optionsApplFromBACnetReq, this.optionsApplFromBACnetReq.Length);

                return clone;
            }
        } 

        public class objKC600_modbusCards
        {
            public uint   modbusID;
            public string typeOfCardKC6XX;
            public string softVersion;
        }

        /// <summary>
        /// One input bound to a group, with its own option array, priority and on/off behaviour
        /// flags.
        /// </summary>
        public class objInput_Requests
        {
            public byte[,] optionsApplFromBACnetReq = new byte[2, 4] { { 2, 2, 2, 2 }, { 2, 2, 2, 2 } };
            public byte priority = Util.HIGHEST_PRIORITY;

            public uint bindedInput_InstNb;
            public bool applyRelinqWhenTurnedOff;
            public bool restartTOEWithEachOn;

            // we need a hard copy !!!
            public objInput_Requests() { }
            /// <summary>
            /// Copies the four scalar fields and gives the copy its own option array; all eight
            /// cells are copied flat, as in objGroup_Config.Clone.
            /// </summary>
            public objInput_Requests(objInput_Requests itemToCopy)
            {
                this.bindedInput_InstNb = itemToCopy.bindedInput_InstNb;
                this.applyRelinqWhenTurnedOff = itemToCopy.applyRelinqWhenTurnedOff;
                this.priority = itemToCopy.priority;
                this.restartTOEWithEachOn = itemToCopy.restartTOEWithEachOn;

                this.optionsApplFromBACnetReq = new byte[2, 4];
                Array.Copy(itemToCopy.optionsApplFromBACnetReq, this.optionsApplFromBACnetReq, itemToCopy.optionsApplFromBACnetReq.Length);
            }
        }

        public class objSchedule
        {
            public List<objExceptionSchedule> exceptionSchedules = new List<objExceptionSchedule>();

            /// <summary>
            /// Field initializers run before a constructor body, so weeklySchedules already holds
            /// ten null slots here; the loop gives each slot an empty list so callers can add
            /// entries without a null check.
            /// </summary>
            public objSchedule()
            {
			    for (int x = 0; x < 10; x++)
                    weeklySchedules[x] = new List<TimeValue>();
            }

            public string  name;
            public string description;

            public uint instanceNb;

            /// <summary>
            /// New schedules start at priority 10 with every option set to keep (2).
            /// </summary>
            public byte                 priority = 10;
            public byte[,] options = new byte[2, 4] { { 2, 2, 2, 2 }, { 2, 2, 2, 2 } };

            /// <summary>
            /// Holds group IDs rather than object references, so renumbering a group needs a
            /// matching update here.
            /// </summary>
            public List<uint> groupIDs = new List<uint>();

            public bool descr_BasedOnModel = true;

            public List<TimeValue>[] weeklySchedules = new List<TimeValue>[10];
        }

        /// <summary>
        /// One exception entry: its dates come either from calendarRef or from the inline
        /// calendarEntry, selected by caltype, and tv holds the time/value pairs applied on those
        /// dates.
        /// </summary>
        public class objExceptionSchedule
        {
            public byte caltype;
            public uint calendarRef;
            public byte priority;

            public objCalendarDate calendarEntry = new objCalendarDate(); 
            public List<TimeValue> tv = new List<TimeValue>();            
        }

        public class TimeValue
        {
            /// <summary>
            /// Flag values for valueModifier; 0, the default, matches neither constant.
            /// </summary>
            public const int VALUE_MODIFIER_ONLY_OPTIONS = 1; 
            public const int VALUE_MODIFIER_ONLY_WRITE = 2;

            public byte typeSunSetRise;
            /// <summary>
            /// offset is paired with typeSunSetRise, next to the fixed time in time.
            /// </summary>
            public int offset;
            public DateTime time;
            public int value; 
            public int valueModifier;
            public TimeValue() { }
        }

        public class objCalendarDate
        {
            /// <summary>
            /// new DateTime() is the minimum DateTime value until a real date is assigned.
            /// </summary>
            public DateTime dt = new DateTime();
            public byte type;
            /// <summary>
            /// Three bytes, all zero by default; their meaning depends on type.
            /// </summary>
            public byte[] wnd = new byte[3];

            public int nbOfDaysBefore;
            public int nbOfDaysAfter;
        }

        /// <summary>
        /// Calendar object with one date entry; IsNameUsedByAnotherBacnetObj does not check
        /// calendar names.
        /// </summary>
        public class objCalendar
        {
            public uint instanceNb;
            public string name;
            public string description;

            public objCalendarDate date = new objCalendarDate();
        }
    }
}
