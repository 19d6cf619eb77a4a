using System;

namespace COM
{
    public class Enumerations
    {
        /// <summary>
        /// Numbers match the first three members of LongTimeOperations, which uses implicit
        /// numbering.
        /// </summary>
        public enum AddressingType
        {
            CompleAddressing=0, NewDeviceAddressing=1, CaptureField=2,
            BROADCAST_FOR_LONE = 3, BROADCAST = CompleAddressing, RANDOM = NewDeviceAddressing
        }

        public enum ChannelType
        {
            DaliGroup = 0, DaliSensorSlot = 1
        }

        /// <summary>
        /// The gaps in the values are intentional codes; -1 marks a device that could not be read.
        /// </summary>
        public enum DaliDeviceType
        {
            Communication_Error = -1,
            DaliBallast = 0,
            DaliECK = 1,
            LvHalogen = 3,
            DaliLed = 6,
            DaliMultiSensor = 100,
            DaliMSensor = 254,
            Uncertain = 255,
            NotRead = Communication_Error,
            DaliEck = DaliECK,
            DaliSensor = DaliMSensor,
            UncertainValue = Uncertain,
            DaliGEAR = DaliBallast,
        }

        public enum EIBPropertyDataType
        {
            /*!< Undefined property type */
            PT_UNDEFINED = -1,

            /*!< property of type unsigned int 8-Bit, size 1          */
            PT_CONTROL = 0,

            /*!< property of type char, size 1                        */
            PT_CHAR = 1,

            /*!< property of type unsigned char, size 1               */
            PT_UNSIGNED_CHAR = 2,

            /*!< property of type int,     size 2                     */
            PT_INT = 3,

            /*!< property of type unsigned int,  size 2               */
            PT_UNSIGNED_INT = 4,

            /*!< property of type float (Sensor Data),  size 2        */
            PT_EIB_FLOAT = 5,

            /*!< property of type date, (Date with year),  size 3     */
            PT_DATE = 6,

            /*!< property of type time, size 3                        */
            PT_TIME = 7,

            /*!< property of type long,  size 4                       */
            PT_LONG = 8,

            /*!< property of type unsigned long,  size 4              */
            PT_UNSIGNED_LONG = 9,

            /*!< property of type float, size 4                       */
            PT_FLOAT = 10,

            /*!< property of type double, size 8                      */
            PT_DOUBLE = 11,

            /*!< property of type char block                          */
            PT_CHAR_BLOCK = 12,

            /*!< property of type polling group                       */
            PT_POLL_GROUP_SETTINGS = 13,

            /*!< property of type short char block                    */
            PT_SHORT_CHAR_BLOCK = 14,

            /*!< property of type Date Time                           */
            PT_DATE_TIME = 15,

            /*!< property of type variable length                     */
            PT_VARIABLE_LENGTH = 16,

            /*!< generic property type 01, size device specific       */
            PT_GENERIC_01 = 17,

            /*!< generic property type 02, size device specific       */
            PT_GENERIC_02 = 18,

            /*!< generic property type 03, size device specific       */
            PT_GENERIC_03 = 19,

            /*!< generic property type 04, size device specific       */
            PT_GENERIC_04 = 20,

            /// <summary>
            /// The generic types from here on carry no note; they follow the same pattern as the
            /// four above.
            /// </summary>
            PT_GENERIC_05 = 21,

            PT_GENERIC_06 = 22,

            PT_GENERIC_07 = 23,

            PT_GENERIC_08 = 24,

            PT_GENERIC_09 = 25,

            PT_GENERIC_10 = 26,

            PT_GENERIC_11 = 27,

            PT_GENERIC_12 = 28,

            PT_GENERIC_13 = 29,

            PT_GENERIC_14 = 30,

            PT_GENERIC_15 = 31,

            PT_GENERIC_16 = 32,

            PT_GENERIC_17 = 33,

            PT_GENERIC_18 = 34,

            PT_GENERIC_19 = 35,

            PT_GENERIC_20 = 36,

            /*!< property of type undefined                           */
            PT_RESERVED_25 = 37,

            /*!< property of type undefined                           */
            PT_RESERVED_26 = 38,

            /*!< property of type undefined                           */
            PT_RESERVED_27 = 39,

            /*!< property of type undefined                           */
            PT_RESERVED_28 = 40,

            /*!< property of type undefined                           */
            PT_RESERVED_29 = 41,

            /*!< property of type undefined                           */
            PT_RESERVED_2A = 42,

            /*!< property of type undefined                           */
            PT_RESERVED_2B = 43,

            /*!< property of type undefined                           */
            PT_RESERVED_2C = 44,

            /*!< property of type undefined                           */
            PT_RESERVED_2D = 45,

            /*!< property of type undefined                           */
            PT_RESERVED_2E = 46,

            /*!< property of type undefined                           */
            PT_RESERVED_2F = 47,

            /*!< property of type version                             */
            PT_VERSION = 48,

            /*!< property of type alarm-info                          */
            PT_ALARM_INFO = 49,

            /*!< property of type SAB binary input                    */
            PT_BINARY_INFORMATION = 50,

            /*!< property of type bit set                             */
            PT_BITSET8 = 51,

            /*!< property of type bit set 16                          */
            PT_BITSET16 = 52,

            /*!< property of type enumeration 8                       */
            PT_ENUM8 = 53,

            /*!< property of Scaling                                  */
            PT_SCALING = 54,

            /*!< property of type undefined                           */
            PT_RESERVED_37 = 55,

            /// <summary>
            /// These reserved values carry no note, like the reserved values before them.
            /// </summary>
            PT_RESERVED_38 = 56,
            PT_RESERVED_39 = 57,
            PT_RESERVED_3A = 58,
            PT_RESERVED_3B = 59,


            /*!< Non existent variable length property */
            PT_NE_VL = 60,

            /*!< Non existent fixed length property */
            PT_NE_FL = 61,

            /*!< Function-Property */
            PT_FUNCTION = 62,

            /*!< With this data type the content of EOAF
             *   Extension Object Access Field is valid */
            PT_ESCAPE = 63,

            EIB_BYTE,
            EIB_REL_TIME,
            EIB_SWITCHINGTIME,
            EIB_TIME,
            EIB_UINT8,
            EIB_UINT8_3,
            EIB_UINT8_9
        }

        public enum FaultStatus
        {
            NoFault = 0, FaultPresent = 1, NOT_EXIST = NoFault, EXIST = FaultPresent
        }

        /// <summary>
        /// Values count up from 1 in declaration order, so inserting a member shifts every later
        /// code.
        /// </summary>
        public enum FaultType
        {
            NON_DEFINED = -1,
            Device_Online = 1,
            Lamp_Fault,
            BurnIn_Active,
            Device_Malfunction,
            Functional_Test_Error,
            Battery_Test_Error,
            Functional_Test_Active,
            Duration_Test_Active,
            Battery_Failure,
            Emergency_Lamp_Failure,
            Battery_Duration_Failure,
            Open_Circuit,
            Short_Circuit,
            Load_Decrease,
            Load_Increase,
            Current_Protector_Active,
            Thermal_Shut_Down,
            Thermal_Overload,
            Circuit_Failure,
            Functional_Test_Max_Delay,
            Duration_Test_Max_Delay,
            Duration_Test_Failed,
            LOW,
            CEILING_ROSE_TEMPERATURE_SENSOR_ERROR,
            THERMAL_PROBLEM,
            LOW_LAMP_POWER,
            HIGH_LAMP_POWER,
            REFERENCE_MEASUREMENT_FAILED,
            EMERGENCY_PROBLEM,
            PRE_OPERATING_FAILED,
            PERMANENT_TEST_FAILED,
            FUNCTIONAL_TEST_FAILED,
            INTERNAL_OR_COMMUNICATION_ERROR,
            LAMP_CONNECT,
            LAMP_DISCONNECT,
            TEMPRETURE_EXCEED,
            SHORT_CIRCUIT = Short_Circuit,
            OPEN_CIRCUIT = Open_Circuit,
            LOAD_DECREASE = Load_Decrease,
            LOAD_INCREASE = Load_Increase,
        }

        /// <summary>
        /// Only NoError is fixed; every other code is its position in the list, so append new codes
        /// at the end.
        /// </summary>
        public enum FunctionResult
        {
            NoError = 0,
            Connection_can_not_open,
            Connection_can_not_Closed,
            Catch_Error,
            Property_Write_Failed,
            Random_Addressing_Could_Not_Be_Started,
            Property_Read_Failed,
            Random_Addressing_Status_Could_Not_Taken_From_Device,
            Random_Addressing_Status_220V,
            UnKnownError,
            MustSelectConnection,
            Connection_already_open,
            PtrPropertyAccessEqualsNull,
            PtrConnectionEqualsNull,
            ConnectionEqualsNull,
            PleaseEnterConnectionParameters,
            PleaseChooseAction,
            PtrMemoryAccessEqualsNull,
            MemoryAccessOpenFailed,
            ConnectionOrPtrMemoryAccessEqualsNull,
            ParametersCouldtNotRead,
            GroupAddressTableCouldtNotRead,
            AssociationTableCouldtNotRead,
            CommObjectTableCouldtNotRead,
            EePromPart1CouldtNotRead,
            EePromPart2CouldtNotRead,
            EePromPart3CouldtNotRead,
            Device_Code_Could_Not_Stop,
            LOAD_COMP_PARM_TABLEResultError,
            Replace_Reset_Error,
            Code_Version_Could_Not_Read,
            Device_Could_Not_In_Programming_Mode,
            Individual_Address_Could_Not_Read,
            Reset_Failed,
            Memory_Data_Could_Not_Fauld,
            Device_Code_Could_Not_Start,
            Device_Status_Error,
            The_Connect_to_the_remote_gateway_failed,
            The_Connect_to_the_remote_gateway_failed_after_programming_its_individual_address,
            Dali_Device_Numbers_Could_Not_Read_From_Gateway,
            Device_Fault_Information_Could_Not_Get_From_Gateway,
            actionNotSelected,
            addressingCommandError,
            addressingResultCouldNotRead,
            addressingVoltageError,
            connectionAlreadyOpen,
            connectionNotFound,
            connectionNull,
            dataIsInvalid,
            deviceOpenError,
            deviceStatusInformationCouldNotGetFromGateway1,
            eeProm,
            eePromM,
            eepromF,
            errorWhileClosingFalconThread,
            fromTheDeviceError,
            generalException,
            knxCodeVersionCouldNotRead,
            knxDeviceNotFactorySettings,
            loadingComPmtTable,
            memoryAccessConnectionNull,
            memoryAccessNull,
            methodError,
            physicalAddressMatching,
            propertyAccessNull,
            propertyWriteError,
            randomAddressing,
            readingAssociationTable,
            readingCommTable,
            readingGroupAdressTable,
            replaceCapturedDataNotFound,
            theConnectToTheRemoteGatewayFailed,
            unknownAddressingType,
            wrongDaliConnection,
            noError = NoError,
        }

        public enum KNXDeviceType
        {
            /// <summary>
            /// Implicit values start at 0 in declaration order.
            /// </summary>
            Daligateway, Relay, UI, UnDefined
        }

        public enum LongTimeOperations
        {
            CompleAddressing, NewDeviceAddressing, CaptureField, ReadInitialValueFromField, TakeSnapShot, Download, ReadFaultInformation
        }

        public enum OpticFeedBackAction
        {
            /// <summary>
            /// Values from BallastOn run 0 to 4; FlashStop, StartFunctionalTest and Dimming are set
            /// explicitly, so 5 is not FlashStop.
            /// </summary>
            NonDefined=-1, BallastOn, BallastOff, BallastMax, BallastMin, FlashStart, FlashStop = 7, StartFunctionalTest = 5, Dimming = 6,
            OFF = 8, ON, INCREASING, DIMMING, SPECIAL, LAMP, ACTION, TUNABLE_WHITE_DAYLIGHT, NOT_SELECTED = NonDefined
        }
    }
}
