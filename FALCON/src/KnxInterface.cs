/*
 * Drives KNX gateways with attached DALI devices through the Falcon COM library. It sends device,
 * group and broadcast commands, runs addressing and reads devices back, reads faults, sensors and
 * versions, and copies or restores a device's memory image. Public operations check ediGuid and
 * ediParameters, open a connection with MyOpenConnection or OpenMemoryAccess, act through
 * MyPropertyWrite, MyPropertyRead, ReadMemory or MemoryWrite, and close with MyCloseConnection or
 * CloseMemoryAccessConnection. Those helpers share state only through the static connection list,
 * which they search by physical address text. Results come back in FunctionRT objects that carry
 * data, a FunctionResult code and a text, so most failures arrive as codes rather than exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;

using COM;
using EIBA.Interop.Falcon;
using System.Runtime.InteropServices;
using System.Globalization;
using FALCON.Model;
using static COM.Enumerations;

namespace FALCON
{
    /// <summary>
    /// Wraps the Falcon COM objects. Every gateway operation opens its own connection, sends one or
    /// more property writes or reads, and closes that connection again. Open connections are kept
    /// in one static list shared by all instances and keyed by the gateway's physical address
    /// string. Lookups take the first entry with a matching address, so every open has to be paired
    /// with a close. Otherwise a later call can pick up a stale entry.
    /// </summary>
    public class KnxInterface : IKnxInterface
    {
        /// <summary>
        /// Global Connection
        /// </summary>
        private static ThreadSafeListWithLock<MyCustomConnection> _myCustomConnectionList = null;
       

        #region Constructor

        ///<summary>
        /// <para>InMethod KnxInterface Object</para>
        /// </summary>
        public KnxInterface()
        {
            // The list is static, so constructing any instance replaces the list that every
            // instance sees. Connections recorded before that point are no longer found by
            // address.
            _myCustomConnectionList = new ThreadSafeListWithLock<MyCustomConnection>();
        }

        #endregion Constructor





        #region Daginformation
        /// <summary>
        /// the method created to send an action to dali device without knowing its group number
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo">dali address where the action will be sent</param>
        /// <param name="action">action to be sent</param>
        /// <param name="actionValue">value sent with the ACTION action</param>
        /// <returns>returns an action result</returns>
        public FunctionRT<bool> SendActionToDaliDevice(DaliGatewayInformation dgwInformation, int daliDeviceNo, OpticFeedBackAction action, int actionValue = 0)
        {
            // Every exit path fills data, result and resultInformation on this one object. The
            // finally block then reads isSuccess from it after the return value has been chosen,
            // and may overwrite the fields.
            FunctionRT<bool> result = new FunctionRT<bool>();
            FunctionRT<OpenConnectionResult> openConnectionResult;
            

            // The finally block runs after every return below, including the validation return. It
            // closes whichever entry comes first in the shared list for this address text, whether
            // or not this call opened it.
            try
            {
                // Both connection parameters are required, because MyOpenConnection builds a Guid
                // from ediGuid and passes ediParameters to Open2.
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    // Nothing has been opened at this point, so a request without connection
                    // parameters causes no bus traffic. Only the finally close touches the shared
                    // list.
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                // The physical address string passed here is also the key used by MyPropertyWrite
                // and MyCloseConnection. All three calls must use the same ToString() form.
                openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                // A failed open is passed on as fromTheDeviceError with the open's own text. That
                // text may be an interpreted Falcon HRESULT produced in MyOpenConnection's catch.
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                // For most actions, byte 0 of the payload is the DALI device number and byte 1 the
                // command code chosen in the switch. For device 12 and ON, the write carries 0x0C
                // 0x00.
                List<byte> bytesValue = new List<byte>();
                // Convert.ToByte throws OverflowException for a device number above 255 or below
                // 0. That exception lands in the catch below as generalException.
                bytesValue.Add(Convert.ToByte(daliDeviceNo));
                // Stays null for an action that no case below handles. The isSuccess test after
                // the switch then throws into the catch, which reports generalException.
                GroupObjectValue dataToSend = null;
                FunctionRT<bool> dataSendResult = null;
                // Logged before the switch, so a request rejected as NOT_SELECTED still leaves a
                // log line with its device number.
                string message = "PhysicalAddress: " + dgwInformation.physicalAddress.ToString() + " DaliDeviceNo: " + daliDeviceNo + " Action : " + action;
                TXTLogOperation.WriteLog(message, "SendActionToDaliDevice");

                // Each case fills the payload and picks the object and property. OFF, ON,
                // INCREASING, DIMMING and ACTION write object 6 property 0x3E, SPECIAL and
                // TUNABLE_WHITE_DAYLIGHT write object 5 property 0x35, and LAMP writes object 5
                // property 0x3A.
                switch (action)
                {
                    // Returns before any bus traffic. The finally block still calls
                    // MyCloseConnection on the connection opened above.
                    case OpticFeedBackAction.NOT_SELECTED:
                        result.data = false;
                        result.result = FunctionResult.actionNotSelected;
                        result.resultInformation = "Please Choose Action";
                        return result;

                    case OpticFeedBackAction.OFF:
                        // The second byte is the command code for the device. OFF and INCREASING
                        // both send 0xFE here.
                        bytesValue.Add(0xfe);
                        // The two-byte list becomes the value to write. For device 3 with OFF,
                        // that is 0x03 0xFE.
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        // MyPropertyWrite finds the connection opened above by the same address
                        // text and writes one element at index 1 with the EIB_REL_TIME type.
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 6, 0x3e, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);
                        break;

                    case OpticFeedBackAction.ON:
                        // ON sends code 0x00 in the second byte, so device 3 receives 0x03 0x00 on
                        // the same object and property as OFF.
                        bytesValue.Add(0x00);
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 6, 0x3e, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);
                        break;

                    case OpticFeedBackAction.INCREASING:
                        bytesValue.Add(0xfE);
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 6, 0x3e, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);
                        break;

                    case OpticFeedBackAction.DIMMING:
                        // DIMMING sends code 0x01 in the second byte, with the same object,
                        // property and type as OFF and ON.
                        bytesValue.Add(0x01);
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 6, 0x3e, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);

                        break;
                    case OpticFeedBackAction.SPECIAL:

                        // No code byte is appended. The gateway receives only the one-byte device
                        // number, on object 5 instead of 6.
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        // SPECIAL uses the EIB_BYTE type with one element, unlike the two-byte
                        // EIB_REL_TIME writes of most device actions.
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x35, EIBPropertyDataType.EIB_BYTE, 1, 1, dataToSend);

                        break;

                    case OpticFeedBackAction.LAMP:
                        // LAMP appends a zero code byte but targets property 0x3A of object 5. It
                        // is the only case that writes there.
                        bytesValue.Add(0);
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x3A, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);
                        break;

                    case OpticFeedBackAction.ACTION:


                        // The cast keeps only the low 8 bits of actionValue, so 256 is sent as 0
                        // and 300 as 44.
                        bytesValue.Add((byte)actionValue);
                        // For device 4 with actionValue 200, the payload is 0x04 0xC8, on the same
                        // target as OFF and ON.
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 6, 0x3e, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);
                        break;


                    case OpticFeedBackAction.TUNABLE_WHITE_DAYLIGHT:
                        // The list is rebuilt, so the device number added above is dropped. The
                        // gateway receives the single byte 0xCB, which is the same byte
                        // StartOrStopTestInstallation sends to stop.
                        bytesValue = new List<byte>();
                        bytesValue.Add(0xcb);
                        dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                        // Same object, property and type as SPECIAL, which also writes object 5
                        // property 0x35 as EIB_BYTE.
                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x35, EIBPropertyDataType.EIB_BYTE, 1, 1, dataToSend);
                        break;

                } //switch

               

                // Only the write result counts. The finally block can still downgrade a success to
                // errorWhileClosingFalconThread when the close reports data == false.
                if (dataSendResult.isSuccess != false)
                {
                    // Success means only that the property write returned without error. No answer
                    // is read back from the device.
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    // The write's own text, often an interpreted HRESULT, is kept, while the code
                    // becomes propertyWriteError.
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = dataSendResult.resultInformation;

                    return result;
                }
            }
            catch (Exception ex)
            {
                // Exceptions land here, including the OverflowException from Convert.ToByte. The
                // message text is passed on unchanged.
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                // MyCloseConnection returns data == true when no connection is found, so an
                // already closed or never opened connection does not turn a success into a failure
                // here.
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess != false)
                {
                    if (closeCon.data == false)
                    {
                        // A failed close replaces the whole success result, so the caller cannot
                        // tell that the command itself reached the gateway.
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }



        /// <summary>
        /// Reads available dali devices from gateway and add information to a dali device list and return that information
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="type">the addressing type that gateway will perform</param>
        /// <returns></returns>
        public FunctionRT<List<DaliDeviceInformation>> AddressingDaliGateway(DaliGatewayInformation dgwInformation, AddressingType type, bool isReadFaultInformationFromGateway)
        {
            // Every return sets data to a list, a new empty one on each failure, so callers never
            // receive null data from this method.
            FunctionRT<List<DaliDeviceInformation>> result = new FunctionRT<List<DaliDeviceInformation>>();

            FunctionRT<OpenConnectionResult> openConnectionResult;

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = new List<DaliDeviceInformation>();
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }


                // This connection serves only the single command write in each case below. Status
                // polling and the field read open their own connections.
                openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = new List<DaliDeviceInformation>();
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }


                // propertyWriteResult holds the command write. closeConnectionResult holds the
                // close that comes before polling.
                FunctionRT<bool> propertyWriteResult = null;
                FunctionRT<bool> closeConnectionResult;
                // The three known types differ in the command byte written to object 5 property
                // 0x33: 0 for BROADCAST, 1 for RANDOM and 3 for BROADCAST_FOR_LONE. They also
                // differ in how the status bytes read while polling are interpreted.
                switch (type)
                {
                    // In BROADCAST and RANDOM, status 4 is a voltage error and status 0 means
                    // complete. Statuses 1 and 2 mean the gateway is still working, so polling
                    // continues.
                    case AddressingType.BROADCAST:
                        //""Send a broadcast addressing command to the DALI-Gateway and afterwards repeatedly
                        //check the status of the command."""
                        GroupObjectValue dataToSend = GroupObjectValue.CreateByByte(0);
                        // One EIB_BYTE element carrying 0 starts the broadcast run on the
                        // connection opened before the switch.
                        propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x33, EIBPropertyDataType.EIB_BYTE, 1, 1, dataToSend);
                        // On this return the connection opened before the switch stays in the
                        // list. The close below is reached only after a successful write.
                        if (propertyWriteResult.isSuccess == false)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.addressingCommandError;
                            result.resultInformation = FunctionResult.addressingCommandError.ToString();

                            return result;
                        }

                        // The connection is closed before polling because RandomAddressingStatus
                        // opens and closes its own connection to the same address on every call.
                        // This method has no finally block, so this is the only close on the
                        // success path.
                        closeConnectionResult = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                        if (closeConnectionResult.data == false)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.errorWhileClosingFalconThread;
                            result.resultInformation = closeConnectionResult.resultInformation;

                            return result;
                        }

                        // No retry cap or timeout applies here. The loop ends only on a
                        // status-read failure, an error status (3 or 4) or completion.
                        while (true)
                        {
                            // The gateway gets 10 seconds between status reads while addressing is
                            // in progress.
                            Thread.Sleep(10000);

                            // RandomAddressingStatus sleeps one more second in its own finally
                            // block, so each pass through this loop lasts at least 11 seconds.
                            FunctionRT<byte> broadcastStatusResult = RandomAddressingStatus
                                 (dgwInformation.physicalAddress.ToString(), dgwInformation.ediGuid, dgwInformation.ediParameters, type);

                            // RandomAddressingStatus sets data to 10 on any failure. The isSuccess
                            // check comes first so that 10 is never read as a status.
                            if (broadcastStatusResult.isSuccess == false)
                            {
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.methodError;
                                result.resultInformation = broadcastStatusResult.resultInformation;

                                return result;
                            }

                            // Only the values 0 to 4 are compared. A status above 4 matches no
                            // branch below, and the loop polls again, just as it does for 1 and 2.
                            byte broadCasting = broadcastStatusResult.data;

                            // 4 ends the operation with addressingVoltageError, and no device list
                            // is read.
                            if (broadCasting == 4)
                            {
                                // No field read happens on this path, and data is an empty list.
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.addressingVoltageError;
                                result.resultInformation = "Error(220VError) during the complete addressing operation!";

                                return result;
                            }
                            else if (broadCasting == 3)
                            {
                                //Error(NOT_ENOUG_ADDR BroadCasting, NOT_ENOUG_ADDR Random, 220V_ERROR)
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.addressingCommandError;
                                result.resultInformation = "Error(3) during the addressing operation!";

                                return result;
                            }
                            else if (broadCasting == 2)
                            {
                                //Wait to complete(NOT_ENOUG_ADDR BroadCasting)
                                continue;
                            }
                            else if (broadCasting == 1)
                            {
                                //Wait to complete(NOT_ENOUG_ADDR Random)
                                continue;
                            }
                            else if (broadCasting == 0)
                            {
                                // "Complete(NOT_ENOUG_ADDR_SPACE)"
                                FunctionRT<List<DaliDeviceInformation>> readInitialValue =
                                    ReadInitialValueFromField(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString(), isReadFaultInformationFromGateway);
                                // Any failure while reading the field replaces the list with an
                                // empty one and passes on the inner result code.
                                if (readInitialValue.isSuccess == false)
                                {
                                    result.data = new List<DaliDeviceInformation>();
                                    result.result = readInitialValue.result;
                                    result.resultInformation = readInitialValue.resultInformation;

                                    return result;
                                }
                                else
                                {
                                    // On success the list built by ReadInitialValueFromField is
                                    // returned as is. Its devices carry their types, optional
                                    // fault statuses and group or slot numbers.
                                    result.data = readInitialValue.data;
                                    result.result = FunctionResult.noError;
                                    result.resultInformation = "NoError";

                                    return result;
                                }
                            }
                        }

                    // RANDOM mirrors BROADCAST step for step. Only the command byte differs.
                    case AddressingType.RANDOM:
                        //""Send a random addressing command to the DALI-Gateway and afterwards repeatedly
                        //check the status of the command."""
                        GroupObjectValue dataToSendRandom = GroupObjectValue.CreateByByte(1);
                        // Written on the connection opened before the switch. That connection
                        // stays in the list if this write fails.
                        propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x33, EIBPropertyDataType.EIB_BYTE, 1, 1, dataToSendRandom);
                        if (propertyWriteResult.isSuccess == false)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.addressingCommandError;
                            result.resultInformation = FunctionResult.addressingCommandError.ToString();

                            return result;
                        }

                        // Closed before polling for the same reason as in BROADCAST: each status
                        // read opens and closes its own connection to this address.
                        closeConnectionResult = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                        if (closeConnectionResult.data == false)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.errorWhileClosingFalconThread;
                            result.resultInformation = closeConnectionResult.resultInformation;

                            return result;
                        }

                        // Same polling as BROADCAST. RandomAddressingStatus reads property 0x3B
                        // for this type, the same as for BROADCAST.
                        while (true)
                        {
                            // Same 10-second wait between status reads as BROADCAST. With the
                            // status read's own one-second sleep, each pass lasts at least 11
                            // seconds.
                            Thread.Sleep(10000);

                            FunctionRT<byte> broadcastStatusResult = RandomAddressingStatus
                                 (dgwInformation.physicalAddress.ToString(), dgwInformation.ediGuid, dgwInformation.ediParameters, type);
                            if (broadcastStatusResult.isSuccess == false)
                            {
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.methodError;
                                result.resultInformation = broadcastStatusResult.resultInformation;

                                return result;
                            }

                            // The statuses mean the same as in BROADCAST, and values above 4 also
                            // lead to another poll.
                            byte broadCasting = broadcastStatusResult.data;

                            if (broadCasting == 4)
                            {
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.addressingVoltageError;
                                result.resultInformation = "Error(220VError) during the complete addressing operation!";

                                return result;
                            }
                            else if (broadCasting == 3)
                            {
                                //Error(NOT_ENOUG_ADDR BroadCasting, NOT_ENOUG_ADDR Random, 220V_ERROR)
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.addressingCommandError;
                                result.resultInformation = "Error(3) during the addressing operation!";

                                return result;
                            }
                            else if (broadCasting == 2)
                            {
                                //Wait to complete(NOT_ENOUG_ADDR BroadCasting)
                                continue;
                            }
                            else if (broadCasting == 1)
                            {
                                //Wait to complete(NOT_ENOUG_ADDR Random)
                                continue;
                            }
                            else if (broadCasting == 0)
                            {
                                // "Complete(NOT_ENOUG_ADDR_SPACE)"

                                FunctionRT<List<DaliDeviceInformation>> readInitialValue =
                                  ReadInitialValueFromField(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString(), isReadFaultInformationFromGateway);
                                if (readInitialValue.isSuccess == false)
                                {
                                    result.data = new List<DaliDeviceInformation>();
                                    result.result = readInitialValue.result;
                                    result.resultInformation = readInitialValue.resultInformation;

                                    return result;
                                }
                                else
                                {
                                    result.data = readInitialValue.data;
                                    result.result = FunctionResult.noError;
                                    result.resultInformation = "NoError";

                                    return result;
                                }
                            }
                        }

                    // For this type, RandomAddressingStatus reads property 0x3C instead of 0x3B,
                    // and status 4 means complete rather than a voltage error.
                    case AddressingType.BROADCAST_FOR_LONE:
                        //Send a broadcast for LONE command to the DALI-Gateway and afterwards repeatedly
                        //check the status of the command.

                        GroupObjectValue dataToSendLone = GroupObjectValue.CreateByByte(3);
                        // Command byte 3 selects the LONE variant. The write target is the same
                        // object 5 property 0x33.
                        propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x33, EIBPropertyDataType.EIB_BYTE, 1, 1, dataToSendLone);
                        if (propertyWriteResult.isSuccess == false)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.addressingCommandError;
                            result.resultInformation = FunctionResult.addressingCommandError.ToString();

                            return result;
                        }

                        // Closed before polling, because the status reads open their own
                        // connections.
                        closeConnectionResult = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                        if (closeConnectionResult.data == false)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.errorWhileClosingFalconThread;
                            result.resultInformation = closeConnectionResult.resultInformation;

                            return result;
                        }

                        while (true)
                        {
                            Thread.Sleep(10000);

                            // For this type the status read tries to open up to 13 times in total.
                            // If none succeeds, data comes back as 10 and the loop ends with
                            // methodError.
                            FunctionRT<byte> broadcastStatusResult = RandomAddressingStatus
                                 (dgwInformation.physicalAddress.ToString(), dgwInformation.ediGuid, dgwInformation.ediParameters, type);
                            if (broadcastStatusResult.isSuccess == false)
                            {
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.methodError;
                                result.resultInformation = broadcastStatusResult.resultInformation;

                                return result;
                            }

                            byte broadCasting = broadcastStatusResult.data;

                            // 1 means still running and 4 complete. Any other status ends the
                            // operation with addressingCommandError.
                            if (broadCasting == 1)
                            {
                                continue;
                            }
                            else if (broadCasting == 4)
                            {
                                FunctionRT<List<DaliDeviceInformation>> readInitialValue =
                                    ReadInitialValueFromField(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString(), isReadFaultInformationFromGateway);
                                if (readInitialValue.isSuccess == false)
                                {
                                    result.data = new List<DaliDeviceInformation>();
                                    result.result = readInitialValue.result;
                                    result.resultInformation = readInitialValue.resultInformation;

                                    return result;
                                }
                                else
                                {
                                    result.data = readInitialValue.data;
                                    result.result = FunctionResult.noError;
                                    result.resultInformation = "NoError";

                                    return result;
                                }
                            }
                            else
                            {
                                result.data = new List<DaliDeviceInformation>();
                                result.result = FunctionResult.addressingCommandError;
                                // The unexpected status goes into the text. A status of 2 reads as
                                // "Error(2) during the addressing operation!".
                                result.resultInformation = "Error(" + broadCasting + ") during the addressing operation!";

                                return result;
                            }
                        }

                    // An unknown type returns without closing the connection opened above. This
                    // method has no finally block.
                    default:
                        result.data = new List<DaliDeviceInformation>();
                        result.result = FunctionResult.unknownAddressingType;
                        result.resultInformation = FunctionResult.unknownAddressingType.ToString();

                        return result;

                }
            }
            catch (Exception ex)
            {
                // The exception text is not passed on. Only the enum name is reported.
                result.data = new List<DaliDeviceInformation>();
                // Everything thrown inside the switch or its polling loops ends here, including
                // exceptions from the status and field reads.
                result.result = FunctionResult.generalException;
                result.resultInformation = FunctionResult.generalException.ToString();
                return result;
            }
        }


        /// <summary>
        /// Reads the fault information of every dali device of the gateway and updates each device's fault list
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information with its dali device list</param>
        /// <returns>the dali device list with updated fault lists</returns>
        public FunctionRT<List<DaliDeviceInformation>> ReadFaultInformationFromDaligateway(DaliGatewayInformation dgwInformation)
        {
            // This method opens no connection itself. Each GetDaliDeviceFault call opens and
            // closes its own connections for every query step.
            FunctionRT<List<DaliDeviceInformation>> result = new FunctionRT<List<DaliDeviceInformation>>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = new List<DaliDeviceInformation>();
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                // Walks the caller's list in order. An empty list returns noError with that same
                // empty list, and a null list throws into the catch.
                foreach (DaliDeviceInformation device in dgwInformation.daliDeviceInformationList)
                {
                    // The device's existing fault list is changed in place and returned, so
                    // faultList is normally the same instance as device.daliDeviceFaultList.
                    List<DaliDeviceFaultInformation> faultList = GetDaliDeviceFault(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString(), device.daliDeviceNo, device.daliDeviceFaultList);
                    // The first device whose faults cannot be read stops the scan. Devices handled
                    // before it already carry their updated statuses in the caller's objects, even
                    // though data is replaced by an empty list.
                    if (faultList == null)
                    {
                        result.data = new List<DaliDeviceInformation>();
                        result.result = FunctionResult.deviceStatusInformationCouldNotGetFromGateway1;
                        result.resultInformation = "Device Fault Information Could Not Get From Gateway";

                        return result;
                    }
                    device.daliDeviceFaultList = faultList;
                }

                // Returns the caller's own list instance, not a copy, so its fault entries are the
                // ones that were updated.
                result.data = dgwInformation.daliDeviceInformationList;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }
            catch (Exception ex)
            {
                result.data = new List<DaliDeviceInformation>();
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
        }


        /// <summary>
        /// starts or stops test installation
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="isStart">if it's true test be started, if false be stopped</param>
        /// <returns>returns a start or stop result</returns>
        public FunctionRT<bool> StartOrStopTestInstallation(DaliGatewayInformation dgwInformation, bool isStart)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();


            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }


                // This address text lets the write below find the connection again, and lets the
                // finally block close it.
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }


                FunctionRT<bool> propertyWriteResult = null;
                // Both directions write one EIB_BYTE element to object 5 property 0x35 and differ
                // only in the byte: 0x40 to start, 0xCB to stop.
                if (isStart == true)
                {
                    var data = GroupObjectValue.CreateByByte(0x40);
                    propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(),
                        5, 0x35, EIBPropertyDataType.EIB_BYTE, 1, 1, data);
                }
                else
                {
                    var data = GroupObjectValue.CreateByByte(0xcb);
                    propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(),
                        5, 0x35, EIBPropertyDataType.EIB_BYTE, 1, 1, data);
                }

                // Only the write result decides success. The device's reaction is not read back.
                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception text is passed on unchanged, and the finally close still runs.
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                // The close result only downgrades a successful write. A failed write keeps its
                // own error code.
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }

        /// <summary>
        /// The method created to send broadcast command that's choosed by user to gateway.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="value">command to be sent</param>
        /// <returns>the result of the command sent state</returns>
        public FunctionRT<bool> SendBroadcastCommandToDaliGateway(DaliGatewayInformation dgwInformation, byte value)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;

                // 0x40 takes the place where SendActionToDaliDevice puts the device number, and
                // value follows as the command byte. A value of 5 gives 0x40 0x05.
                var data = GroupObjectValue.CreateByByteList(new List<byte>() { 0x40, value });
                // Same object 6, property 0x3E and EIB_REL_TIME type as the per-device actions.
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(),
                    6, 0x3e, EIBPropertyDataType.EIB_REL_TIME, 1, 1, data);
               

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                // As in the other command methods, the close result can only turn a successful
                // write into errorWhileClosingFalconThread.
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// The method created to swap address of two dali device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo1">address of first dali device</param>
        /// <param name="daliDeviceNo2">address of second dali device</param>
        /// <returns>the result of the swaping state</returns>
        public FunctionRT<bool> SwapDevices(DaliGatewayInformation dgwInformation, int daliDeviceNo1, int daliDeviceNo2)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();


            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;

                // Both device numbers must be 0 to 255. Outside that range Convert.ToByte throws,
                // and the catch reports generalException.
                List<byte> bytes = new List<byte>();
                bytes.Add(Convert.ToByte(daliDeviceNo1));
                bytes.Add(Convert.ToByte(daliDeviceNo2));
                // The byte order follows the parameters, so devices 3 and 7 give 0x03 0x07.
                GroupObjectValue data = GroupObjectValue.CreateByByteList(bytes);

                // Written to object 5 property 0x39 as one EIB_REL_TIME element.
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x39,
                   EIBPropertyDataType.EIB_REL_TIME, 1, 1, data);

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                // Closes by address on every path, including the validation return and the
                // failed-open return.
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }


        /// <summary>
        /// The method created to resolve state of a conflicted dali device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo">the address of dali device that conflicted</param>
        /// <returns>the result of the resolve state</returns>
        public FunctionRT<bool> ResolveConflictAddress(DaliGatewayInformation dgwInformation, int daliDeviceNo)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;

                List<byte> bytes = new List<byte>();
                // The device number must fit in a byte. A value of 300 throws OverflowException
                // into the catch.
                bytes.Add(Convert.ToByte(daliDeviceNo));
                GroupObjectValue data = GroupObjectValue.CreateByByteList(bytes);

                // One byte is written to object 6 property 0x44 as EIB_BYTE. Object 6 is also used
                // by the device actions and the fault queries.
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 6, 0x44, EIBPropertyDataType.EIB_BYTE, 1, 1, data);

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }


        #region DALIGROUP

        /// <summary>
        /// The method created to add dali device using dali group number.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo">the address of dali device</param>
        /// <param name="channelNo">the channel number that added to dali group</param>
        /// <returns>the result of the adding process</returns>
        public FunctionRT<bool> AddDaliDeviceToGroup(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                // Opened for this call only and closed in the finally block.
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;

                // channelNo must be 0 to 127 so that the sum fits in a byte. 128 + 0x80 = 256
                // makes Convert.ToByte throw.
                GroupObjectValue dataWrite = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(daliDeviceNo), Convert.ToByte(channelNo + 0x80) });
                // RemoveDaliDeviceFromGroup writes the same object 5 property 0x34 without the
                // 0x80 offset. Adding channel 3 to device 2 sends 0x02 0x83, and removing it sends
                // 0x02 0x03.
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(),
                    5, 0x34, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataWrite);

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }

        /// <summary>
        /// The method created to remove a dali device that added to a dali group.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo">the address of dali device</param>
        /// <param name="channelNo">the channel number that added to dali group</param>
        /// <returns>the result of the removing process</returns>
        public FunctionRT<bool> RemoveDaliDeviceFromGroup(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();


            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;
                // channelNo is sent unchanged. A value of 128 or more therefore has its high bit
                // set and gives the same byte as an add of channelNo minus 128.
                GroupObjectValue dataWrite = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(daliDeviceNo), Convert.ToByte(channelNo) });
                // Same target as AddDaliDeviceToGroup. Only the high bit of the second byte
                // differs.
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x34, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataWrite);

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }

        /// <summary>
        /// The method created to add dalisensor slot number to a dali sensor that has been addressed.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo">the address of sensor</param>
        /// <param name="channelNo">the slot number to be added</param>
        /// <returns>the result of the adding process</returns>
        public FunctionRT<bool> AddDaliSensorSlotNoToDaliSensor(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;
                // Slot numbers must be 0 to 127 for the sum to fit in a byte. Slot 2 on sensor 5
                // gives 0x05 0x82.
                GroupObjectValue dataWrite = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(daliDeviceNo), Convert.ToByte(channelNo + 0x80) });
                // Object 5 property 0x38, the same target that
                // RemoveDaliSensorSlotNoFromDaliSensor writes.
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x38, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataWrite);

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }

        /// <summary>
        /// The method created to remove a dali sensor slot that added to a dali sensor.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliDeviceNo">the address of sensor</param>
        /// <param name="channelNo">the slot number to be removed</param>
        /// <returns>the result of the removing process</returns>
        public FunctionRT<bool> RemoveDaliSensorSlotNoFromDaliSensor(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                FunctionRT<bool> propertyWriteResult = null;
                // The slot byte is sent without the 0x80 offset, so removing slot 2 from sensor 5
                // sends 0x05 0x02.
                GroupObjectValue dataWrite = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(daliDeviceNo), Convert.ToByte(channelNo) });
                propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0x38, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataWrite);

                if (propertyWriteResult.isSuccess == true)
                {
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = propertyWriteResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }

            }
        }

        /// <summary>
        /// The method created to send an action to a dali group.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="daliGroupNo">the dali group number</param>
        /// <param name="actionValue">the action value to be sent</param>
        /// <returns>the result of the actiosn result of the group</returns>
        public FunctionRT<bool> SendActionToDaliGroup(DaliGatewayInformation dgwInformation, int daliGroupNo, int actionValue)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }


                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                List<byte> bytesValue = new List<byte>();
                // Group numbers outside 0 to 255 make Convert.ToByte throw, and the catch reports
                // generalException.
                bytesValue.Add(Convert.ToByte(daliGroupNo));
                // Only the low 8 bits of actionValue are sent.
                bytesValue.Add((byte)actionValue);
                GroupObjectValue dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                // Group commands go to object 7 property 0x48, a different object from the
                // per-device commands on object 6.
                FunctionRT<bool> dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 7, 0x48, EIBPropertyDataType.EIB_REL_TIME, 1, 1, dataToSend);

                // The write result is copied as is, so a failed write keeps its own code instead
                // of being mapped to propertyWriteError.
                result.data = dataSendResult.data;
                result.result = dataSendResult.result;
                result.resultInformation = dataSendResult.resultInformation;

                return result;
            }
            catch
            {
                // The catch takes no exception variable, so only the enum name is reported.
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = FunctionResult.generalException.ToString();
                return result;
            }
            finally
            {
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
                if (result.isSuccess == true)
                {
                    if (closeCon.data == false)
                    {
                        result.data = false;
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = closeCon.resultInformation;
                    }
                }
            }
        }
        #endregion


        #region REPLACE
        /// <summary>
        /// The method created to take an replace information from knx device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>sets replace information from knx device</returns>
        public FunctionRT<ReplaceInformation> TakeSnapshot(DaliGatewayInformation dgwInformation)
        {

            // data is null on every failure path. It holds the filled ReplaceInformation only on
            // success.
            FunctionRT<ReplaceInformation> result = new FunctionRT<ReplaceInformation>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = null;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }
                // A fresh ReplaceInformation supplies the start address of each region read below.
                // Nothing else in it is read here.
                ReplaceInformation replaceInformation = new ReplaceInformation();

                // Memory reads need a memory-access connection. Its result code and text are
                // passed on unchanged when the open fails.
                FunctionRT<OpenConnectionResult> openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = null;
                    result.result = openConnectionResult.result;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                // The parameter area is read in 4-byte steps from 0x47E8 to the step at 0x5D58.
                // When every read succeeds, that is (0x5D58 - 0x47E8) / 4 + 1 = 1373 reads, giving
                // 5492 bytes.
                int stAddressForParameters = replaceInformation.parametersStartAddress;

                // Collects the parameter bytes in address order, with zero bytes for any block
                // that was given up.
                List<byte> parametersByteList = new List<byte>();

                // notTakenMemoryCounter keeps one entry per failed read, repeats included, so
                // failures can be counted per address. memAdresses lists the addresses that were
                // skipped.
                List<int> notTakenMemoryCounter = new List<int>();
                List<int> memAdresses = new List<int>();
                while (stAddressForParameters <= Convert.ToInt32("0x5d5c", 16))
                {
                    // Each step asks ReadMemory for this many bytes, and the address advances by
                    // the same amount on success.
                    int byteCount = 4;

                    // Each read goes through the memory-access entry found by address. A failure
                    // leads into the reconnect logic in the else branch.
                    FunctionRT<object> value = ReadMemory(dgwInformation.physicalAddress.ToString(), stAddressForParameters, byteCount);
                    if (value.isSuccess == true)
                    {
                        // The raw COM result is wrapped to get its bytes, which are appended in
                        // order.
                        GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                        byte[] bytes = groupObjectValue.GetAsByteArray();
                        parametersByteList.AddRange(bytes);
                    }
                    else
                    {
                        // Counts earlier failures at this same address before recording the
                        // current one. The first 11 failures reconnect and retry the same address.
                        // After that, the address is recorded in memAdresses, its place is kept
                        // with zero bytes, and the address steps on to the next 4-byte block.
                        int counter = notTakenMemoryCounter.Count(i => i == stAddressForParameters);
                        notTakenMemoryCounter.Add(stAddressForParameters);
                        if (counter > 10)
                        {
                            memAdresses.Add(stAddressForParameters);
                            parametersByteList.AddRange(new byte[byteCount]);
                            stAddressForParameters += byteCount;
                            continue;
                        }
                        // A failed read is followed by a full close, a 1-second pause and a fresh
                        // memory-access open before the same address is tried again.
                        CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());
                        Thread.Sleep(1000);
                        openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                        if (openConnectionResult.isSuccess == false)
                        {
                            result.data = null;
                            result.result = openConnectionResult.result;
                            result.resultInformation = openConnectionResult.resultInformation;

                            return result;
                        }
                        continue;
                    }


                    // Ends the loop right after the last 4-byte block. If that block was skipped,
                    // the block at 0x5D5C is read too, and the loop ends on the bound of the while
                    // condition.
                    if (stAddressForParameters == Convert.ToInt32("0x5d58", 16))
                    {
                        break;
                    }
                    // The normal step after a successful read. Failed reads either retry the same
                    // address or advance inside the else branch.
                    stAddressForParameters += 4;
                } //End of While loop

                // The parameters are kept both as bytes and as the text form produced by
                // ByteArrayHelper.ToString. Replace reads only the text form and splits it on '_'.
                replaceInformation.Parameters = parametersByteList.ToArray();
                replaceInformation._Parameters = ByteArrayHelper.ToString(parametersByteList.ToArray());

                //Group Adress Table Reading
                FunctionRT<object> groupAdress = ReadMemory(dgwInformation.physicalAddress.ToString(), replaceInformation.groupAdressTableStartAddress, 513);

                // The group address table is read in one 513-byte request, with no retry. A
                // failure ends the snapshot with readingGroupAdressTable and discards the
                // parameters already read.
                if (groupAdress.isSuccess == true)
                {
                    GroupObjectValue groupObjectValue = new GroupObjectValue(groupAdress.data);
                    byte[] bytes = groupObjectValue.GetAsByteArray();
                    replaceInformation.GroupAdressTable = bytes;
                    replaceInformation._GroupAdressTable = ByteArrayHelper.ToString(bytes);
                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.readingGroupAdressTable;
                    result.resultInformation = result.result.ToString();

                    return result;
                }

                //Association Table Reading
                FunctionRT<object> associationTable = ReadMemory(dgwInformation.physicalAddress.ToString(), replaceInformation.associationTableStartAddress, 511);

                // The association table is read in one 511-byte request, also without retry.
                if (associationTable.isSuccess == true)
                {
                    GroupObjectValue groupObjectValue = new GroupObjectValue(associationTable.data);
                    byte[] bytes = groupObjectValue.GetAsByteArray();
                    replaceInformation.AssociationTable = bytes;
                    replaceInformation._AssociationTable = ByteArrayHelper.ToString(bytes);
                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.readingAssociationTable;
                    result.resultInformation = result.result.ToString();

                    return result;
                }

                //Comm Object Table Reading
                FunctionRT<object> commObjTable = ReadMemory(dgwInformation.physicalAddress.ToString(), replaceInformation.commObjectTableStartAddress, 999);

                // The communication object table takes one 999-byte request.
                if (commObjTable.isSuccess == true)
                {
                    GroupObjectValue groupObjectValue = new GroupObjectValue(commObjTable.data);
                    byte[] bytes = groupObjectValue.GetAsByteArray();
                    replaceInformation.CommObjectTable = bytes;
                    replaceInformation._CommObjectTable = ByteArrayHelper.ToString(bytes);
                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.readingCommTable;
                    result.resultInformation = result.result.ToString();

                    return result;
                }


                //EEprom data reading
                FunctionRT<object> eepromM = ReadMemory(dgwInformation.physicalAddress.ToString(), replaceInformation.eEPromData.part1StartAddress, 5670);

                // The first EEPROM region is read in one 5670-byte request, the largest single
                // read here.
                if (eepromM.isSuccess == true)
                {
                    GroupObjectValue groupObjectValue = new GroupObjectValue(eepromM.data);
                    byte[] bytes = groupObjectValue.GetAsByteArray();
                    replaceInformation.eEPromData.Part1 = bytes;
                    replaceInformation.eEPromData._Part1 = ByteArrayHelper.ToString(bytes);
                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.eePromM;
                    result.resultInformation = result.result.ToString();

                    return result;
                }


                //EEprom data reading
                FunctionRT<object> eeprom = ReadMemory(dgwInformation.physicalAddress.ToString(), replaceInformation.eEPromData.part2StartAddress, 9);

                // The second EEPROM region takes 9 bytes.
                if (eeprom.isSuccess == true)
                {
                    GroupObjectValue groupObjectValue = new GroupObjectValue(eeprom.data);
                    byte[] bytes = groupObjectValue.GetAsByteArray();
                    replaceInformation.eEPromData.Part2 = bytes;
                    replaceInformation.eEPromData._Part2 = ByteArrayHelper.ToString(bytes);

                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.eeProm;
                    result.resultInformation = result.result.ToString();

                    return result;
                }

                //EEprom data reading
                FunctionRT<object> eepromF = ReadMemory(dgwInformation.physicalAddress.ToString(), replaceInformation.eEPromData.part3StartAddress, 1);

                // The third EEPROM region is a single byte.
                if (eepromF.isSuccess == true)
                {
                    GroupObjectValue groupObjectValue = new GroupObjectValue(eepromF.data);
                    byte[] bytes = groupObjectValue.GetAsByteArray();
                    replaceInformation.eEPromData.Part3 = bytes;
                    replaceInformation.eEPromData._Part3 = ByteArrayHelper.ToString(bytes);
                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.eepromF;
                    result.resultInformation = result.result.ToString();

                    return result;
                }

                // Every region is stored both as bytes and as '_'-separated text. Replace later
                // uses only the text forms.
                result.data = replaceInformation;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();

                return result;
            }
            catch (Exception ex)
            {
                // An exception discards everything read so far. data is null and the message is
                // passed on.
                result.data = null;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }

            finally
            {
                // Runs on every path, including the early returns inside the parameter loop.
                CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());
            }


        }


        /// <summary>
        /// The method created to write replace information to knx device or to factory defaults of knx device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="replaceInformation">replace information to be written</param>
        /// <param name="isFactoryDefaults">if it's true, captured data is not required</param>
        /// <returns>the result of the writing process</returns>
        public FunctionRT<bool> Replace(DaliGatewayInformation dgwInformation, ReplaceInformation replaceInformation, bool isFactoryDefaults)
        {

            // The finally block reads this result again. Depending on its code, it restarts the
            // device or changes the text.
            FunctionRT<bool> result = new FunctionRT<bool>();

            // Stays -1 when the code version was never read. The restart logic in the finally
            // block does nothing for a failed result.
            int device_code = -1;

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                // In factory-default mode this check is skipped. All later steps still split and
                // write the text forms of the snapshot.
                if (!isFactoryDefaults)
                {
                    // The check fails only when every part is empty. A snapshot with at least one
                    // non-empty part passes, even if other parts are missing.
                    if (replaceInformation.AssociationTable.Count() <= 0 &&
                        replaceInformation.CommObjectTable.Count() <= 0 &&
                       replaceInformation.GroupAdressTable.Count() <= 0 &&
                       replaceInformation.Parameters.Count() <= 0 &&
                       replaceInformation.eEPromData.Part1.Count() <= 0 &&
                       replaceInformation.eEPromData.Part2.Count() <= 0 &&
                       replaceInformation.eEPromData.Part3.Count() <= 0)
                    {
                        result.data = false;
                        result.result = FunctionResult.replaceCapturedDataNotFound;
                        result.resultInformation = "Memory_Data_Could_Not_Fauld";

                        return result;
                    }
                }

                // Reads property 5 on objects 1, 2 and 3, the same object indices that the
                // UNLOAD/LOADING/LOAD_COMP helpers write to. Each must report 1, or the device is
                // treated as not in factory settings.
                for (int count = 1; count < 4; count++)
                {
                    // ReadDeviceStatus opens and closes its own property connection each time. It
                    // reports -1 on any failure, which this check also rejects.
                    FunctionRT<int> deviceStatus = ReadDeviceStatus(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString(), count);
                    if (deviceStatus.data != 1)
                    {
                        result.data = false;
                        result.result = FunctionResult.knxDeviceNotFactorySettings;
                        // A connection failure passes on the open error text. Any other non-1
                        // status is shown as a factory-settings problem.
                        if (deviceStatus.methodName == "MyOpenConnection")
                        {
                            result.resultInformation = deviceStatus.resultInformation;
                        }
                        else
                        {
                            result.resultInformation = "Please restore your knx device to factory settings";
                        }

                        return result;
                    }
                }

                // The version is read through a separate property connection, which
                // ReadCodeVersion closes again in its finally block.
                FunctionRT<int> KnxCodeVersion = ReadCodeVersion(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (KnxCodeVersion.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.knxCodeVersionCouldNotRead;
                    if (KnxCodeVersion.methodName == "MyOpenConnection")
                    {
                        result.resultInformation = KnxCodeVersion.resultInformation;
                    }
                    else
                    {
                        result.resultInformation = "Code Version Could Not Read";
                    }
                    return result;
                }
                // Compared in the finally block against 150 and 158 to choose how the device is
                // restarted.
                device_code = KnxCodeVersion.data;

                #region GroupAddras

                // The text form of the table is a '_'-separated list of decimal byte values.
                // Entries 0, 1 and 2 are the table header. Entry 1 supplies the first two parts of
                // the individual address and entry 2 the third part.
                string[] GroupAdress = replaceInformation._GroupAdressTable.Split('_');
                // Hex text of the table start. It is used later to work out where the entries
                // after the header go.
                string GroupAdresAddress = GeneralFunctions.ToHex(replaceInformation.groupAdressTableStartAddress);
                string hexValueGroupAdd = "";

                // Entry 1 is split into its two hex digits. For example, 18 becomes 0x12, which
                // gives area = 1 and line = 2. This relies on ToHex returning "0x" followed by
                // exactly two uppercase digits.
                string addressHex = GeneralFunctions.ToHex(Convert.ToInt32(GroupAdress[1]));
                // Strips the leading "0x" so that only the hex digits remain.
                string addressDigits = addressHex.Substring(2, addressHex.Length - 2);

                char[] chrs = addressDigits.ToCharArray();
                char f, s;
                f = chrs[0];
                s = chrs[1];

                int area, line;
                // GetIntNumber turns each uppercase hex digit into its value, and any other
                // character into 0.
                area = GetIntNumber(f);
                line = GetIntNumber(s);

                // Together with area and line this forms the address area.line.device. For
                // example, entries 18 and 5 give "1.2.5".
                int device = Convert.ToInt32(GroupAdress[2]);

                #endregion

                // From here on, memory access is opened and closed around each group of memory
                // writes, because the table-state helpers in between use their own property
                // connections.
                FunctionRT<OpenConnectionResult> openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    // OpenMemoryAccess sets isSuccess on its data only after a successful open, so
                    // data is false here.
                    result.data = openConnectionResult.data.isSuccess;
                    result.result = openConnectionResult.result;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                #region CHECK_242
                // Writes 0x81 to memory address 0x60 and then reads it back. Only a read-back of
                // 0x81 lets the replacement continue. Any other byte fails with
                // physicalAddressMatching.
                var checkByteWrite = MemoryWrite(dgwInformation.physicalAddress.ToString(), "0x60", "0x81", true);
                // A failed write of the check byte stops the replacement before any table is
                // touched.
                if (checkByteWrite.isSuccess == false)
                {
                    result.data = checkByteWrite.data;
                    result.result = checkByteWrite.result;
                    result.resultInformation = checkByteWrite.resultInformation;

                    return result;
                }

                // Read back through the same memory-access connection as the write, one byte at
                // address 0x60.
                FunctionRT<object> value = ReadMemory(dgwInformation.physicalAddress.ToString(), Convert.ToInt32("0x60", 16), 1);

                if (value.isSuccess == false)
                {
                    result.data = false;
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;

                    return result;
                }
                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                byte[] rt = groupObjectValue.GetAsByteArray();
                // The first byte read back decides whether the device is taken over.
                if (rt[0] == 0x81)
                {
                    // The memory connection is closed first because DownloadIndividualAddress
                    // opens its own connection outside the shared list.
                    CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());
                    // The address text is built from the snapshot's header entries, for example
                    // "1.2.5". It is written through a connection outside the shared list.
                    FunctionRT<bool> individualAddressDownload = DownloadIndividualAddress(dgwInformation, (area + "." + line + "." + device));
                    if (individualAddressDownload.isSuccess == false)
                    {
                        // This exact message is matched by text. In that case the address may
                        // already have been written, so the stored address is switched to the new
                        // one before returning, and later calls reach the device under it.
                        if (individualAddressDownload.resultInformation == "The connect to the remote gateway failed (e.g. after programming its individual address)")
                        {
                            result.data = false;
                            result.result = FunctionResult.theConnectToTheRemoteGatewayFailed;
                            result.resultInformation = individualAddressDownload.resultInformation;

                            dgwInformation.physicalAddress = new PhysicalAddress(area, line, device);

                            return result;
                        }
                        else
                        {
                            result.data = false;
                            result.result = individualAddressDownload.result;
                            result.resultInformation = individualAddressDownload.resultInformation;

                            return result;
                        }
                    }
                    // After a successful download the stored address is switched, so every later
                    // open targets the device at its new address.
                    dgwInformation.physicalAddress = new PhysicalAddress(area, line, device);
                }
                else
                {
                    result.data = false;
                    result.result = FunctionResult.physicalAddressMatching;
                    result.resultInformation = "";

                    return result;
                }
                #endregion
                // From here on, every open and close uses the new address area.line.device.
                dgwInformation.physicalAddress = new PhysicalAddress(area, line, device);

                #region TAKING_GROUP_ADRESS_AND_WRITING

                FunctionRT<bool> psResult = null;

                int counter = 0;
                // counter advances only for the first three entries and then stays at 3, so every
                // later entry goes to the else branch and is collected as table data.
                foreach (string s1 in GroupAdress)
                {
                    if (counter == 0 || counter == 1 || counter == 2)
                    {
                        // Entry 0 alone triggers the table reset: unload the address table, unload
                        // the association table, and put the address table into "loading". Entry 0
                        // is then written alone to 0x4000. Entries 1 and 2 are not written here,
                        // because they were already used as the individual address.
                        if (counter == 0)
                        {
                            // The address table is unloaded first. The helper writes 0x04 to
                            // property 5 of object 1 and retries once after a second.
                            bool resultAddUnload = UNLOAD_ADD_TABLE(dgwInformation);
                            if (resultAddUnload == false)
                            {
                                result.data = false;
                                result.result = FunctionResult.propertyWriteError;
                                result.resultInformation = "Unload Address Table Error";

                                return result;
                            }

                            // Then the association table, on object 2, is unloaded the same way.
                            bool resultAssocUnload = UNLOAD_ASSOC_TABLE(dgwInformation);
                            if (resultAssocUnload == false)
                            {
                                result.data = false;
                                result.result = FunctionResult.propertyWriteError;
                                result.resultInformation = "Unload Assoc Table Error";

                                return result;
                            }

                            // The address table is put into loading with 0x01 before any of its
                            // bytes are written.
                            bool resultAddLoading = LOADING_ADD_TABLE(dgwInformation);
                            if (resultAddLoading == false)
                            {
                                result.data = false;
                                result.result = FunctionResult.propertyWriteError;
                                result.resultInformation = "Loading Address Table Error";

                                return result;
                            }



                            // Entry 0 as hex text. With ToHex's two-digit form, 5 becomes "0x05".
                            string hexVal = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                            // Each UNLOAD/LOADING helper opens and closes its own property
                            // connection, so memory access is reopened here.
                            openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                            if (openConnectionResult.isSuccess == false)
                            {
                                result.data = openConnectionResult.data.isSuccess;
                                result.result = openConnectionResult.result;
                                result.resultInformation = openConnectionResult.resultInformation;

                                return result;
                            }
                            // This address is fixed, while the remaining entries are placed
                            // relative to groupAdressTableStartAddress below.
                            var firstEntryWrite = MemoryWrite(dgwInformation.physicalAddress.ToString(), "0x4000",
                                            hexVal, true);
                            if (firstEntryWrite.isSuccess == false)
                            {
                                result.data = false;
                                result.result = firstEntryWrite.result;
                                result.resultInformation = firstEntryWrite.resultInformation;

                                return result;
                            }
                            // Must close before the next table-state helper runs. Otherwise that
                            // helper's MyPropertyWrite would find this memory entry first by
                            // address, and the entry holds no property access.
                            CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());
                        }
                        counter++;
                    }
                    else
                    {
                        // Each later entry is appended as hex text with a trailing space, so
                        // entries 1 and 2 build "0x01 0x02 ".
                        string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                        hexValueGroupAdd = hexValueGroupAdd + hexValuex + " ";
                    }
                }

                // Trimmed so that ParseLongDataString does not see an empty last value after the
                // final space.
                hexValueGroupAdd = hexValueGroupAdd.Trim();

                string adress = GroupAdresAddress.Substring(2, GroupAdresAddress.Length - 2);
                // Parsing the digits as hex recovers the numeric start address.
                int num = int.Parse(adress, NumberStyles.HexNumber);
                // The remaining group-address bytes start 3 bytes past the table start, after the
                // three header entries handled above. For example, a table starting at 0x4000
                // receives them from 0x4003 on.
                int newVal = num + 3;
                // Turned back into "0x" text for MemoryWrite and ParseLongDataString. 0x4000 + 3
                // gives "0x4003".
                string newAdResult = "0x" + newVal.ToString("X");

                openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = openConnectionResult.result;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                // MemoryWrite splits the text into chunks of 240 values and writes each chunk at
                // its own address.
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), newAdResult, hexValueGroupAdd, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;

                    return result;
                }
                // Closed before LOAD_COMP_ADD_TABLE, so that its property lookup by address finds
                // its own entry and not this memory entry.
                CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());

                // Marks the address table as "load complete" only after all its bytes are written.
                bool resultAddLoadComp = LOAD_COMP_ADD_TABLE(dgwInformation);
                if (resultAddLoadComp == false)
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = "Loading Completed For Address Table Error";

                    return result;
                }


                #endregion

                #region ASSOCIATION

                // The association table is put into "loading" before its bytes are written, and
                // into "load complete" after.
                bool resultAssocLoading = LOADING_ASSOC_TABLE(dgwInformation);
                // The association table was unloaded during the address-table reset. It is now put
                // into loading with 0x01 on object 2.
                if (resultAssocLoading == false)
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = "Loading Assoc Table Error";

                    return result;
                }

                // Unlike the group address table, every entry here is written, header included,
                // starting at the table's own start address.
                string[] Association = replaceInformation._AssociationTable.Split('_');
                string AsociationAddress = GeneralFunctions.ToHex(replaceInformation.associationTableStartAddress);
                string hexValueAssociation = "";

                foreach (string s1 in Association)
                {
                    string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                    hexValueAssociation = hexValueAssociation + hexValuex + " ";
                }

                hexValueAssociation = hexValueAssociation.Trim();

                // Opened again, because LOADING_ASSOC_TABLE worked through its own property
                // connection and closed it.
                openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = openConnectionResult.result;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }
                // Large tables are split by ParseLongDataString. A failed chunk ends the
                // replacement with the write's code and text.
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), AsociationAddress, hexValueAssociation, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;

                    return result;
                }
                CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());

                // Object 2 is marked load complete with 0x02 once its bytes are in place.
                bool resultAssocLoadComp = LOAD_COMP_ASSOC_TABLE(dgwInformation);
                if (resultAssocLoadComp == false)
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation = "Loading complated For Assoc and Comm Object Table Error";

                    return result;
                }



                #endregion

                #region PARAMATERS

                // Object 3 is put into "loading". The communication object table, the parameters
                // and all three EEPROM regions are written while it stays in that state, and
                // LOAD_COMP_PARM_TABLE below completes it. This method has no separate state
                // command for the communication object table.
                bool resultParmLoading = LOADING_PARM_TABLE(dgwInformation);
                if (resultParmLoading == false)
                {
                    result.data = false;
                    result.result = FunctionResult.propertyWriteError;
                    result.resultInformation ="Loading Paramaters Table Error";

                    return result;
                }

                // The communication object table is written whole from its own start address, like
                // the association table.
                string[] CommObjectTable = replaceInformation._CommObjectTable.Split('_');
                string CommObjectTableAddress = GeneralFunctions.ToHex(replaceInformation.commObjectTableStartAddress);
                string CommObjectTableValue = "";


                foreach (string s1 in CommObjectTable)
                {
                    string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                    CommObjectTableValue = CommObjectTableValue + hexValuex + " ";
                }

                CommObjectTableValue = CommObjectTableValue.Trim();

                // Memory access is opened again after LOADING_PARM_TABLE closed its property
                // connection.
                openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = openConnectionResult.result;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), CommObjectTableAddress, CommObjectTableValue, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;
                    return result;
                }
                CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());


                // The parameter text from TakeSnapshot holds zero bytes for any block that could
                // not be read. Those zeros are written back here.
                string[] WriteParams = replaceInformation._Parameters.Split('_');
                string AsociationAddressParams = GeneralFunctions.ToHex(replaceInformation.parametersStartAddress);
                string hexValueParams = "";

                foreach (string s1 in WriteParams)
                {
                    string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                    hexValueParams = hexValueParams + hexValuex + " ";
                }

                hexValueParams = hexValueParams.Trim();

                openConnectionResult = OpenMemoryAccess(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = openConnectionResult.result;
                    result.resultInformation = openConnectionResult.resultInformation;
                    return result;
                }
                // The memory connection stays open after this write. The three EEPROM writes below
                // reuse it, and it is closed after the third.
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), AsociationAddressParams, hexValueParams, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;

                    return result;
                }








                //EEPROM WRITING
                string[] WriteEEp = replaceInformation.eEPromData._Part1.Split('_');
                // Each EEPROM region is written at the start address recorded for it, using the
                // text form that TakeSnapshot saved.
                string AsociationAddressEEp = GeneralFunctions.ToHex(replaceInformation.eEPromData.part1StartAddress);
                string hexValueEEp = "";

                foreach (string s1 in WriteEEp)
                {
                    string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                    hexValueEEp = hexValueEEp + hexValuex + " ";
                }

                hexValueEEp = hexValueEEp.Trim();

                // Uses the memory connection opened before the parameter write. No close or reopen
                // happens between these writes.
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), AsociationAddressEEp, hexValueEEp, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;

                    return result;
                }



                //EEPROM WRITING
                string[] WriteEEp2 = replaceInformation.eEPromData._Part2.Split('_');
                string AsociationAddressEEp2 = GeneralFunctions.ToHex(replaceInformation.eEPromData.part2StartAddress);
                string hexValueEEp2 = "";

                foreach (string s1 in WriteEEp2)
                {
                    string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                    hexValueEEp2 = hexValueEEp2 + hexValuex + " ";
                }

                hexValueEEp2 = hexValueEEp2.Trim();

                // Second region, on the same open connection.
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), AsociationAddressEEp2, hexValueEEp2, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;

                    return result;
                }



                //EEPROM WRITING
                string[] WriteEEp3 = replaceInformation.eEPromData._Part3.Split('_');
                string AsociationAddressEEp3 = GeneralFunctions.ToHex(replaceInformation.eEPromData.part3StartAddress);
                string hexValueEEp3 = "";

                foreach (string s1 in WriteEEp3)
                {
                    string hexValuex = GeneralFunctions.ToHex(Convert.ToInt32(s1));
                    hexValueEEp3 = hexValueEEp3 + hexValuex + " ";
                }

                hexValueEEp3 = hexValueEEp3.Trim();

                // Third and last region. The connection is closed right after it.
                psResult = MemoryWrite(dgwInformation.physicalAddress.ToString(), AsociationAddressEEp3, hexValueEEp3, true);
                if (psResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = psResult.result;
                    result.resultInformation = psResult.resultInformation;

                    return result;
                }
                // Closed before LOAD_COMP_PARM_TABLE, so that its property lookup by address does
                // not find this memory entry.
                CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());


                // This is the last step on the device. Only after it succeeds does the finally
                // block restart the device.
                bool resultParmLoadComp = LOAD_COMP_PARM_TABLE(dgwInformation);
                if (resultParmLoadComp == false)
                {
                    result.data = false;
                    // loadingComPmtTable is the only table-state failure with its own result code.
                    // The others report propertyWriteError.
                    result.result = FunctionResult.loadingComPmtTable;
                    result.resultInformation = "Loading Completed Paramaters Table Error";

                    return result;
                }

                // Success here hands control to the finally block, which picks the restart method
                // from device_code.
                result.data = true;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;

                #endregion
            }

            catch (Exception ex)
            {
                // Exceptions here include format errors from Convert.ToInt32 on the snapshot text
                // and index errors on a group address table with fewer than three entries. The
                // message is passed on.
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }

            finally
            {
                // Runs on every path. A second close finds no entry and still reports success.
                CloseMemoryAccessConnection(dgwInformation.physicalAddress.ToString());

                // The restart is skipped when the input was rejected before any device write, and
                // skipped for any failed result.
                if (result.result != FunctionResult.replaceCapturedDataNotFound && result.result != FunctionResult.knxDeviceNotFactorySettings)
                {
                    // Only a fully successful replacement leads to a restart or to the capture
                    // message.
                    if (result.isSuccess == true)
                    {
                        // Code versions above 158 are restarted by writing 0xFF 0xFF 0xFF 0xFF to
                        // object 5, property 0xFA. A failed first write is retried up to 10 more
                        // times.
                        if (device_code > 158)
                        {
                            if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                            {
                                result.data = false;
                                result.result = FunctionResult.dataIsInvalid;
                                result.resultInformation = "Please Enter Connection Parameters";
                            }

                            // A new property connection is opened at the device's new address,
                            // because dgwInformation.physicalAddress was switched above.
                            FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                            if (openConnectionResult.isSuccess == false)
                            {
                                result.data = false;
                                result.result = FunctionResult.fromTheDeviceError;
                                result.resultInformation = openConnectionResult.resultInformation;
                            }
                            else
                            {
                                FunctionRT<bool> dataSendResult = null;
                                List<byte> bytesValue = new List<byte>();
                                GroupObjectValue dataToSend = null;
                                // Four 0xFF bytes form the payload. SoftReset sends the same bytes
                                // to a different property.
                                bytesValue.Add(0xff);
                                bytesValue.Add(0xff);
                                bytesValue.Add(0xff);
                                bytesValue.Add(0xff);
                                dataToSend = GroupObjectValue.CreateByByteList(bytesValue);

                                // Object 5 property 0xFA, written as one EIB_SWITCHINGTIME
                                // element.
                                dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0xFA, EIBPropertyDataType.EIB_SWITCHINGTIME, 1, 1, dataToSend);

                                if (dataSendResult.isSuccess == false)
                                {
                                    // Counts retries. After the tenth failed retry, the result
                                    // turns into randomAddressing with the open's text.
                                    int counter = 0;
                                    while (true)
                                    {
                                        dataSendResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0xFA, EIBPropertyDataType.EIB_SWITCHINGTIME, 1, 1, dataToSend);
                                        if (dataSendResult.isSuccess == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            counter++;
                                            if (counter < 10)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                result.data = false;
                                                result.result = FunctionResult.randomAddressing;
                                                result.resultInformation = openConnectionResult.resultInformation;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Closed whether the restart write worked or not.
                            MyCloseConnection(dgwInformation.physicalAddress.ToString());

                        }
                        else if (device_code <= 158 && device_code >= 150)
                        {
                            // Versions 150 to 158 get no restart, only the
                            // "You_Must_Capture_Field" message on a successful result.
                            result.data = true;
                            // Data and code are set to the same success values again. Only the
                            // text changes.
                            result.result = FunctionResult.noError;
                            result.resultInformation = "You_Must_Capture_Field";
                        }
                        else
                        {

                            // Versions below 150 (or -1) use SoftReset, which writes the same four
                            // 0xFF bytes to property 0xFB. After 10 more failed attempts the
                            // result stays successful but asks for a manual restart.
                            FunctionRT<bool> softResetResult = SoftReset(dgwInformation);
                            // The first SoftReset runs outside the loop. Each retry opens and
                            // closes its own connection.
                            int counter = 0;
                            while (softResetResult.isSuccess == false)
                            {
                                softResetResult = SoftReset(dgwInformation);

                                counter++;
                                if (counter < 10)
                                {
                                    continue;
                                }
                                else
                                {
                                    // The replacement still counts as successful when no restart
                                    // succeeds. Only the text asks for a manual restart.
                                    result.data = true;
                                    result.result = FunctionResult.noError;
                                    result.resultInformation = "You Must Restart Your Device Manually";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The method created to set an individual address on knx device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <param name="physicalAddress">PHYSICAL address to be set</param>
        /// <returns>the result of setting process</returns>
        public FunctionRT<bool> DownloadIndividualAddress(DaliGatewayInformation dgwInformation, string physicalAddress)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            DeviceOpenError mOpenError;
            // The event helper owns a connection of its own, so this method neither adds to nor
            // searches the shared list.
            MyFalconEvent busEvent = new MyFalconEvent();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }
                // Stored on the helper. The same values are also passed directly to Open2 below.
                busEvent.eduGuid = dgwInformation.ediGuid;
                busEvent.ediPArameters = dgwInformation.ediParameters;

                // The Open2 return code is stored but not checked. Any failure shows up as an
                // exception from IndividualAddressWrite or Open2.
                mOpenError = busEvent.groupDataEventObj.Connection.Open2("{" + dgwInformation.ediGuid + "}", dgwInformation.ediParameters);
                // The network-management object uses the helper's connection for the address
                // write.
                INetworkManagement ptrNw = new NetworkManagementClass();
                ptrNw.Connection = busEvent.groupDataEventObj.Connection;
                try
                {
                    // physicalAddress is dotted text, for example "1.2.5".
                    ptrNw.IndividualAddressWrite(physicalAddress);
                }
                catch (Exception ex)
                {
                    TXTLogOperation.WriteLog("ptrNw.IndividualAddressWrite Error: " + ex.Message, "DownloadIndividualAddress");
                    try
                    {
                        // Falcon error messages carry the HRESULT after the first ':'. That text
                        // is translated into a readable message. Without a ':', the raw message is
                        // returned.
                        string[] ss = ex.Message.Split(new char[] { ':' });
                        // Without a ':' there is no HRESULT part, so the message is returned as it
                        // is.
                        if (ss.Count() < 2)
                        {
                            result.data = false;
                            result.result = FunctionResult.generalException;
                            result.resultInformation = ex.Message;
                            return result;
                        }
                        // The part after the first ':' is trimmed and passed to the HRESULT
                        // interpreter. For "text: code" that part is "code".
                        string value = ss[1].Trim();
                        string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                        result.data = false;
                        result.result = FunctionResult.generalException;
                        result.resultInformation = msg;
                        return result;
                    }
                    catch (Exception ex1)
                    {
                        // Reached only if interpreting the message fails. The interpreter's
                        // exception text is returned.
                        TXTLogOperation.WriteLog("ptrNw.IndividualAddressWrite Error parse edilirken error verildi: " + ex.Message, "DownloadIndividualAddress");
                        result.data = false;
                        result.result = FunctionResult.generalException;
                        result.resultInformation = ex1.Message;
                        return result;
                    }
                }


                // Success means only that IndividualAddressWrite returned without an exception.
                result.data = true;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }
            catch (Exception ex)
            {
                // Covers exceptions from Open2 and from the setup before the address write.
                TXTLogOperation.WriteLog(ex.Message, "DownloadIndividualAddress");
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
            finally
            {
                // Both connections are put back into BCU mode and the references are cleared.
                // Errors here are ignored so that they cannot replace the result.
                try
                {
                    busEvent.busEvent.busMonDataEventObject.Connection.Mode = ConnectionMode.BCU_MODE;
                    busEvent.groupDataEventObj.Connection.Mode = ConnectionMode.BCU_MODE;
                    busEvent.busEvent = null;
                    busEvent.groupDataEventObj = null;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The method created to read individual address of knx device.
        /// </summary>
        /// <param name="runtimeConnection">connection object for communication with knx device</param>
        /// <returns>individual physical address of knx device</returns>
        public string ReadIndividualAddress(MyFalconEvent runtimeConnection)
        {
            // Stays null if the answer is an empty array, so callers may get null as well as empty
            // text.
            string result = null;
            try
            {
                EIBA.Interop.Falcon.INetworkManagement ptrNw = new EIBA.Interop.Falcon.NetworkManagementClass();
                // Uses the runtime connection's group-data connection. Nothing is taken from the
                // shared list.
                ptrNw.Connection = (EIBA.Interop.Falcon.IConnection)runtimeConnection.groupDataEventObj.Connection;

                // A null answer becomes empty text rather than null.
                object readResult = ptrNw.IndividualAddressRead();
                if (readResult == null)
                {
                    return "";
                }

                // An answer that is not an array makes this cast throw, and the catch returns
                // empty text.
                Array arr = (Array)readResult;


                // Each element is converted and overwrites result, so when several answers arrive
                // only the last address is returned.
                for (int index = 0; index < arr.GetLength(0); index++)
                {
                    int address = Convert.ToInt32(arr.GetValue(index));
                    PhysicalAddress physicalAddress = PhysicalAddress.FromAddressToPhysicalAddress(address);
                    result = physicalAddress.ToString();
                }

                return result;
            }
            catch (Exception ex)
            {
                return "";
            }
        }


        /// <summary>
        /// The method created to reset knx device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the resetting</returns>
        public bool ResetDevice(DaliGatewayInformation dgwInformation)
        {

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    return false;
                }

                // The entry created by this open is looked up just below by the same address text.
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }
                // FirstOrDefault returns the oldest entry for this address. That is the one just
                // opened only if no other entry for the address is still in the list.
                MyCustomConnection myCustomConnection = _myCustomConnectionList.FirstOrDefault(element => element.knxDevicePhysicalAddress == dgwInformation.physicalAddress.ToString());

                if (myCustomConnection == null)
                {
                    return false;
                }
                // A Falcon device object is bound to the same connection to send the reset.
                EIBA.Interop.Falcon.IDevice device = new EIBA.Interop.Falcon.DeviceClass();
                device.Connection = (EIBA.Interop.Falcon.IConnection)myCustomConnection.ptrConnection;
                device.Reset();

                // true means only that Reset returned. The device is not polled afterwards.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from Reset, becomes false with no details.
                return false;
            }
            finally
            {
                // The close result is not used. A close failure does not change the returned
                // value.
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }


        /// <summary>
        /// The method created to reset the knx device at a physical address.
        /// </summary>
        /// <param name="eduGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="physicalAddress">physical address of the knx device to be reset</param>
        /// <returns>the result of the resetting</returns>
        public FunctionRT<bool> ResetRouter(string eduGuid, string ediParameters, string physicalAddress)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((eduGuid == null || ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                // A temporary gateway record carries the connection values so that ResetDevice can
                // be reused.
                DaliGatewayInformation dgwInformation = new DaliGatewayInformation();
                dgwInformation.ediGuid = eduGuid;
                dgwInformation.ediParameters = ediParameters;
                // PhysicalAddress parses the address text. An exception there ends in the catch as
                // generalException.
                dgwInformation.physicalAddress = new PhysicalAddress(physicalAddress);

                // ResetDevice reports only true or false, so every failure becomes
                // fromTheDeviceError without further detail.
                result.data = ResetDevice(dgwInformation);
                if (result.data == true)
                {
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                }
                else
                {
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = FunctionResult.fromTheDeviceError.ToString();
                }
                return result;
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
        }


        /// <summary>
        /// The method created to reset soft of knx device.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of resetting process</returns>
        public FunctionRT<bool> SoftReset(DaliGatewayInformation dgwInformation)
        {

            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                if ((dgwInformation.ediGuid == null || dgwInformation.ediParameters == null) == true)
                {
                    result.data = false;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    // Four 0xFF bytes go to object 5 property 0xFB. Replace's path for code
                    // versions above 158 sends the same bytes to 0xFA.
                    List<byte> bytesValue = new List<byte>() { 0xff, 0xff, 0xff, 0xff };
                    GroupObjectValue dataToSend = GroupObjectValue.CreateByByteList(bytesValue);
                    FunctionRT<bool> st = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 5, 0xFB, EIBPropertyDataType.EIB_SWITCHINGTIME, 1, 1, dataToSend);
                    if (st.isSuccess == false)
                    {
                        // On failure only code and text are set. data keeps its initial value.
                        result.result = st.result;
                        result.resultInformation = st.resultInformation;
                        return result;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                // The enum name is reported instead of the exception text.
                result.resultInformation = result.result.ToString();

                return result;
            }
            finally
            {
                // Closes by address on every path. The close result is not looked at.
                FunctionRT<bool> closeCon = MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Opens Knx device for memory controlling.
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx gateway physical address</param>
        /// <param name="physicalAddress">physical address of knx memory to be opened</param>
        /// <returns>the result of memory opening state</returns>
        public FunctionRT<OpenConnectionResult> OpenMemoryAccess(string ediGuid, string ediParameters, string physicalAddress)
        {
            FunctionRT<OpenConnectionResult> result = new FunctionRT<OpenConnectionResult>();
            // opcs.isSuccess is set to true only on the successful path near the end.
            OpenConnectionResult opcs = new OpenConnectionResult();

            // An existing entry for this address is reused, so a property connection and a memory
            // connection to the same address can share one entry.
            MyCustomConnection mcc = _myCustomConnectionList.Where(element => element.knxDevicePhysicalAddress == physicalAddress).FirstOrDefault();
            try
            {
                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.data = opcs;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

               

                // A new entry is created only when none exists for the address. It joins the list
                // only after a successful open.
                if (mcc == null)
                {
                    mcc = new MyCustomConnection();
                    mcc.knxDevicePhysicalAddress = physicalAddress;
                }

                // An entry that already holds memory access is left as it is and reported as
                // connectionAlreadyOpen, with isSuccess false on opcs.
                if (mcc._ptrMemoryAccess != null)
                {
                    //Already Open
                    result.data = opcs;
                    result.result = FunctionResult.connectionAlreadyOpen;
                    result.resultInformation = FunctionResult.connectionAlreadyOpen.ToString();

                    return result;
                }

                mcc._ptrMemoryAccess = new MemoryAccessClass();
                if (mcc._ptrMemoryAccess == null)
                {
                    result.data = opcs;
                    result.result = FunctionResult.memoryAccessNull;
                    result.resultInformation = FunctionResult.memoryAccessNull.ToString();

                    return result;
                }

                mcc.ptrConnection = new ConnectionObjectClass();
                if (mcc.ptrConnection == null)
                {
                    result.data = opcs;
                    result.result = FunctionResult.connectionNull;
                    result.resultInformation = FunctionResult.connectionNull.ToString();

                    return result;
                }

                // Remote connection-oriented mode targets the device at physicalAddress through
                // the chosen interface.
                mcc.ptrConnection.Mode = ConnectionMode.REMOTE_CONN_ORIENTED_MODE;
                mcc.ptrConnection.TargetAddress = physicalAddress;

                Object MyParam = ediParameters;
                // Open2 gets the interface guid and the parameter text. A malformed guid throws
                // into the catch.
                DeviceOpenError mOpenError = mcc.ptrConnection.Open2(new Guid(ediGuid), MyParam);
                if (mOpenError != DeviceOpenError.DEVICE_OPEN_NOERROR)
                {
                    // Only the memory-access reference is cleared here. The entry is not added to
                    // the list, so no lookup finds it.
                    mcc._ptrMemoryAccess = null;
                    result.data = opcs;
                    result.result = FunctionResult.deviceOpenError;
                    result.resultInformation = FunctionResult.deviceOpenError.ToString();
                    return result;
                }

                // Binds the memory-access object to the opened connection. ReadMemory and
                // MemoryWrite go through it.
                mcc._ptrMemoryAccess.Connection = (IConnection)mcc.ptrConnection;
                if (mcc._ptrMemoryAccess == null)
                {
                    mcc._ptrMemoryAccess = null;
                    result.data = opcs;
                    result.result = FunctionResult.deviceOpenError;
                    result.resultInformation = FunctionResult.deviceOpenError.ToString();
                    return result;
                }

                // A reused entry that is already in the list is added a second time, and lookups
                // return the first copy.
                _myCustomConnectionList.Add(mcc);

                opcs.isSuccess = true;
                result.data = opcs;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }
            catch (Exception exp)
            {
                // mcc is looked up before the try block, so this is null only when the lookup
                // found nothing and the exception came before the new entry was assigned.
                if (mcc.ptrConnection != null)
                {
                    // The connection goes back to BCU mode before it is released, the same order
                    // MyCloseConnection uses.
                    mcc.ptrConnection.Mode = ConnectionMode.BCU_MODE;

                    Marshal.ReleaseComObject(mcc.ptrConnection);
                    mcc.ptrConnection = null;

                    // On a reused entry the property-access object is released as well, so that
                    // entry no longer serves property reads or writes.
                    if (mcc._ptrPropertyAccess != null)
                    {
                        Marshal.ReleaseComObject(mcc._ptrPropertyAccess);
                        mcc._ptrPropertyAccess = null;
                    }
                }

                // Falcon messages carry the HRESULT after the first ':'. With no ':' the raw
                // message is returned.
                string[] ss = exp.Message.Split(new char[] { ':' });
                if (ss.Count() < 2)
                {
                    result.data = opcs;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = exp.Message;
                    return result;
                }

                string value = ss[1].Trim();
                string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                // The interpreted text is stored in hResult as well as in resultInformation.
                opcs.hResult = msg;
                result.data = opcs;
                result.result = FunctionResult.generalException;
                result.resultInformation = msg;
                return result;
            }
        }

        /// <summary>
        /// Writes memory to knx device.
        /// </summary>
        /// <param name="knxDevicePhysicalAddress">physical address of the knx device</param>
        /// <param name="_sMemoryWriteMemAddress">starting address that data will be written</param>
        /// <param name="_sMemoryWriteData">data to be written on memory</param>
        /// <param name="_bMemoryWriteIsHex"></param>
        /// <returns>the result of writing process</returns>
        public FunctionRT<bool> MemoryWrite(string knxDevicePhysicalAddress, string _sMemoryWriteMemAddress, string _sMemoryWriteData, bool _bMemoryWriteIsHex, bool changePhsicalAddress = false)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();

            // Declared outside the loop, so it counts failures with the retried HRESULT across all
            // passes.
            int errorCounter = 0;
            // Each pass looks up the connection again and writes all chunks again, starting from
            // the first.
            while (true)
            {
                try
                {
                    MyCustomConnection myCustomConnection = _myCustomConnectionList.Where(element => element.knxDevicePhysicalAddress == knxDevicePhysicalAddress).FirstOrDefault();

                    // Throws NullReferenceException when no entry exists for the address. The
                    // outer catch reports it as generalException.
                    if (myCustomConnection._ptrMemoryAccess != null)
                    {
                        try
                        {
                            // ParseLongDataString returns null for a start address it cannot
                            // parse. The foreach then throws into the inner catch, whose message
                            // has no ':', so that text is returned as is.
                            List<MemoryWriteCustomObject> memoryWriteCustomObject = ParseLongDataString(_sMemoryWriteMemAddress, _sMemoryWriteData);
                            foreach (MemoryWriteCustomObject list in memoryWriteCustomObject)
                            {
                                // Chunks are written in order. When a later chunk fails with the
                                // retried HRESULT, the earlier chunks are written again on the
                                // next pass.
                                myCustomConnection._ptrMemoryAccess.Write(list.intAddress, list.hexData, true);
                            }
                            result.data = true;
                            result.result = FunctionResult.noError;
                            result.resultInformation = FunctionResult.noError.ToString();
                            return result;
                        }
                        catch (Exception ex)
                        {
                            string[] ss = ex.Message.Split(new char[] { ':' });
                            if (ss.Count() > 1)
                            {
                                string value = ss[1].Trim();
                                string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                                errorCounter++;

                                if (ss.Length <= 1)
                                {
                                    result.data = false;
                                    result.result = FunctionResult.generalException;
                                    result.resultInformation = msg;
                                    return result;
                                }
                                // Only this HRESULT is treated as worth retrying. The 5th
                                // occurrence is returned as an error.
                                if (value == "0xC0042A0F")
                                {
                                    // errorCounter reaches 1 to 4 on four retries. The fifth
                                    // failure returns.
                                    if (errorCounter < 5)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        result.data = false;
                                        result.result = FunctionResult.generalException;
                                        result.resultInformation = msg;
                                        return result;
                                    }
                                }
                                else
                                {
                                    result.data = false;
                                    result.result = FunctionResult.generalException;
                                    result.resultInformation = msg;
                                    return result;
                                }
                            }
                            else
                            {
                                result.data = false;
                                result.result = FunctionResult.generalException;
                                result.resultInformation = ex.Message;
                                return result;
                            }
                        }
                    }
                    else
                    {
                        // An entry without memory access, such as one made only by
                        // MyOpenConnection, cannot take memory writes.
                        result.data = false;
                        result.result = FunctionResult.memoryAccessNull;
                        result.resultInformation = FunctionResult.memoryAccessNull.ToString();
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the lookup finds no entry and the null entry is dereferenced.
                    // The message is passed on.
                    result.data = false;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = ex.Message;
                    return result;
                }
            }
        }


        /// <summary>
        /// Reads memory from knx device with knx address that entered.
        /// </summary>
        /// <param name="knxDevicePhysicalAddress">physical address of the knx device</param>
        /// <param name="startingAddress">Starting address to read on knx memory</param>
        /// <param name="dataCount">Total data count that will be read</param>
        /// <returns>the result of reading state on knx device memory</returns>
        public FunctionRT<object> ReadMemory(string knxDevicePhysicalAddress, int startingAddress, int dataCount)
        {
            FunctionRT<object> result = new FunctionRT<object>();

            try
            {
                // Takes the first entry for the address, the same rule the write and close methods
                // follow.
                MyCustomConnection myCustomConnection = _myCustomConnectionList.FirstOrDefault(element => element.knxDevicePhysicalAddress == knxDevicePhysicalAddress);
                if (myCustomConnection != null)
                {
                    if (myCustomConnection._ptrMemoryAccess != null)
                    {
                        // Falcon's Read takes the byte count first and the start address second.
                        var data = myCustomConnection._ptrMemoryAccess.Read(dataCount, startingAddress);
                        // data is the raw COM value. Callers wrap it in GroupObjectValue to get
                        // bytes.
                        result.data = data;
                        result.result = FunctionResult.noError;
                        result.resultInformation = FunctionResult.noError.ToString();

                        return result;
                    }
                    else
                    {
                        // An entry without memory access and a missing entry both report
                        // memoryAccessConnectionNull.
                        result.data = null;
                        result.result = FunctionResult.memoryAccessConnectionNull;
                        result.resultInformation = FunctionResult.memoryAccessConnectionNull.ToString();
                        return result;
                    }
                }
                else
                {
                    result.data = null;
                    result.result = FunctionResult.memoryAccessConnectionNull;
                    result.resultInformation = FunctionResult.memoryAccessConnectionNull.ToString();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Without a ':' only the enum name is reported, unlike MemoryWrite, which returns
                // the raw message.
                string[] ss = ex.Message.Split(new char[] { ':' });
                if (ss.Count() < 2)
                {
                    result.data = null;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = FunctionResult.generalException.ToString();
                    return result;
                }
                string value = ss[1].Trim();
                string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                result.data = null;
                result.result = FunctionResult.generalException;
                result.resultInformation = msg;
                return result;
            }
        }


        /// <summary>
        /// Closes knx device memory that has been opened.
        /// </summary>
        /// <param name="knxDevicePhysicalAddress">physical address of the knx device</param>
        /// <returns>the result of closing operation</returns>
        public FunctionRT<bool> CloseMemoryAccessConnection(string knxDevicePhysicalAddress)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();

            // Takes the first entry for the address. That may be one created by MyOpenConnection.
            MyCustomConnection mcc = _myCustomConnectionList.Where(element => element.knxDevicePhysicalAddress == knxDevicePhysicalAddress).FirstOrDefault();

            if (mcc == null)
            {
                // Finding nothing to close counts as success, so repeated closes are harmless.
                result.data = true;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }


            try
            {
                if (mcc._ptrMemoryAccess != null)
                {
                    // The connection is switched back to BCU mode before the COM object is
                    // released.
                    mcc._ptrMemoryAccess.Connection.Mode = ConnectionMode.BCU_MODE;
                    // Only the memory-access object is released. ptrConnection leaves the list
                    // together with the entry.
                    Marshal.ReleaseComObject(mcc._ptrMemoryAccess);
                    mcc._ptrMemoryAccess = null;
                    _myCustomConnectionList.Remove(mcc);

                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
                else
                {
                    // An entry without memory access is still taken out of the list, without
                    // releasing its COM objects.
                    _myCustomConnectionList.Remove(mcc);
                    result.data = true;
                    result.result = FunctionResult.noError;
                    result.resultInformation = FunctionResult.noError.ToString();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // A failure while releasing leaves the entry in the list and reports only the enum
                // name.
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = FunctionResult.generalException.ToString();
                return result;
            }
        }

        /// <summary>
        /// Lets the user choose the knx interface in Falcon's connection dialog.
        /// </summary>
        /// <returns>the connection identity of the chosen interface, its name left empty for the caller</returns>
        public FunctionRT<KNXConnectionIdentity> CreateKNXConnectionIdentityByFCM()
        {
            FunctionRT<KNXConnectionIdentity> result = new FunctionRT<KNXConnectionIdentity>();

            try
            {
                // GetConnection is called with an empty name and true. The connection it returns
                // holds the interface guid and its parameter data.
                ConnectionManager connectionManager = new ConnectionManagerClass();
                FalconConnection falconConnection = connectionManager.GetConnection("", true);

                // An empty guid means the dialog was cancelled.
                if (falconConnection.guidEdi == Guid.Empty)
                {
                    result.data = null;
                    result.result = FunctionResult.MustSelectConnection;
                    result.resultInformation = "Please Select Connection";

                    return result;
                }

                KNXConnectionIdentity connectionIdentity = new KNXConnectionIdentity();
                // Stored as text. MyOpenConnection later turns it back into a Guid.
                connectionIdentity.EdiGuid = falconConnection.guidEdi.ToString();
                // Each element of Parameters is cast to char in turn, so the values 0x41 0x42
                // become "AB".
                connectionIdentity.EdiParameters = new string(falconConnection.Parameters.Select(element => (char)element).ToArray());

                result.data = connectionIdentity;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }
            catch (Exception ex)
            {
                result.data = null;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;
                return result;
            }
        }

        #region COMMON
        /// <summary>
        /// It's responsible for connection operation with knx device
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="physicalAddress">Knx gateway physical address</param>
        /// <returns>the result of the connection state</returns>
        public FunctionRT<OpenConnectionResult> MyOpenConnection(string ediGuid, string ediParameters, string physicalAddress)
        {
            OpenConnectionResult successConnectionResult = new OpenConnectionResult();
            // A fresh entry is built on every call and added to the shared list on success. Two
            // opens for the same address without a close leave two entries, and lookups use the
            // older one.
            MyCustomConnection mcc = new MyCustomConnection();
            FunctionRT<OpenConnectionResult> result = new FunctionRT<OpenConnectionResult>();
            try
            {
                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.data = successConnectionResult;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                object MyParam = null;



                // The address text is both the list key and, below, the target address of the
                // connection.
                mcc.knxDevicePhysicalAddress = physicalAddress;

                if (mcc._ptrPropertyAccess != null)
                {
                    //Already Open
                    MyCloseConnection(mcc.knxDevicePhysicalAddress);
                    result.data = successConnectionResult;
                    result.result = FunctionResult.connectionAlreadyOpen;
                    result.resultInformation = "Connection already Open!!";

                    return result;
                }



                // MyPropertyWrite and MyPropertyRead work through this property-access object on
                // the entry.
                mcc._ptrPropertyAccess = new PropertyAccessClass();
                if (mcc._ptrPropertyAccess == null)
                {
                    result.data = successConnectionResult;
                    result.result = FunctionResult.propertyAccessNull;
                    result.resultInformation = FunctionResult.propertyAccessNull.ToString();

                    return result;
                }

                mcc.ptrConnection = new ConnectionObjectClass();
                if (mcc.ptrConnection == null)
                {
                    result.data = successConnectionResult;
                    result.result = FunctionResult.connectionNull;
                    result.resultInformation = FunctionResult.connectionNull.ToString();

                    return result;
                }

                // The target address is the physical address string, the same one used as the list
                // key.
                mcc.ptrConnection.Mode = ConnectionMode.REMOTE_CONN_ORIENTED_MODE;
                // Remote connection-oriented mode together with this target address sends every
                // property access to that one device.
                mcc.ptrConnection.TargetAddress = mcc.knxDevicePhysicalAddress;
                MyParam = ediParameters;


                // new Guid throws FormatException for a malformed ediGuid, and the catch below
                // reports it as generalException.
                DeviceOpenError mOpenError = mcc.ptrConnection.Open2(new Guid(ediGuid), MyParam);
                if (mOpenError != DeviceOpenError.DEVICE_OPEN_NOERROR)
                {
                    // On an open error both COM objects are released, and the entry is never added
                    // to the list.
                    Marshal.ReleaseComObject(mcc.ptrConnection);
                    Marshal.ReleaseComObject(mcc._ptrPropertyAccess);
                    result.data = successConnectionResult;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = FunctionResult.fromTheDeviceError.ToString();

                    return result;
                }

                // Binds property access to the opened connection. A null connection afterwards
                // means the binding failed.
                mcc._ptrPropertyAccess.Connection = (IConnection)mcc.ptrConnection;
                if (mcc._ptrPropertyAccess.Connection == null)
                {
                    mcc._ptrPropertyAccess = null;
                    result.data = successConnectionResult;
                    result.result = FunctionResult.connectionNotFound;
                    result.resultInformation = FunctionResult.connectionNotFound.ToString();

                    return result;
                }
                // Added only after the binding succeeds, so lookups see only fully opened entries.
                _myCustomConnectionList.Add(mcc);



                // isSuccess on the data is set only here. On failure, callers such as
                // RandomAddressingStatus read hResult from the data.
                successConnectionResult.isSuccess = true;
                result.data = successConnectionResult;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();

                return result;
            }
            catch (Exception exp)
            {

                // This is the ArgumentException text. When it appears, a hint about the parameters
                // is stored in hResult. The HRESULT handling below can then overwrite it, if the
                // text contains a ':'.
                if (exp.Message == "Value does not fall within the expected range.")
                {
                    successConnectionResult.hResult = exp.Message + " Please control connection parameters";
                }

                // Cleanup switches the connection back to BCU mode and releases the COM objects.
                // The entry was never added to the list.
                if (mcc.ptrConnection != null)
                {
                    mcc.ptrConnection.Mode = ConnectionMode.BCU_MODE;
                    Marshal.ReleaseComObject(mcc.ptrConnection);
                    mcc.ptrConnection = null;

                    if (mcc._ptrPropertyAccess != null)
                    {
                        Marshal.ReleaseComObject(mcc._ptrPropertyAccess);
                        mcc._ptrPropertyAccess = null;
                    }
                }

                // The part after the first ':' is treated as an HRESULT and turned into readable
                // text.
                string[] ss = exp.Message.Split(new char[] { ':' });
                if (ss.Count() < 2)
                {
                    result.data = successConnectionResult;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = exp.Message;
                    return result;
                }

                string value = ss[1].Trim();
                string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                // The interpreted text is stored both in hResult and in resultInformation.
                successConnectionResult.hResult = msg;
                result.data = successConnectionResult;
                result.result = FunctionResult.generalException;
                result.resultInformation = msg;

                return result;
            }
            finally
            {

            }
        }

        /// <summary>
        /// It's responsible for property writting operation that comes from knx device
        /// </summary>
        /// <param name="ObjectIdx">Object id that knx will be written</param>
        /// <param name="PropertyId">property id that knx will be written</param>
        /// <param name="type">data written type knx interpretation</param>
        /// <param name="Index">Index to write knx device</param>
        /// <param name="Elements">Eleman count of data to be written</param>
        /// <param name="Data">Data to be written</param>
        /// <returns>the result of property writing operation</returns>
        public FunctionRT<bool> MyPropertyWrite(string knxDevicePhysicalAddress, int ObjectIdx, int PropertyId, EIBPropertyDataType type, int Index, int Elements, GroupObjectValue Data)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();

            try
            {
                // Uses the oldest entry for the address. With no entry the write fails before
                // anything is sent on the bus.
                MyCustomConnection myCustomConnection = _myCustomConnectionList.FirstOrDefault(element => element.knxDevicePhysicalAddress == knxDevicePhysicalAddress);
                if (myCustomConnection == null)
                {
                    TXTLogOperation.WriteLog("Connection=null", "MyPropertyWrite");
                    result.data = false;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = "Connection=null";
                    return result;
                }


                string Hexdpt = "";

                // Each byte becomes hex text joined by spaces. With ToHex's two-digit form, bytes
                // 0x0C and 0xFE give "0x0C 0xFE".
                foreach (byte k in Data.GetAsByteList())
                {
                    if ((GeneralFunctions.ToHex(Convert.ToInt32(k))) == null)
                    {
                        TXTLogOperation.WriteLog("GeneralFunctions.ToHex() fonksiyonu Data: " + k + " icin null döndü!!", "MyPropertyWrite");
                        result.data = false;
                        result.result = FunctionResult.generalException;
                        result.resultInformation = "GeneralFunctions.ToHex() fonksiyonu Data: " + k + " icin null döndü!!";
                        return result;
                    }
                    else
                    {
                        Hexdpt = Hexdpt + (GeneralFunctions.ToHex(Convert.ToInt32(k))) + " ";
                    }
                }

                // Trimmed to drop the space after the last value.
                Hexdpt = Hexdpt.Trim();

                // The 10 retries happen inside Falcon. The retry loops in callers come on top of
                // these.
                myCustomConnection._ptrPropertyAccess.MaxRetries = 10;
                // The value is handed over as hex text, with false as the last argument.
                myCustomConnection._ptrPropertyAccess.Write(ObjectIdx, PropertyId, type, Index, Elements, Hexdpt, false);

                // Success means the Write call returned without an exception.
                result.data = true;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }
            catch (Exception ex)
            {
                TXTLogOperation.WriteLog("Catch Error: " + ex.Message, "MyPropertyWrite");
                try
                {
                    // Same HRESULT parsing as the other catch blocks. Without a ':' only the enum
                    // name is reported.
                    string[] ss = ex.Message.Split(new char[] { ':' });
                    if (ss.Count() < 2)
                    {
                        result.data = false;
                        result.result = FunctionResult.generalException;
                        result.resultInformation = FunctionResult.generalException.ToString();
                        return result;
                    }

                    string value = ss[1].Trim();
                    string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                    result.data = false;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = msg;
                    return result;
                }
                catch (Exception exx)
                {
                    // Reached only if the parsing itself fails. Both messages are logged.
                    result.data = false;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = FunctionResult.generalException.ToString();
                    TXTLogOperation.WriteLog("msg:" + ex.Message + "msg2:" + exx.Message, "MyPropertyWrite");
                    return result;
                }
            }
        }

        /// <summary>
        /// It's responsible for property reading operation from gateway
        /// </summary>
        /// <param name="ObjectIdx">Object id that knx will be read</param>
        /// <param name="PropertyId">property id that knx will be read</param>
        /// <param name="type">dataread type knx interpretation</param>
        /// <param name="Index">Index to read knx device</param>
        /// <param name="Elements">Eleman count of data to be read</param>
        /// <returns>the result of reading from knx device</returns>
        public FunctionRT<object> MyPropertyRead(string knxDevicePhysicalAddress, int ObjectIdx, int PropertyId, EIBPropertyDataType type, int Index, int Elements)
        {
            FunctionRT<object> result = new FunctionRT<object>();
            try
            {
                // The entry must hold property access. An entry made only by OpenMemoryAccess
                // makes the Read below throw into the catch.
                MyCustomConnection myCustomConnection = _myCustomConnectionList.FirstOrDefault(element => element.knxDevicePhysicalAddress == knxDevicePhysicalAddress);
                if (myCustomConnection == null)
                {
                    result.data = null;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = "Connection = null !!!";
                    TXTLogOperation.WriteLog("connection=null", "MyPropertyRead");
                    return result;
                }
                // Reads Elements elements from Index of the given object and property. The raw COM
                // value is returned as data.
                var dataRead = myCustomConnection._ptrPropertyAccess.Read(ObjectIdx, PropertyId, type, Index, Elements);

                result.data = dataRead;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();
                return result;
            }
            catch (Exception ex)
            {
                TXTLogOperation.WriteLog("Catch Error: " + ex.Message, "MyPropertyRead");
                // Without a ':' only the enum name is reported, so the full message ends up only
                // in the log.
                string[] ss = ex.Message.Split(new char[] { ':' });
                if (ss.Count() < 2)
                {
                    result.data = null;
                    result.result = FunctionResult.generalException;
                    result.resultInformation = FunctionResult.generalException.ToString();
                    return result;
                }

                string value = ss[1].Trim();
                string msg = InterpretationOfGeneralCatchError.InterpretFanconHResult(value);
                result.data = null;
                result.result = FunctionResult.generalException;
                result.resultInformation = msg;
                return result;
            }
        }

        /// <summary>
        /// It's responsible for connection close operation with knx device
        /// </summary>
        /// <param name="knxDevicePhysicalAddress">Knx gateway physical address</param>
        /// <returns>the result of the close operation</returns>
        public FunctionRT<bool> MyCloseConnection(string knxDevicePhysicalAddress)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();

            // Closes only the first entry for the address. A second entry left by an unpaired open
            // stays in the list.
            MyCustomConnection mcc = _myCustomConnectionList.FirstOrDefault(element => element.knxDevicePhysicalAddress == knxDevicePhysicalAddress);
            // A missing entry reports data true with connectionNotFound, so callers that test data
            // treat the address as closed.
            if (mcc == null)
            {
                result.data = true;
                result.result = FunctionResult.connectionNotFound;
                result.resultInformation = FunctionResult.connectionNotFound.ToString();
                return result;
            }

            try
            {

                if (mcc.ptrConnection != null)
                {
                    // The connection goes back to BCU mode before its COM objects are released.
                    mcc.ptrConnection.Mode = ConnectionMode.BCU_MODE;
                    mcc._ptrPropertyAccess.Connection.Mode = ConnectionMode.BCU_MODE;

                    if (mcc._ptrPropertyAccess != null)
                    {
                        mcc._ptrPropertyAccess.Connection.Mode = ConnectionMode.BCU_MODE;
                        // Both COM objects are released and cleared before the entry is removed.
                        Marshal.ReleaseComObject(mcc.ptrConnection);
                        mcc.ptrConnection = null;

                        Marshal.ReleaseComObject(mcc._ptrPropertyAccess);
                        mcc._ptrPropertyAccess = null;

                        // Removing the entry lets a later open for this address become the one
                        // that lookups find.
                        _myCustomConnectionList.Remove(mcc);
                        result.data = true;
                        result.result = FunctionResult.noError;
                        result.resultInformation = FunctionResult.noError.ToString();
                        return result;
                    }
                    else
                    {
                        TXTLogOperation.WriteLog("_ptrPropertyAccess==null Connection Kapatılamaz: ", "MyCloseConnection");
                        // data stays true although nothing was released, and the entry remains in
                        // the list.
                        result.data = true;
                        result.result = FunctionResult.propertyAccessNull;
                        result.resultInformation = FunctionResult.propertyAccessNull.ToString();
                        return result;
                    }
                }
                else
                {
                    TXTLogOperation.WriteLog("ptrConnection==null Connection Kapatılamaz: ", "MyCloseConnection");
                    // An entry without a connection also stays in the list and is reported with
                    // data true.
                    result.data = true;
                    result.result = FunctionResult.connectionNull;
                    result.resultInformation = FunctionResult.connectionNull.ToString();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // On an exception the entry is removed anyway, so a new open can take over the
                // address even if the COM objects were not released.
                TXTLogOperation.WriteLog("Close Connection Catch Error: " + ex.InnerException + " Line Number:" + ExceptionHelper.LineNumber(ex), "MyCloseConnection");
                _myCustomConnectionList.Remove(mcc);
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = FunctionResult.generalException.ToString();
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Method created to read initial values from gateway connected field 
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <returns></returns>
        public FunctionRT<List<DaliDeviceInformation>> ReadInitialValueFromField(string ediGuid, string ediParameters, string gatewayAddress, bool isReadFaultInformationFromGateway)
        {
            FunctionRT<List<DaliDeviceInformation>> result = new FunctionRT<List<DaliDeviceInformation>>();

            // Collects devices in the order their numbers come from the addressing bit mask,
            // lowest first.
            List<DaliDeviceInformation> list = new List<DaliDeviceInformation>();
            try
            {
                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.data = list;
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }
                // Reads the gateway's bit mask of used device numbers. That read opens and closes
                // its own connection.
                FunctionRT<IList<int>> deviceIDList = GetAddressingResultFromKNXDevice(gatewayAddress, ediGuid, ediParameters);
                if (deviceIDList.isSuccess == false)
                {
                    result.data = new List<DaliDeviceInformation>();
                    result.result = deviceIDList.result;
                    result.resultInformation = deviceIDList.resultInformation;

                    return result;
                }


                foreach (var item in deviceIDList.data)
                {
                    // Each type query writes a request, waits 500 ms and reads the answer, on a
                    // connection it opens and closes itself.
                    DaliDeviceType deviceType = GetDaliDeviceType(ediGuid, ediParameters, gatewayAddress, item);
                    if (deviceType == DaliDeviceType.NotRead)
                    {
                        // NotRead is retried up to 5 more times, 6 attempts in total. Each attempt
                        // includes a 500 ms wait.
                        for (int i = 0; i < 5; i++)
                        {
                            deviceType = GetDaliDeviceType(ediGuid, ediParameters, gatewayAddress, item);
                            if (!(deviceType == DaliDeviceType.NotRead))
                            {
                                break;
                            }
                        }
                    }
                    // The display label is 1-based. Device 0 is labelled "1 DaliBallast".
                    DaliDeviceInformation device = new DaliDeviceInformation((item), deviceType, ((item + 1) + " " + (deviceType.ToString())));
                    if (isReadFaultInformationFromGateway == true)
                    {
                        // The fault list is updated in place from the device's own default list,
                        // and null means the read failed.
                        List<DaliDeviceFaultInformation> deviceList = GetDaliDeviceFault(ediGuid, ediParameters, gatewayAddress, item, device.daliDeviceFaultList);
                        if (deviceList == null)
                        {
                            result.data = new List<DaliDeviceInformation>();
                            result.result = FunctionResult.deviceStatusInformationCouldNotGetFromGateway1;
                            result.resultInformation = "Device Fault Information Could Not Get From Gateway";

                            return result;
                        }
                        device.daliDeviceFaultList = deviceList;
                    }
                    // A device is added with type NotRead if all six attempts fail, so the list
                    // covers every number in the mask unless a fault read stops the method first.
                    list.Add(device);
                }
                // The return values are ignored, so a failure here leaves group or slot data
                // partly filled but still reports success.
                ReadGroupNoFromBallast(ediGuid, ediParameters, gatewayAddress, ref list);
                ReadGroupNoFromSensor(ediGuid, ediParameters, gatewayAddress, ref list);

                result.data = list;
                result.result = FunctionResult.noError;
                result.resultInformation = result.result.ToString();
                return result;
            }
            catch (Exception ex)
            {
                result.data = new List<DaliDeviceInformation>();
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
        }


        #region LAMP_STATUS
        /// <summary>
        /// Method created to get low information from knx device returning a dalideviceinformation list
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <param name="ballastAddress">dali device number</param>
        /// <param name="daliDeviceFaultInformationList">Dali device fault list returned from gateway</param>
        /// <returns>returns a dali device fault list</returns>
        public List<DaliDeviceFaultInformation> GetDaliDeviceFault(string ediGuid, string ediParameters, string gatewayAddress, int ballastAddress,
            List<DaliDeviceFaultInformation> daliDeviceFaultInformationList)
        {
            try
            {
                // The request is the device number followed by a zero byte. Device numbers above
                // 255 make Convert.ToByte throw, and the method returns null.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(ballastAddress), 0x00 });
                Boolean isSuccess = false;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    TXTLogOperation.WriteLog("EdiGuid yada EdiParameters null olduğu için return  null", "GetDaliDeviceFault");
                    return null;
                }

                // Each query step opens and closes its own connection to the gateway address.
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    TXTLogOperation.WriteLog(openConnectionResult.resultInformation, "GetDaliDeviceFault");
                    TXTLogOperation.WriteLog("Open  connection  Failed olduğu için return  null", "GetDaliDeviceFault");

                    return null;
                }


                // Property 66 of object 6 is written first to request the device's state. The
                // answer is read back from the same property.
                FunctionRT<bool> propertyWriteResult = MyPropertyWrite(gatewayAddress, 6, 66, EIBPropertyDataType.EIB_REL_TIME, 1, 1, groupObjectValue);
                isSuccess = propertyWriteResult.data;

                // The close is checked before the write result so that no connection is left open
                // when the write failed.
                FunctionRT<bool> closeConnNotLightStatus = MyCloseConnection(gatewayAddress);
                // Tests isSuccess of the close, while the command methods test its data.
                Boolean closeIsSuccessNotLightStatus = closeConnNotLightStatus.isSuccess;
                if (closeIsSuccessNotLightStatus == false)
                {
                    TXTLogOperation.WriteLog(closeConnNotLightStatus.resultInformation, "GetDaliDeviceFault");
                    TXTLogOperation.WriteLog("Close  connection  Failed olduğu için return  null", "GetDaliDeviceFault");

                    // One more close on the same address before giving up.
                    MyCloseConnection(gatewayAddress);
                    return null;
                }

                if (!isSuccess)
                {
                    TXTLogOperation.WriteLog(propertyWriteResult.resultInformation, "GetDaliDeviceFault");
                    TXTLogOperation.WriteLog("Property  Write Yapılamadığı için return  null", "GetDaliDeviceFault");
                    return null;
                }

                // The gateway needs time to prepare the answer before it can be read back.
                System.Threading.Thread.Sleep(250);

                // Opened again for the read, because the earlier connection was closed after the
                // write.
                openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    TXTLogOperation.WriteLog(openConnectionResult.resultInformation, "GetDaliDeviceFault");
                    TXTLogOperation.WriteLog("Open  connection  Failed olduğu için return  null 2", "GetDaliDeviceFault");

                    return null;
                }

                FunctionRT<object> propertyReadResultNotLightStatus = MyPropertyRead(gatewayAddress, 6, 66, EIBPropertyDataType.EIB_REL_TIME, 1, 1);
                if (propertyReadResultNotLightStatus.isSuccess == false)
                {
                    TXTLogOperation.WriteLog(propertyReadResultNotLightStatus.resultInformation, "GetDaliDeviceFault");
                    TXTLogOperation.WriteLog("Property Read Fail Olduğu için return null", "GetDaliDeviceFault");
                    return null;
                }

                // A successful read without data also counts as failure.
                if (propertyReadResultNotLightStatus.data == null)
                {
                    TXTLogOperation.WriteLog("Property Read Fail Olduğu için return null", "GetDaliDeviceFault");
                    return null;
                }

                Boolean closeConnectionResult = MyCloseConnection(gatewayAddress).isSuccess;
                if (closeConnectionResult == false)
                {
                    TXTLogOperation.WriteLog(closeConnNotLightStatus.resultInformation, "GetDaliDeviceFault");
                    TXTLogOperation.WriteLog("Close  connection  Failed olduğu için return  null 2", "GetDaliDeviceFault");

                    MyCloseConnection(gatewayAddress);
                    return null;
                }

                groupObjectValue = new GroupObjectValue(propertyReadResultNotLightStatus.data);
                // Only byte 1 of the answer is decoded. Byte 0 is not examined.
                Byte data = groupObjectValue.GetAsByteList()[1];
                // Reversing the padded binary string makes index 0 the least significant bit. For
                // example, 0x05 becomes "00000101", reversed "10100000", so bits 0 and 2 are set.
                string str1 = Convert.ToString(data, 2).PadLeft(8, '0');
                char[] characterArray = str1.ToCharArray();
                Array.Reverse(characterArray);

                // Bit 0 maps to the entry of type LOW.
                if (characterArray[0] == '1')
                {
                    // Only entries present in the list change. A list without a LOW entry ignores
                    // bit 0.
                    DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOW).FirstOrDefault();
                    if (fault != null)
                    {
                        fault.faultStatus = FaultStatus.EXIST;
                    }
                }
                else
                {
                    DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOW).FirstOrDefault();
                    if (fault != null)
                    {
                        fault.faultStatus = FaultStatus.NOT_EXIST;
                    }
                }

                if (characterArray[1] == '1')
                {
                    DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.CEILING_ROSE_TEMPERATURE_SENSOR_ERROR).FirstOrDefault();
                    if (fault != null)
                    {
                        fault.faultStatus = FaultStatus.EXIST;
                    }
                }
                else
                {
                    DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.CEILING_ROSE_TEMPERATURE_SENSOR_ERROR).FirstOrDefault();
                    if (fault != null)
                    {
                        fault.faultStatus = FaultStatus.NOT_EXIST;
                    }
                }

                // Bits 5 to 7 of this byte are never examined, so no fault entry is set from them
                // here.
                if (characterArray[2] == '1')
                {
                    DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.THERMAL_PROBLEM).FirstOrDefault();
                    if (fault != null)
                    {
                        fault.faultStatus = FaultStatus.EXIST;
                    }
                }
                else
                {
                    DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.THERMAL_PROBLEM).FirstOrDefault();
                    if (fault != null)
                    {
                        fault.faultStatus = FaultStatus.NOT_EXIST;
                    }
                }


                // Bit 3 set means a second query on property 67. Its byte 1 maps bits 0 to 7 to
                // LOW_LAMP_POWER, HIGH_LAMP_POWER, REFERENCE_MEASUREMENT_FAILED,
                // EMERGENCY_PROBLEM, PRE_OPERATING_FAILED, PERMANENT_TEST_FAILED,
                // FUNCTIONAL_TEST_FAILED and INTERNAL_OR_COMMUNICATION_ERROR.
                if (characterArray[3] == '1')
                {
                    // The emergency query sends the same request payload as the first query, this
                    // time to property 67.
                    GroupObjectValue emergencyCheck = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(ballastAddress), 0x00 });
                    Boolean value = false;

                    FunctionRT<OpenConnectionResult> openIsSuccessECK = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                    if (openIsSuccessECK.isSuccess == false)
                    {
                        TXTLogOperation.WriteLog(openIsSuccessECK.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("openIsSuccessECK Failed olduğu için return  null", "GetDaliDeviceFault");

                        return null;
                    }

                    // Same sequence as the first query: write, close, wait, open again, read,
                    // close.
                    FunctionRT<bool> emergencyCheckResult = MyPropertyWrite(gatewayAddress, 6, 67, EIBPropertyDataType.EIB_REL_TIME, 1, 1, emergencyCheck);
                    value = emergencyCheckResult.data;

                    FunctionRT<bool> closeIsSuccessECKResult = MyCloseConnection(gatewayAddress);
                    Boolean closeConnectionResult2 = closeIsSuccessECKResult.isSuccess;
                    if (closeConnectionResult2 == false)
                    {
                        TXTLogOperation.WriteLog(closeIsSuccessECKResult.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("closeIsSuccessECKResult Failed olduğu için return  null", "GetDaliDeviceFault");

                        MyCloseConnection(gatewayAddress);
                        return null;
                    }

                    if (!value)
                    {
                        TXTLogOperation.WriteLog(emergencyCheckResult.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("myPropertyWriteResultForECK Failed olduğu için return  null", "GetDaliDeviceFault");

                        return null;
                    }

                    // Same 250 ms pause as before the first read.
                    System.Threading.Thread.Sleep(250);

                    openIsSuccessECK = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                    if (openIsSuccessECK.isSuccess == false)
                    {
                        TXTLogOperation.WriteLog(openIsSuccessECK.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("openIsSuccessECK Failed olduğu için return  null 2", "GetDaliDeviceFault");

                        return null;
                    }

                    FunctionRT<object> propertyReadResultECK = MyPropertyRead(gatewayAddress, 6, 67, EIBPropertyDataType.EIB_REL_TIME, 1, 1);
                    if (propertyReadResultECK.isSuccess == false)
                    {
                        TXTLogOperation.WriteLog(propertyReadResultECK.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("propertyReadResultECK Failed olduğu için return  null", "GetDaliDeviceFault");

                        return null;
                    }

                    if (propertyReadResultECK.data == null)
                    {
                        TXTLogOperation.WriteLog("propertyReadResultECK Failed olduğu için return  null", "GetDaliDeviceFault");
                        return null;
                    }

                    FunctionRT<bool> closeConnectionResultECKResult = MyCloseConnection(gatewayAddress);
                    closeConnectionResult2 = closeConnectionResultECKResult.isSuccess;
                    if (closeConnectionResult2 == false)
                    {
                        TXTLogOperation.WriteLog(closeConnectionResultECKResult.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("closeConnectionResultECK Failed olduğu için return  null 2", "GetDaliDeviceFault");

                        MyCloseConnection(gatewayAddress);
                        return null;
                    }

                    emergencyCheck = new GroupObjectValue(propertyReadResultECK.data);
                    // Byte 1 of the property 67 answer is decoded bit by bit, bit 0 first.
                    Byte eckData = emergencyCheck.GetAsByteList()[1];
                    string eckStr = Convert.ToString(eckData, 2).PadLeft(8, '0');
                    char[] eckCharacterArray = eckStr.ToCharArray();
                    Array.Reverse(eckCharacterArray);

                    if (eckCharacterArray[0] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOW_LAMP_POWER).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOW_LAMP_POWER).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[1] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.HIGH_LAMP_POWER).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.HIGH_LAMP_POWER).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[2] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.REFERENCE_MEASUREMENT_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.REFERENCE_MEASUREMENT_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[3] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.EMERGENCY_PROBLEM).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.EMERGENCY_PROBLEM).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[4] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.PRE_OPERATING_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.PRE_OPERATING_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[5] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.PERMANENT_TEST_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.PERMANENT_TEST_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[6] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.FUNCTIONAL_TEST_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.FUNCTIONAL_TEST_FAILED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (eckCharacterArray[7] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.INTERNAL_OR_COMMUNICATION_ERROR).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.INTERNAL_OR_COMMUNICATION_ERROR).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }
                }

                // Bit 4 uses the same property 67 query. Here bits 0 to 6 map to SHORT_CIRCUIT,
                // OPEN_CIRCUIT, LOAD_DECREASE, LOAD_INCREASE, LAMP_CONNECT, LAMP_DISCONNECT and
                // TEMPRETURE_EXCEED.
                if (characterArray[4] == '1')
                {
                    // When bits 3 and 4 are both set, property 67 is queried twice with the same
                    // request. Its answer is decoded once with the emergency mapping and once with
                    // this one.
                    GroupObjectValue ledCheck = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(ballastAddress), 0x00 });
                    Boolean value = false;

                    FunctionRT<OpenConnectionResult> openIsSuccessLED = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                    if (openIsSuccessLED.isSuccess == false)
                    {
                        TXTLogOperation.WriteLog(openIsSuccessLED.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("openIsSuccessLED Failed olduğu için return  null", "GetDaliDeviceFault");

                        return null;
                    }

                    FunctionRT<bool> ledCheckResult = MyPropertyWrite(gatewayAddress, 6, 67, EIBPropertyDataType.EIB_REL_TIME, 1, 1, ledCheck);
                    value = ledCheckResult.data;

                    FunctionRT<bool> closeConnectionResultLED = MyCloseConnection(gatewayAddress);
                    Boolean closeConnectionResult2 = closeConnectionResultLED.isSuccess;
                    if (closeConnectionResult2 == false)
                    {
                        TXTLogOperation.WriteLog(closeConnectionResultLED.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("closeConnectionForLed Failed olduğu için return  null", "GetDaliDeviceFault");

                        MyCloseConnection(gatewayAddress);
                        return null;
                    }

                    if (!value)
                    {
                        TXTLogOperation.WriteLog(ledCheckResult.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("myPropertyWriteForLed Failed olduğu için return  null", "GetDaliDeviceFault");
                        return null;
                    }

                    // Same 250 ms pause as in the other queries.
                    System.Threading.Thread.Sleep(250);

                    openIsSuccessLED = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                    if (openIsSuccessLED.isSuccess == false)
                    {
                        TXTLogOperation.WriteLog(openIsSuccessLED.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("openIsSuccessLED Failed olduğu için return  null 2", "GetDaliDeviceFault");

                        return null;
                    }

                    FunctionRT<object> propertyReadResultLED = MyPropertyRead(gatewayAddress, 6, 67, EIBPropertyDataType.EIB_REL_TIME, 1, 1);
                    if (propertyReadResultLED.isSuccess == false)
                    {
                        TXTLogOperation.WriteLog(propertyReadResultLED.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("propertyReadResultLED Failed olduğu için return  null", "GetDaliDeviceFault");

                        return null;
                    }

                    if (propertyReadResultLED.data == null)
                    {
                        TXTLogOperation.WriteLog("propertyReadResultLED Failed olduğu için return  null", "GetDaliDeviceFault");
                        return null;
                    }

                    FunctionRT<bool> closeConnectionResultLED2 = MyCloseConnection(gatewayAddress);
                    closeConnectionResult2 = closeConnectionResultLED2.isSuccess;
                    if (closeConnectionResult2 == false)
                    {
                        TXTLogOperation.WriteLog(closeConnectionResultLED2.resultInformation, "GetDaliDeviceFault");
                        TXTLogOperation.WriteLog("closeconnectionforled Failed olduğu için return  null", "GetDaliDeviceFault");

                        MyCloseConnection(gatewayAddress);
                        return null;
                    }

                    groupObjectValue = new GroupObjectValue(propertyReadResultLED.data);
                    // data now holds byte 1 of the property 67 answer, replacing the first
                    // answer's byte.
                    data = groupObjectValue.GetAsByteList()[1];
                    str1 = Convert.ToString(data, 2).PadLeft(8, '0');
                    characterArray = str1.ToCharArray();
                    // characterArray is replaced here, but the bit-4 test that led here has
                    // already been made.
                    Array.Reverse(characterArray);

                    if (characterArray[0] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.SHORT_CIRCUIT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.SHORT_CIRCUIT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (characterArray[1] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.OPEN_CIRCUIT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.OPEN_CIRCUIT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (characterArray[2] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOAD_DECREASE).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOAD_DECREASE).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (characterArray[3] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOAD_INCREASE).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LOAD_INCREASE).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (characterArray[4] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LAMP_CONNECT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LAMP_CONNECT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    if (characterArray[5] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LAMP_DISCONNECT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.LAMP_DISCONNECT).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }

                    // Bit 6 is the last bit this mapping uses. Bit 7 is not examined.
                    if (characterArray[6] == '1')
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.TEMPRETURE_EXCEED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.EXIST;
                        }
                    }
                    else
                    {
                        DaliDeviceFaultInformation fault = daliDeviceFaultInformationList.Where(element => element.faultType == FaultType.TEMPRETURE_EXCEED).FirstOrDefault();
                        if (fault != null)
                        {
                            fault.faultStatus = FaultStatus.NOT_EXIST;
                        }
                    }
                }


                // The list passed in is returned, so callers that ignore the return value still
                // see the updated statuses.
                return daliDeviceFaultInformationList;
            }
            catch (Exception ex)
            {
                // Any exception, including an answer shorter than two bytes, gives null.
                TXTLogOperation.WriteLog("Catch Error " + ex.InnerException + " Line Number: " + ExceptionHelper.LineNumber(ex), "GetDaliDeviceFault");
                return null;
            }
            finally
            {
                // This extra close finds no entry after the normal path and reports success, so it
                // is harmless there.
                MyCloseConnection(gatewayAddress);
            }
        }
        #endregion

        #region DEVICE_STATUS

        /// <summary>
        /// reads code version of gateway
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <returns></returns>
        public FunctionRT<int> ReadCodeVersion(string ediGuid, string ediParameters, string gatewayAddress)
        {
            FunctionRT<int> result = new FunctionRT<int>();
            // -1 is the value callers see on every failure.
            result.data = -1;
            try
            {
                FunctionRT<object> value = null;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    // Object 5 property 0xFD as EIB_TIME. GetKnxDeviceType reads the same answer
                    // to check its signatures.
                    value = MyPropertyRead(gatewayAddress, 5, 0xfd, EIBPropertyDataType.EIB_TIME, 1, 1);
                }

                if (value.isSuccess == false)
                {
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;

                    return result;
                }
                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                List<byte> byteList = groupObjectValue.GetAsByteList();

                // The first two bytes are joined as decimal text, so 1 and 58 give "158", which is
                // 158. 15 and 8 also give 158.
                string version = byteList[0].ToString() + byteList[1].ToString();
                int intVersion = Convert.ToInt32(version);

                result.data = intVersion;
                // resultInformation is left unset on success.
                result.result = FunctionResult.noError;

                return result;
            }
            catch (Exception ex)
            {
                result.data = -1;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                // Closes by address on every path, including after a failed open.
                MyCloseConnection(gatewayAddress);
            }
        }


        /// <summary>
        /// reads status of gateway
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <returns>the result of status fault</returns>
        public FunctionRT<int> ReadDeviceStatus(string ediGuid, string ediParameters, string gatewayAddress, int objectId)
        {
            FunctionRT<int> result = new FunctionRT<int>();
            result.data = -1;

            try
            {
                FunctionRT<object> value = null;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    // Replace tests methodName to tell a connection failure from a wrong status.
                    result.methodName = "MyOpenConnection";
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    // Reads property 5 of the given object as one EIB_UINT8 element. The
                    // table-state helpers write to this same property.
                    value = MyPropertyRead(gatewayAddress, objectId, 5, EIBPropertyDataType.EIB_UINT8, 1, 1);
                }

                if (value.isSuccess == false)
                {
                    result.methodName = "MyPropertyRead";
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;

                    return result;
                }
                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                List<byte> byteList = groupObjectValue.GetAsByteList();

                // The first byte is the status. Replace accepts only 1 for objects 1, 2 and 3.
                result.data = byteList[0];
                result.result = FunctionResult.noError;

                return result;
            }
            catch (Exception ex)
            {
                result.data = -1;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// The method created to read knxdevice type.
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <param name="codeVersionn">codeversion of knx device</param>
        /// <returns>returns the device type of knx device like; LVC, DC Box or Japon</returns>
        public FunctionRT<int> GetKnxDeviceType(string ediGuid, string ediParameters, string gatewayAddress, ref string codeVersionn)
        {
            // Three six-byte signatures are compared with bytes 2 to 7 of the 0xFD answer. The
            // method returns 1, 0 or 2 for the LVC, DC box and Japon lists, 3 after an exception,
            // and -1 when nothing matches.
            List<byte> lvcByteArray = new List<byte>() { 0x53, 0x41, 0x01, 0x00, 0x08, 0x01 };
            int lvcCount = 0;
            List<byte> dcBoxByteArray = new List<byte>() { 0x44, 0x41, 0x01, 0x00, 0x00, 0x01 };
            int dcCount = 0;
            List<byte> japonByteArray = new List<byte>() { 0x55, 0x49, 0x01, 0x00, 0x08, 0x01 };
            int japonCount = 0;

            FunctionRT<int> result = new FunctionRT<int>();
            result.data = -1;

            try
            {
                FunctionRT<object> value = null;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;
                    result.methodName = "MyOpenConnection";

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    value = MyPropertyRead(gatewayAddress, 5, 0xfd, EIBPropertyDataType.EIB_TIME, 1, 1);
                }

                if (value.isSuccess == false)
                {
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;
                    result.methodName = "MyPropertyRead";

                    return result;
                }
                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                List<byte> byteList = groupObjectValue.GetAsByteList();

                // The version text joins the first two bytes with a dot, so 1 and 58 give "1.58".
                // It is stored even when no signature matches.
                string codeVersion = byteList[0].ToString() + "." + byteList[1].ToString();
                codeVersionn = codeVersion;

                // The answer must be exactly 8 bytes. More than 8 runs past the 6-entry signature
                // and throws (result 3). Fewer can never reach a count of 6.
                for (int i = 2; i < byteList.Count; i++)
                {
                    // Counts positional matches. Only six matches give a count of 6.
                    if (byteList[i] == japonByteArray[i - 2])
                    {
                        japonCount++;
                    }
                }

                for (int i = 2; i < byteList.Count; i++) 
                {
                    if (byteList[i] == dcBoxByteArray[i - 2])
                    {
                        dcCount++;
                    }
                }

                for (int i = 2; i < byteList.Count; i++)
                {
                    if (byteList[i] == lvcByteArray[i - 2])
                    {
                        lvcCount++;
                    }
                }

                // LVC is checked first, so when more than one signature matches, LVC wins.
                if (lvcCount == 6)
                {
                    result.data = 1;
                    return result;
                }

                if (dcCount == 6)
                {
                    result.data = 0;
                    return result;
                }

                if (japonCount == 6)
                {
                    result.data = 2;
                    return result;
                }

                // Without a full match, data stays -1 and result is left unset.
                return result;

            }
            catch (Exception ex)
            {
                // 3 marks an exception, including one from an answer longer than 8 bytes.
                result.data = 3;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// The method created to read knxdevice type.
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <returns>returns the device type of knx device</returns>
        public FunctionRT<int> GetKnxDeviceType(string ediGuid, string ediParameters, string gatewayAddress)
        {
            // Performs the same comparison as the overload that also takes codeVersionn, and
            // returns the same codes.
            List<byte> lvcByteArray = new List<byte>() { 0x53, 0x41, 0x01, 0x00, 0x08, 0x01 };
            int lvcCount = 0;
            List<byte> dcBoxByteArray = new List<byte>() { 0x44, 0x41, 0x01, 0x00, 0x00, 0x01 };
            int dcCount = 0;
            List<byte> japonByteArray = new List<byte>() { 0x55, 0x49, 0x01, 0x00, 0x08, 0x01 };
            int japonCount = 0;

            FunctionRT<int> result = new FunctionRT<int>();
            result.data = -1;

            try
            {
                FunctionRT<object> value = null;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;
                    result.methodName = "MyOpenConnection";

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    value = MyPropertyRead(gatewayAddress, 5, 0xfd, EIBPropertyDataType.EIB_TIME, 1, 1);
                }

                if (value.isSuccess == false)
                {
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;
                    result.methodName = "MyPropertyRead";

                    return result;
                }
                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                List<byte> byteList = groupObjectValue.GetAsByteList();

                string codeVersion = byteList[0].ToString() + "." + byteList[1].ToString();

                for (int i = 2; i < byteList.Count; i++)
                {
                    if (byteList[i] == japonByteArray[i - 2])
                    {
                        japonCount++;
                    }
                }

                for (int i = 2; i < byteList.Count; i++)
                {
                    if (byteList[i] == dcBoxByteArray[i - 2])
                    {
                        dcCount++;
                    }
                }

                for (int i = 2; i < byteList.Count; i++)
                {
                    if (byteList[i] == lvcByteArray[i - 2])
                    {
                        lvcCount++;
                    }
                }

                if (lvcCount == 6)
                {
                    result.data = 1;
                    return result;
                }

                if (dcCount == 6)
                {
                    result.data = 0;
                    return result;
                }

                if (japonCount == 6)
                {
                    result.data = 2;
                    return result;
                }

                return result;

            }
            catch (Exception ex)
            {
                // 3 marks an exception here as well, for example an answer longer than 8 bytes.
                result.data = 3;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }
        #endregion
        /// <summary>
        /// The method created to set dali sensor calibration value.
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <param name="daliSensorSlot">the slot number that sended calibration value will be written</param>
        /// <param name="calibrationValue"></param>
        /// <returns>the result of the writing state</returns>
        public FunctionRT<bool> SetSensorCalibration(string ediGuid, string ediParameters, string gatewayAddress, int daliSensorSlot, int calibrationValue)
        {
            FunctionRT<bool> result = new FunctionRT<bool>();
            result.data = false;

            try
            {
                FunctionRT<bool> value = null;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = false;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                // The payload is the slot byte followed by the high and then the low byte of
                // calibrationValue's lower 16 bits.
                List<byte> listBytes = new List<byte>();
                // On a little-endian machine bytes[0] is the lowest byte. For 1000 (0x03E8),
                // bytes[1] is 0x03 and bytes[0] is 0xE8, so the payload is slot, 0x03, 0xE8.
                byte[] bytes = BitConverter.GetBytes(calibrationValue);
                // The cast keeps only the low 8 bits of the slot number.
                listBytes.Add((Byte)daliSensorSlot);
                listBytes.Add(bytes[1]);
                listBytes.Add(bytes[0]);
                GroupObjectValue dataWrite = GroupObjectValue.CreateByByteList(listBytes);
                if (openConnectionResult.isSuccess == true)
                {
                    // Three bytes go to object 8 property 0x53 as one EIB_UINT8_3 element.
                    value = MyPropertyWrite(gatewayAddress, 8, 0x53, EIBPropertyDataType.EIB_UINT8_3, 1, 1, dataWrite);
                }

                if (value.isSuccess == false)
                {
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;

                    return result;
                }

                result.data = true;
                result.result = FunctionResult.noError;
                result.resultInformation = FunctionResult.noError.ToString();

                return result;
            }
            catch (Exception ex)
            {
                result.data = false;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// The method created to get instant value from sensor.
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <param name="daliSensorSlot">dali sensor slot that sended value will be read</param>
        /// <returns>instant value from sensor</returns>
        public FunctionRT<int> GetSensorActualValue(string ediGuid, string ediParameters, string gatewayAddress, int daliSensorSlot)
        {
            FunctionRT<int> result = new FunctionRT<int>();
            result.data = -1;

            try
            {
                FunctionRT<object> value = null;
                FunctionRT<bool> readAction = null;

                if ((ediGuid == null || ediParameters == null) == true)
                {
                    result.result = FunctionResult.dataIsInvalid;
                    result.resultInformation = "Please Enter Connection Parameters";

                    return result;
                }

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;
                    result.methodName = "MyOpenConnection";

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    // The request is the slot number followed by two zero bytes, written to object
                    // 8 property 0x52.
                    GroupObjectValue readActionDataWrite = GroupObjectValue.CreateByByteList(new List<byte>() { (Byte)daliSensorSlot, 0, 0 });
                    readAction = MyPropertyWrite(gatewayAddress, 8, 0x52, EIBPropertyDataType.EIB_UINT8_3, 1, 1, readActionDataWrite);
                    if (readAction.isSuccess == false)
                    {
                        result.methodName = "MyPropertyWrite";
                        result.result = readAction.result;
                        result.resultInformation = readAction.resultInformation;

                        return result;
                    }

                    // The answer is read from the same property right after the write, with no
                    // pause.
                    value = MyPropertyRead(gatewayAddress, 8, 0x52, EIBPropertyDataType.EIB_UINT8_3, 1, 1);
                }

                if (value.isSuccess == false)
                {
                    result.result = value.result;
                    result.resultInformation = value.resultInformation;
                    result.methodName = "MyPropertyRead";

                    return result;
                }
                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                List<byte> byteList = groupObjectValue.GetAsByteList();

                // Bytes 1 and 2 of the answer form a 16-bit value with byte 1 as the high byte.
                string hexStr1 = GeneralFunctions.ToHex(byteList[2]);
                string hexStr2 = GeneralFunctions.ToHex(byteList[1]);

                // Drops the "0x" prefix of the low byte so that its two digits can be appended to
                // the high byte's "0x.." text.
                string[] hexStrarray = hexStr1.Split(new[] { 'x' });

                // For bytes 0x03 and 0xE8 the text becomes "0x03" + "E8" = "0x03E8", which FromHex
                // parses. 0x03E8 is 1000.
                string hexResult = hexStr2 + hexStrarray[1];
                int intValue = GeneralFunctions.FromHex(hexResult);

                result.data = intValue;
                result.result = FunctionResult.noError;
                result.resultInformation = result.result.ToString();

                return result;
            }
            catch (Exception ex)
            {
                result.data = -1;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// Method created to check random addressing status from gateway
        /// </summary>
        /// <param name="gatewayAddress">physical address of gateway to be checked</param>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="type">the addressing type that gateway will perform</param>
        /// <returns>the result of status of gateway</returns>
        public FunctionRT<byte> RandomAddressingStatus(string gatewayAddress, string ediGuid, string ediParameters, AddressingType type)
        {
            FunctionRT<byte> result = new FunctionRT<byte>();

            FunctionRT<object> propertyRead = null;

            try
            {
                // LONE reads property 0x3C and retries the open. The other types read 0x3B with a
                // single open attempt.
                if (type == AddressingType.BROADCAST_FOR_LONE)
                {
                    FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                    if (openConnectionResult.isSuccess == false)
                    {
                        // For LONE the open is tried up to 13 times in total before giving up.
                        int counter = 0;
                        while (true)
                        {
                            openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                            if (openConnectionResult.isSuccess == true)
                            {
                                break;
                            }
                            else
                            {
                                if (counter > 10)
                                {
                                    result.data = 10;
                                    result.result = FunctionResult.fromTheDeviceError;
                                    // hResult is set only in MyOpenConnection's catch. Other open
                                    // failures leave it unset.
                                    result.resultInformation = openConnectionResult.data.hResult;

                                    return result;
                                }
                                counter++;
                            }
                        }
                    }
                    // Reads one EIB_BYTE element of object 5 property 0x3C.
                    propertyRead = MyPropertyRead(gatewayAddress, 5, 0x3C, EIBPropertyDataType.EIB_BYTE, 1, 1);
                    if (propertyRead.isSuccess == false)
                    {
                        result.data = 10;
                        result.result = FunctionResult.wrongDaliConnection;
                        result.resultInformation = propertyRead.resultInformation;

                        return result;
                    }

                    // The status byte is taken even if the close fails. The result then carries
                    // errorWhileClosingFalconThread together with a valid data byte.
                    FunctionRT<bool> statusClose = MyCloseConnection(gatewayAddress);

                    GroupObjectValue groupObjectValue = new GroupObjectValue(propertyRead.data);
                    // The first byte of the answer is the status that AddressingDaliGateway
                    // interprets.
                    Byte b = groupObjectValue.GetFirstByte();
                    result.data = b;

                    if (statusClose.isSuccess == false)
                    {
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = openConnectionResult.resultInformation;
                        return result;
                    }
                    else
                    {
                        result.result = FunctionResult.noError;
                        // resultInformation carries the open's text, which is the noError name
                        // after a successful open.
                        result.resultInformation = openConnectionResult.resultInformation;
                        return result;
                    }
                }
                else
                {

                    FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                    if (openConnectionResult.isSuccess == false)
                    {
                        result.data = 10;
                        result.result = FunctionResult.fromTheDeviceError;
                        result.resultInformation = openConnectionResult.resultInformation;

                        return result;
                    }

                    // Object 5 property 0x3B serves BROADCAST, RANDOM and any other type.
                    propertyRead = MyPropertyRead(gatewayAddress, 5, 0x3B, EIBPropertyDataType.EIB_BYTE, 1, 1);
                    if (propertyRead.isSuccess == false)
                    {
                        result.data = 10;
                        result.result = FunctionResult.wrongDaliConnection;
                        result.resultInformation = propertyRead.resultInformation;

                        return result;
                    }
                    FunctionRT<bool> statusClose = MyCloseConnection(gatewayAddress);

                    GroupObjectValue groupObjectValue = new GroupObjectValue(propertyRead.data);
                    Byte b = groupObjectValue.GetFirstByte();
                    result.data = b;

                    if (statusClose.isSuccess == false)
                    {
                        result.result = FunctionResult.errorWhileClosingFalconThread;
                        result.resultInformation = openConnectionResult.resultInformation;
                        return result;
                    }
                    else
                    {
                        result.result = FunctionResult.noError;
                        result.resultInformation = openConnectionResult.resultInformation;
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // 10 is the failure marker. The caller never reaches its status checks with it,
                // because it tests isSuccess first.
                result.data = 10;
                result.result = FunctionResult.generalException;
                result.resultInformation = FunctionResult.generalException.ToString();
                return result;
            }
            finally
            {
                // Runs after every read, so each status poll takes at least 1 second on top of the
                // caller's own wait.
                MyCloseConnection(gatewayAddress);
                System.Threading.Thread.Sleep(1000);

            }
        }

        /// <summary>
        /// Method created to get addressing result from knx device 
        /// </summary>
        /// <param name="gatewayAddress">Knx gateway/device for dali connection</param>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <returns>created device id list</returns>
        private FunctionRT<IList<int>> GetAddressingResultFromKNXDevice(string gatewayAddress, string ediGuid, string ediParameters)
        {
            FunctionRT<IList<int>> result = new FunctionRT<IList<int>>();
            try
            {
                List<int> ballastAddressesList = new List<int>();
                FunctionRT<object> value = null;

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    result.data = null;
                    result.result = FunctionResult.fromTheDeviceError;
                    result.resultInformation = openConnectionResult.resultInformation;

                    return result;
                }

                if (openConnectionResult.isSuccess == true)
                {
                    // Object 6 property 0x3D holds the bit mask of used device numbers.
                    value = MyPropertyRead(gatewayAddress, 6, 0x3d, EIBPropertyDataType.EIB_TIME, 1, 1);
                }

                if (value.isSuccess == false)
                {
                    TXTLogOperation.WriteLog(value.resultInformation, "GetAddressingResultFromKNXDevice");
                    result.data = null;
                    result.result = FunctionResult.addressingResultCouldNotRead;
                    result.resultInformation = value.resultInformation;
                    result.methodName = "MyPropertyRead";

                    return result;
                }

                GroupObjectValue groupObjectValue = new GroupObjectValue(value.data);
                List<byte> byteList = groupObjectValue.GetAsByteList();

                // Bit i of byte c means device c * 8 + i is present. Bytes 0x05 and 0x01 give
                // devices 0, 2 and 8.
                for (int c = 0; c < byteList.Count; c++)
                {
                    var m = byteList[c];
                    for (int i = 0; i < 8; i++)
                    {
                        // Takes the bits from least to most significant: m % 2 is the low bit, and
                        // m / 2 shifts it out.
                        var j = m % 2;
                        if (j != 0)
                            ballastAddressesList.Add(i + c * 8);
                        m = (byte)(m / 2);
                    }
                }
                string message = gatewayAddress + " Adresli gatewayin balast numaraları:";
                string messageM = "";
                foreach (var i in ballastAddressesList)
                {
                    messageM = messageM + i + "_";
                }
                // The device numbers are logged joined with '_'.
                TXTLogOperation.WriteLog(message + " " + messageM, "GetAddressingResultFromKNXDevice");

                FunctionRT<bool> statusClose = MyCloseConnection(gatewayAddress);
                // The list is returned even when the close fails, with
                // errorWhileClosingFalconThread as the code.
                result.data = ballastAddressesList;

                if (statusClose.isSuccess == false)
                {
                    result.result = FunctionResult.errorWhileClosingFalconThread;
                    result.resultInformation = openConnectionResult.resultInformation;
                    return result;
                }
                else
                {
                    result.result = FunctionResult.noError;
                    result.resultInformation = openConnectionResult.resultInformation;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.data = null;
                result.result = FunctionResult.generalException;
                result.resultInformation = ex.Message;

                return result;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// Method created to get dali device type from knx device
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway/device for dali connection</param>
        /// <param name="ballastAddress">dali device id to be read from device</param>
        /// <returns></returns>
        private DaliDeviceType GetDaliDeviceType(string ediGuid, string ediParameters, string gatewayAddress, int ballastAddress)
        {
            try
            {
                // The request is the device number followed by zero, the same layout as the fault
                // queries.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { Convert.ToByte(ballastAddress), 0x00 });
                Boolean isSuccess = false;

                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    return DaliDeviceType.NotRead;
                }

                // Object 6 property 0x41 takes the type request, and the answer is read back from
                // the same property.
                isSuccess = MyPropertyWrite(gatewayAddress, 6, 0x41, EIBPropertyDataType.EIB_REL_TIME, 1, 1, groupObjectValue).data;
                if (!isSuccess)
                {
                    return DaliDeviceType.NotRead;
                }

                // Waits 500 ms before reading the answer, twice the wait of the fault queries.
                System.Threading.Thread.Sleep(500);

                FunctionRT<object> propertyReadResult = MyPropertyRead(gatewayAddress, 6, 0x41, EIBPropertyDataType.EIB_REL_TIME, 1, 1);



                // The data check comes before isSuccess because a failed read carries null data.
                if (propertyReadResult.data == null)
                {
                    return DaliDeviceType.NotRead;
                }

                if (propertyReadResult.isSuccess == false)
                {
                    return DaliDeviceType.NotRead;
                }



                groupObjectValue = new GroupObjectValue(propertyReadResult.data);

                // Byte 1 of the answer picks the type: 0x00 ballast, 0x01 ECK, 0x03 LV halogen,
                // 0x06 LED, 100 multi-sensor and 0xFE sensor.
                switch (groupObjectValue.GetAsByteList()[1])
                {
                    case 0x00:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: DaliBallast";
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            return DaliDeviceType.DaliBallast;
                        }
                    case 0x01:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: DaliECK";
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            return DaliDeviceType.DaliEck;
                        }
                    case 0x03:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: LvHalogen";
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            return DaliDeviceType.LvHalogen;
                        }
                    case 0x06:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: DaliLed";
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            return DaliDeviceType.DaliLed;
                        }
                    case 100:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: DaliMultiSensor";
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            return DaliDeviceType.DaliMultiSensor;
                        }
                    case 0xfe:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: DaliMSensor";
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            return DaliDeviceType.DaliSensor;
                        }
                    default:
                        {
                            string msg = "Physical Address: " + gatewayAddress + " DaliDeviceNo: " + ballastAddress + " Type: Uncertain Data: " + groupObjectValue.GetAsByteList()[1].ToString();
                            TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");
                            // UncertainValue is not NotRead, so ReadInitialValueFromField does not
                            // retry it.
                            return DaliDeviceType.UncertainValue;
                        }
                }
            }
            catch (Exception exp)
            {
                string msg = "";
                int line = ExceptionHelper.LineNumber(exp);
                msg = msg + "Line number :" + line + " Exception: " + exp.InnerException;
                TXTLogOperation.WriteLog(msg, "GetDaliDeviceType");

                // Any exception reads as NotRead, which the caller retries.
                return DaliDeviceType.NotRead;
            }
            finally
            {
                // Closes on every path, so a NotRead return leaves no connection open.
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// The method adds groupno that dali device is added to device
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="deviceAddress">physical address of device</param>
        /// <param name="daliDeviceList">generic dali device list</param>
        /// <returns>the result of the reading</returns>
        private Boolean ReadGroupNoFromBallast(string ediGuid, string ediParameters, string deviceAddress, ref List<DaliDeviceInformation> daliDeviceList)
        {
            try
            {
                // Groups 0 to 15 are queried one by one, each with its own open and close.
                for (int i = 0; i < 16; i++)
                {
                    // null stops the scan with false. An empty list, which a failed open also
                    // returns, is treated as a group with no members.
                    List<int> ballastLst = ReadBallastNoListFromGroup(ediGuid, ediParameters, deviceAddress, i);
                    if (ballastLst == null)
                    {
                        return false;
                    }
                    foreach (int item in ballastLst)
                    {
                        DaliDeviceInformation device = daliDeviceList.Where(element => element.daliDeviceNo == item).FirstOrDefault();
                        // A member number missing from the list leaves device null. The exception
                        // then ends the scan with false, after earlier groups were already
                        // recorded.
                        device.channelNoList.Add(i);
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// The method is responsible to get dali device list that dali device number associated with dali group number
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway/device address</param>
        /// <param name="daliGroupNo">dali group number from bus</param>
        /// <returns>created dali device list associated with dali groupno</returns>
        private List<int> ReadBallastNoListFromGroup(string ediGuid, string ediParameters, string gatewayAddress, int daliGroupNo)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress);
                if (openConnectionResult.isSuccess == false)
                {
                    // A failed open returns an empty list, not null, so the caller keeps scanning.
                    return new List<int>();
                }

                // The request is the group number followed by eight zero bytes, nine bytes in all
                // to match EIB_UINT8_9.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { (byte)daliGroupNo,
                    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // Written to object 7 property 0x47. The group membership is read back from the
                // same property.
                Boolean IsSuccess = MyPropertyWrite(gatewayAddress, 7, 0x47, EIBPropertyDataType.EIB_UINT8_9, 1, 1, groupObjectValue).isSuccess;


                // Read without a pause after the write, unlike the fault and type queries.
                object propertyReadResult = MyPropertyRead(gatewayAddress, 7, 0x47, EIBPropertyDataType.EIB_UINT8_9, 1, 1).data;

                groupObjectValue = new GroupObjectValue(propertyReadResult);

                Boolean closeResult = MyCloseConnection(gatewayAddress).isSuccess;
                if (closeResult == false)
                {
                    return null;
                }

                List<byte> bytes = groupObjectValue.GetAsByteList();
                List<int> groupMembers = new List<int>();

                // Bytes 1 to 8 form the membership mask. Bit u of bytes[i] means device (i - 1) *
                // 8 + u, so bytes[1] = 0x03 gives devices 0 and 1.
                for (int i = 1; i < bytes.Count; i++)
                {
                    var m = bytes[i];
                    for (int u = 0; u < 8; u++)
                    {
                        var j = m % 2;
                        if (j != 0) groupMembers.Add(u + (i - 1) * 8);
                        m = (byte)(m / 2);
                    }
                }

                // The mask is decoded even when the write failed, but it is returned only if the
                // write succeeded.
                if (IsSuccess) return groupMembers;
                return null;
            }
            catch (Exception exp)
            {
                return null;
            }
            finally
            {
                MyCloseConnection(gatewayAddress);
            }
        }

        /// <summary>
        /// The method adds dali sensor slot objects' number that dali sensor is added
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="deviceAddress">physical address of device</param>
        /// <param name="daliDeviceList">generic dali device list</param>
        private Boolean ReadGroupNoFromSensor(string ediGuid, string ediParameters, string deviceAddress, ref List<DaliDeviceInformation> daliDeviceList)
        {
            try
            {
                // Sensor slots 0 to 7 are read one by one, and each read fetches the whole slot
                // table again.
                for (int sensor = 0; sensor < 8; sensor++)
                {
                    int daliSensorNumber = ReadDaliSensorNoFromDaliSensorSlot(ediGuid, ediParameters, deviceAddress, sensor);
                    // 0xFF marks an empty slot and -1 a read failure. Both are skipped.
                    if (daliSensorNumber == 0xff)
                    {
                        continue;
                    }
                    else if (daliSensorNumber != -1)
                    {
                        // Slots are stored as 0x10 plus the slot number, so slot 0 becomes 16 and
                        // stays apart from ballast groups 0 to 15.
                        DaliDeviceInformation daliDeviceInformation = daliDeviceList.Where(element => element.daliDeviceNo == daliSensorNumber).FirstOrDefault();
                        // Throws if the sensor number is not in the list, which ends the scan with
                        // false.
                        daliDeviceInformation.channelNoList.Add(sensor + 0x10);
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Reads the dali sensor number assigned to a dali sensor slot.
        /// </summary>
        /// <param name="ediGuid">Knx device port and baudrate</param>
        /// <param name="ediParameters">Knx device port and baudrate</param>
        /// <param name="gatewayAddress">Knx gateway physical address</param>
        /// <param name="daliSensorSlotNo">dali sensor slot number</param>
        /// <returns>the dali sensor number, or -1 on error</returns>
        public int ReadDaliSensorNoFromDaliSensorSlot(string ediGuid, string ediParameters, string gatewayAddress, int daliSensorSlotNo)
        {
            try
            {
                Boolean openResult = MyOpenConnection(ediGuid, ediParameters, gatewayAddress).isSuccess;
                if (openResult == false)
                {
                    return -1;
                }

                // Object 8 property 0x51 returns the table of sensor numbers, one byte per slot.
                FunctionRT<object> readResult = MyPropertyRead(gatewayAddress, 8, 0x51, EIBPropertyDataType.EIB_TIME, 1, 1);

                GroupObjectValue groupObjectValue = new GroupObjectValue(readResult.data);

                Boolean closeResult = MyCloseConnection(gatewayAddress).isSuccess;
                if (closeResult == false)
                {
                    return -1;
                }

                List<byte> byteList = groupObjectValue.GetAsByteList();

                // The slot number indexes the table directly, so slot 2 returns byte 2. An index
                // past the end returns -1 from the catch.
                return byteList[daliSensorSlotNo];
            }
            catch (Exception exp)
            {
                return -1;
            }
        }
        #region PARSER

        /// <summary>
        /// Creates mem adresses and byte array of data 
        /// </summary>
        /// <param name="startAddress">starting address that data be written</param>
        /// <param name="data">data to be written to memory</param>
        /// <returns>mem adresses and byte array of data</returns>
        private List<MemoryWriteCustomObject> ParseLongDataString(string startAddress, string data)
        {
            List<MemoryWriteCustomObject> memoryWriteCustomObject = new List<MemoryWriteCustomObject>();
            try
            {
                // The start address must begin with two prefix characters such as "0x". The rest
                // is parsed as hex.
                var adress = startAddress.Substring(2, startAddress.Length - 2);
                int num = int.Parse(adress, NumberStyles.HexNumber);
                // Values are split on single spaces. Empty data yields one empty value and one
                // chunk.
                string[] ss2 = data.Split(new char[] { ' ' });
                MemoryWriteCustomObject mwcObject = new MemoryWriteCustomObject();


                // 500 values starting at 0x4003 give chunks of 240 at 0x4003, 240 at 0x40F3 and 20
                // at 0x41E3.
                for (int i = 0; i < ss2.Length; i++)
                {
                    // A chunk is closed before value 240, 480 and so on is added, and the address
                    // advances by the 240 bytes just queued.
                    if (mwcObject.hexDataList.Count % 240 == 0 && i != 0)
                    {
                        mwcObject.hexData = mwcObject.hexData.Trim();
                        memoryWriteCustomObject.Add(mwcObject);
                        num += 240;
                        mwcObject = new MemoryWriteCustomObject();
                    }

                    mwcObject.hexData = mwcObject.hexData + ss2[i] + " ";
                    // Every value of a chunk sets the same address, so each chunk keeps the
                    // address it started with.
                    mwcObject.intAddress = num;
                    mwcObject.hexDataList.Add(ss2[i]);

                    // The last chunk is added after its final value, whatever its size.
                    if (i == ss2.Length - 1)
                    {
                        mwcObject.hexData = mwcObject.hexData.Trim();
                        memoryWriteCustomObject.Add(mwcObject);
                    }
                }
                return memoryWriteCustomObject;
            }
            catch (Exception ex)
            {
                // A start address that cannot be parsed returns null, and MemoryWrite then fails
                // on that null.
                return null;
            }
        }


        #endregion

        /// <summary>
        /// The method created to take device to start mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean START_DEVICE_CODE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                // Same pattern as the table-state helpers: open, write a 10-byte list to property
                // 5, retry once after a second, close in the finally block.
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // 0x02 is the same first byte that LOAD_COMP_PARM_TABLE writes to object 3.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (propertyWriteResult.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    propertyWriteResult = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                // Returns the second attempt's result when the first one failed.
                return propertyWriteResult.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take device to stop mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean STOP_DEVICE_CODE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {

                    return false;
                }

                // 0x01 on object 3 is the same write that LOADING_PARM_TABLE and
                // LOADING_COMMOBJ_TABLE make.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                Boolean writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue).isSuccess;
                if (writeIsSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue).isSuccess;
                }
                return writeIsSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to unload address table from gateway.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean UNLOAD_ADD_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // 0x04 is the first byte. The nine zeros pad the list to ten bytes.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // Object 1 is the object that Replace uses for the address table.
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x01, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x01, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to loading address table mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOADING_ADD_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // 0x01 on object 1. Replace calls this after both unloads and before writing the
                // address table.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x01, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x01, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to load complete address table mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOAD_COMP_ADD_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> connectionIsOpen = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (connectionIsOpen.isSuccess == false)
                {
                    return false;
                }

                // 0x02 on object 1, sent after all address-table bytes are in memory.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x01, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x01, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);

                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to unload association mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean UNLOAD_ASSOC_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> connectionIsOpen = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (connectionIsOpen.isSuccess == false)
                {
                    return false;
                }

                // 0x04 on object 2, the association-table counterpart of UNLOAD_ADD_TABLE.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x02, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x02, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to load association mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOADING_ASSOC_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> connectionIsOpen = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (connectionIsOpen.isSuccess == false)
                {
                    return false;
                }

                // 0x01 on object 2. Replace calls this before writing the association table.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x02, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x02, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to load complete association mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOAD_COMP_ASSOC_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // 0x02 on object 2, sent once the association table is written.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x02, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x02, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to load paramater.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOADING_PARM_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // 0x01 on object 3. Replace keeps object 3 in this state while writing the
                // communication object table, the parameters and the EEPROM regions.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to load complete paramater.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOAD_COMP_PARM_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // 0x02 on object 3 ends the parameter load. This is Replace's last write before
                // the restart.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }

        /// <summary>
        /// The method created to take gateway to load communication object table mode.
        /// </summary>
        /// <param name="dgwInformation">Knx gateway address information</param>
        /// <returns>the result of the action</returns>
        public Boolean LOADING_COMMOBJ_TABLE(DaliGatewayInformation dgwInformation)
        {
            try
            {
                FunctionRT<OpenConnectionResult> openConnectionResult = MyOpenConnection(dgwInformation.ediGuid, dgwInformation.ediParameters, dgwInformation.physicalAddress.ToString());
                if (openConnectionResult.isSuccess == false)
                {
                    return false;
                }

                // Writes exactly what LOADING_PARM_TABLE writes: 0x01 to property 5 of object 3.
                GroupObjectValue groupObjectValue = GroupObjectValue.CreateByByteList(new List<byte>() { 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                FunctionRT<bool> writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                if (writeIsSuccess.isSuccess == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    writeIsSuccess = MyPropertyWrite(dgwInformation.physicalAddress.ToString(), 0x03, 0x05, EIBPropertyDataType.EIB_UINT8, 1, 1, groupObjectValue);
                }
                return writeIsSuccess.isSuccess;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                MyCloseConnection(dgwInformation.physicalAddress.ToString());
            }
        }



        /// <summary>
        /// The method created to get int equivalent from int hexadecimal representation.
        /// </summary>
        /// <param name="c">number in char representation value 0 to 9 or A to F</param>
        /// <returns>the number in int equivalent</returns>
        private int GetIntNumber(char c)
        {
            try
            {
                // Only digits and uppercase A to F are recognised. Lowercase letters and any other
                // character return 0, so 'a' gives 0, not 10.
                switch (c)
                {
                    case '0': return 0;
                    case '1': return 1;
                    case '2': return 2;
                    case '3': return 3;
                    case '4': return 4;
                    case '5': return 5;
                    case '6': return 6;
                    case '7': return 7;
                    case '8': return 8;
                    case '9': return 9;
                    case 'A': return 10;
                    case 'B': return 11;
                    case 'C': return 12;
                    case 'D': return 13;
                    case 'E': return 14;
                    case 'F': return 15;
                    default: return 0;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
}
